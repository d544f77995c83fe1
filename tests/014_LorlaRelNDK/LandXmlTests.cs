/*
 * Loads one LandXML file holding a surface and a plan line into a DRAROVEL_LayerVector through
 * T_LandXML.LoadLandXMLFile, then checks the resulting polygon and arc.
 */
using System.IO;
using System.Linq;
using LorlaRel.NDK;
using Xunit;
using Ndk = LorlaRel.NDK.__Global;

namespace Tests.LorlaRelNDK
{
    public class LandXmlTests
    {
        // A surface's triangle and a plan line whose ends name points (coordinates are "Y X Z").
        [Fact]
        public void SurfaceFacesAndLineEndsByPointReferenceAreImported()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
            File.WriteAllText(path,
                "<LandXML><SurfaceGroup><SurfaceDefinition name=\"S\"><Faces>" +
                "<Pnts><P id=\"1\">0 0 5</P><P id=\"2\">0 10 6</P><P id=\"3\">10 0 7</P></Pnts><F>1 2 3</F>" +
                "</Faces></SurfaceDefinition></SurfaceGroup>" +
                "<CgPoints><CgPoint name=\"A\">1 2 0</CgPoint><CgPoint name=\"B\">3 4 0</CgPoint></CgPoints>" +
                "<PlanFeatureGroup><PlanFeature name=\"L\"><CoordGeom><Line><Start cgPointRef=\"A\"/><End cgPointRef=\"B\"/></Line>" +
                "</CoordGeom></PlanFeature></PlanFeatureGroup></LandXML>");
            var lv = new DRAROVEL_LayerVector();
            new T_LandXML().LoadLandXMLFile(path, lv);

            var surface = lv.Items.Single(s => s.ShapeType == DRAROVEL_ShapeType.gisShapeTypePolygon);
            Assert.Equal(1, surface.GetNumParts());
            // Point 2 is written as 0 10 6, and because coordinates are Y X Z it lands at x 10, y
            // 0, z 6 as the face's second vertex.
            Assert.Equal(Ndk.GisPoint3D(10, 0, 6), surface.GetPoint3D(0, 1));
            var line = lv.Items.Single(s => s.ShapeType == DRAROVEL_ShapeType.gisShapeTypeArc);
            // The line's ends are resolved through the CgPoint names: A is 1 2 0, giving x 2, y 1,
            // and B gives 4, 3.
            Assert.Equal(Ndk.GisPoint(2, 1), line.GetPoint(0, 0));
            Assert.Equal(Ndk.GisPoint(4, 3), line.GetPoint(0, 1));
        }
    }
}
