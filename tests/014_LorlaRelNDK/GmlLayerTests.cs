/*
 * Tests DRAROVEL_LayerGML reading GML files into shapes, computing the layer extent, rejecting
 * malformed XML and writing a vector layer out as GML. Reading works by setting Path and calling
 * Open, after which Loop yields the shapes and Extent covers them. Writing goes through
 * ImportLayer, which copies a source layer's shapes to the file named by Path. Each input file is
 * written to a random name in the temp folder.
 */
using System.IO;
using System.Linq;
using System.Xml;
using LorlaRel.NDK;
using Xunit;
using Ndk = LorlaRel.NDK.__Global;

namespace Tests.LorlaRelNDK
{
    // GML element names are hidden texts of the layer: the reader and writer match the placeholders
    // the decoder stand-in answers ("_" + key), so the files here are written with those names.
    public class GmlLayerTests
    {
        const string Gml = "_28060"; // the GML namespace (hidden text 28060)

        /// <summary>
        /// Writes the text to a new random file name with the given extension in the temp folder
        /// and returns that path.
        /// </summary>
        static string WriteFile(string _ext, string _text)
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + _ext);
            File.WriteAllText(path, _text);
            return path;
        }

        [Fact]
        public void FeaturesAreReadWithTheirGeometryAndFields()
        {
            // Three features whose geometries read back as an arc, a polygon and a point; the fid
            // attribute and the NAME element both become fields.
            string path = WriteFile(".gml",
                "<?xml version=\"1.0\"?>\n<Collection xmlns:g=\"" + Gml + "\">\n" +
                " <_28604 fid=\"F1\"><NAME>Road</NAME><g:_29412><g:_29822>0,0 10,0 10,5</g:_29822></g:_29412></_28604>\n" +
                " <_28604><NAME>Lot</NAME><g:_29624><g:_29822>0,0 4,0 4,4 0,4 0,0</g:_29822></g:_29624></_28604>\n" +
                " <_28604><NAME>Well</NAME><g:_29348><g:_29822>3.5,2</g:_29822></g:_29348></_28604>\n" +
                "</Collection>\n");
            var gml = new DRAROVEL_LayerGML { Path = path };
            gml.Open();

            // Loop yields the features in file order, which the following index checks rely on.
            var shapes = gml.Loop().Cast<DRAROVEL_Shape>().ToList();
            Assert.Equal(new[] { DRAROVEL_ShapeType.gisShapeTypeArc, DRAROVEL_ShapeType.gisShapeTypePolygon, DRAROVEL_ShapeType.gisShapeTypePoint },
                         shapes.Select(s => s.ShapeType).ToArray());
            Assert.Equal(new object[] { "Road", "Lot", "Well" }, shapes.Select(s => s.GetField("NAME")));
            Assert.Equal("F1", shapes[0].GetField("fid"));
            Assert.Equal(3, shapes[0].GetNumPoints());
            // GetPoint takes the part and then the point index, so part 0, point 2 is the line's
            // last pair, 10,5.
            Assert.Equal(Ndk.GisPoint(10, 5), shapes[0].GetPoint(0, 2));
            Assert.Equal(Ndk.GisPoint(3.5, 2), shapes[2].GetPoint(0, 0));
            // The extent is 0,0 to 10,5 because the lot, reaching 4,4, and the well at 3.5,2 both
            // lie inside the road's box.
            Assert.Equal(Ndk.GisExtent(0, 0, 10, 5), gml.Extent);
        }

        [Fact]
        public void LayerExtentCoversEveryFeature()
        {
            string path = WriteFile(".gml",
                "<?xml version=\"1.0\"?>\n<Collection xmlns:g=\"" + Gml + "\">\n" +
                " <_28604><g:_29412><g:_29822>100,190 130,205</g:_29822></g:_29412></_28604>\n" +
                " <_28604><g:_29348><g:_29822>-5.5,0</g:_29822></g:_29348></_28604>\n" +
                "</Collection>\n");
            var gml = new DRAROVEL_LayerGML { Path = path };
            gml.Open();
            // The point at -5.5,0 sets the west and south edges and the line sets east 130 and
            // north 205, so every feature counts, not only the first.
            Assert.Equal(Ndk.GisExtent(-5.5, 0, 130, 205), gml.Extent);
        }

        [Fact]
        public void BrokenXmlIsAFileStructureError()
        {
            // The NAME element is never closed, so the XML is malformed, and Open reports this as
            // an EGIS_Exception.
            string path = WriteFile(".gml", "<Collection><_28604><NAME>Road</_28604></Collection>");
            var gml = new DRAROVEL_LayerGML { Path = path };
            Assert.Throws<EGIS_Exception>(() => gml.Open());
        }

        [Fact]
        public void LayerIsWrittenAsAnXmlDocumentWithItsFieldsAndCoordinates()
        {
            var src = new DRAROVEL_LayerVector();
            src.AddField("NAME", DRAROVEL_FieldType.gisFieldTypeString, 10, 0);
            // the feature's id is read from a field of a hidden name (25820)
            src.AddField("_25820", DRAROVEL_FieldType.gisFieldTypeNumber, 10, 0);
            // One arc with a single two-point part and both fields set gives the export a known
            // name and known coordinates to look for.
            var line = src.CreateShape(DRAROVEL_ShapeType.gisShapeTypeArc);
            line.AddPart();
            line.AddPoint(Ndk.GisPoint(0, 0));
            line.AddPoint(Ndk.GisPoint(10, 5));
            line.SetField("NAME", "Road");
            line.SetField("_25820", 1);
            // RecalcExtent brings the source layer's extent up to date after the shape was added.
            src.RecalcExtent();

            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".gml");
            var gml = new DRAROVEL_LayerGML { Path = path };
            gml.ImportLayer(src, Ndk.GisWholeWorld(), DRAROVEL_ShapeType.gisShapeTypeUnknown, "", false);

            var doc = new XmlDocument();
            doc.Load(path);
            string text = doc.DocumentElement.InnerText;
            Assert.Contains("Road", text);
            // the line's points as coordinate elements (hidden names 28010 for X, 28024 for Y)
            Assert.Equal(new[] { "0", "10" }, doc.GetElementsByTagName("_28010").Cast<XmlNode>().Select(n => n.InnerText));
            Assert.Equal(new[] { "0", "5" }, doc.GetElementsByTagName("_28024").Cast<XmlNode>().Select(n => n.InnerText));
            // Besides the XML document, the export also creates a second file named after the path
            // without its extension plus _28066.
            Assert.True(File.Exists(Path.ChangeExtension(path, null) + "_28066"));
        }
    }
}
