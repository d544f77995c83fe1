using System;
using System.Drawing;
using System.IO;
using System.Security;
using LorlaRel.NDK;
using Xunit;
using Ndk = LorlaRel.NDK.__Global;

namespace Tests.LorlaRelNDK
{
    public class ParamsTests
    {
        // The INI's type initialiser and the pixel params' MetaClass run integrity checks that stay in force.
        [Fact]
        public void IniAndPixelParamsMetaClassRefuseInTheirIntegrityChecks()
        {
            string path = Path.Combine(Path.GetTempPath(), "t014ini_" + Guid.NewGuid().ToString("N") + ".ini");
            var e = Assert.Throws<TypeInitializationException>(() => new DRAROVEL_Ini(null, path));
            Assert.IsType<SecurityException>(e.InnerException);
            Assert.False(File.Exists(path));

            var pixel = new DRAROVEL_ParamsSectionPixel();
            var m = Assert.Throws<TypeInitializationException>(() => pixel.Pixel.CreateCopy());
            Assert.IsType<SecurityException>(m.InnerException);
        }

        // A shape is drawn with its layer's params until a value is set for it; then it gets its own copy of
        // that part, and the layer keeps its value.
        [Fact]
        public void ShapeReadsItsLayersParamsUntilAValueIsSetForIt()
        {
            var lv = new DRAROVEL_LayerVector();
            lv.Params.Marker.Size = 60;
            lv.Params.Line.Color = Color.Red;
            lv.Params.ScaleM = 2;
            DRAROVEL_Shape a = lv.CreateShape(DRAROVEL_ShapeType.gisShapeTypePoint);
            DRAROVEL_Shape b = lv.CreateShape(DRAROVEL_ShapeType.gisShapeTypePoint);

            Assert.Equal(60, a.Params.Marker.Size);
            Assert.False(a.LocalParams);

            a.Params.Marker.Size = 200;
            lv.Params.Line.Color = Color.Blue;

            Assert.True(a.LocalParams);
            Assert.Equal(200, a.Params.Marker.Size);
            Assert.Equal(60, lv.Params.Marker.Size);
            Assert.Equal(60, b.Params.Marker.Size);
            Assert.False(b.LocalParams);
            Assert.Equal(Color.Blue, a.Params.Line.Color);
            Assert.Equal(2, a.Params.ScaleM);

            b.Params.Visible = false;
            Assert.True(b.LocalParams);
            Assert.False(b.Params.Visible);
            Assert.True(lv.Params.Visible);

            DRAROVEL_Shape c = lv.CreateShape(DRAROVEL_ShapeType.gisShapeTypePoint);
            c.Params.Labels.FontColor = Color.Green;
            Assert.True(c.LocalParams);
            Assert.Equal(Color.Green, c.Params.Labels.FontColor);
            Assert.NotEqual(Color.Green, lv.Params.Labels.FontColor);
        }

        // A value bound to a field (…Ex) is read from the field of the shape drawn; a shape without a value, or
        // a field the layer lacks, gives the stored value.
        [Fact]
        public void FieldBoundValuesComeFromTheShapeDrawn()
        {
            var lv = new DRAROVEL_LayerVector();
            lv.AddField("SIZE", DRAROVEL_FieldType.gisFieldTypeNumber, 10, 0);
            lv.AddField("COLOR", DRAROVEL_FieldType.gisFieldTypeString, 20, 0);
            lv.Params.Marker.Size = 60;
            lv.Params.Marker.SizeEx.Field = "SIZE";
            lv.Params.Marker.ColorEx.Field = "COLOR";
            lv.Params.Line.WidthEx.Field = "NOFIELD";
            DRAROVEL_Shape a = lv.CreateShape(DRAROVEL_ShapeType.gisShapeTypePoint);
            a.SetField("SIZE", 90);
            a.SetField("COLOR", "Green");
            DRAROVEL_Shape b = lv.CreateShape(DRAROVEL_ShapeType.gisShapeTypePoint);

            Assert.Equal(90, a.Params.Marker.Size);
            Assert.Equal(Color.Green.ToArgb(), a.Params.Marker.Color.ToArgb());
            Assert.Equal(60, b.Params.Marker.Size);
            Assert.Equal(1, a.Params.Line.Width);

            // Reading the label font, or a shape's own copy made from the layer's labels, keeps the stored colour.
            lv.Params.Labels.FontColorEx.Field = "COLOR";
            Assert.Equal(Color.Green.ToArgb(), a.Params.Labels.FontColor.ToArgb());
            a.Params.Labels.Height = 5;
            a.SetField("COLOR", "");
            Assert.Equal(Color.Black.ToArgb(), a.Params.Labels.FontColor.ToArgb());
            Assert.Equal(Color.Black.ToArgb(), b.Params.Labels.FontColor.ToArgb());
        }

        // The pixel layer's ramps build a pixel section and assign it: the values and the zone lists are copied
        // by content; the setters keep bands and colour shifts in their ranges.
        [Fact]
        public void PixelSectionAssignCopiesZonesByContentAndSettersClamp()
        {
            var src = new DRAROVEL_ParamsSectionPixel();
            src.Pixel.AltitudeMapZones.Add("0..10, color=" + Ndk.ConstructParamColor(255) + ", legend=\"low\";");
            src.Pixel.GridBand = 2;
            src.Pixel.GridNoValue = -1;
            src.Visible = false;
            var dst = new DRAROVEL_ParamsSectionPixel();

            dst.Assign(src);
            src.Pixel.AltitudeMapZones.Clear();

            Assert.Equal(1, dst.Pixel.AltitudeMapZones.Count);
            Assert.Equal(2, dst.Pixel.GridBand);
            Assert.Equal(-1, dst.Pixel.GridNoValue);
            Assert.False(dst.Visible);

            dst.Pixel.RedBand = -5;
            dst.Pixel.Red = 150;
            dst.Pixel.Page = -2;
            Assert.Equal(-1, dst.Pixel.RedBand);
            Assert.Equal(100, dst.Pixel.Red);
            Assert.Equal(0, dst.Pixel.Page);
        }

        // Chart values and legend are ':'-lists kept only from the third item on; the renderer's chart is one
        // query a segment.
        [Fact]
        public void ChartTextsAreSplitOnColonsAndShortListsAreDropped()
        {
            var sect = new DRAROVEL_ParamsSectionVector();
            sect.Chart.Values = "0:100:5.5:10";
            sect.Chart.Legend = "a::c";
            Assert.Equal("0:100:5.5:10", sect.Chart.Values);
            Assert.Equal("a::c", sect.Chart.Legend);

            sect.Chart.Values = "5:6";
            sect.Chart.Legend = "x:y";
            Assert.Equal("", sect.Chart.Values);
            Assert.Equal("", sect.Chart.Legend);

            sect.Render.Chart = "POP:AREA";
            Assert.Equal("POP:AREA", sect.Render.Chart);
            Assert.Equal(2, sect.Render.ChartObj.Count);
            Assert.Equal("AREA", ((DRAROVEL_SqlQuery)sect.Render.ChartObj[1]).Query);
        }
    }
}
