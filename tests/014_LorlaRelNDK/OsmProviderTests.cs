using System.Linq;
using LorlaRel.NDK;
using Xunit;
using Ndk = LorlaRel.NDK.__Global;

namespace Tests.LorlaRelNDK
{
    public class OsmProviderTests
    {
        private static string osmFile()
        {
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.Guid.NewGuid().ToString("N") + ".osm");
            System.IO.File.WriteAllText(path,
                "<osm version=\"0.6\">" +
                "<node id=\"1\" lat=\"50\" lon=\"10\"><tag k=\"name\" v=\"Well\"/><tag k=\"amenity\" v=\"water\"/></node>" +
                "<node id=\"2\" lat=\"49\" lon=\"12\"/><node id=\"3\" lat=\"48\" lon=\"11\"/>" +
                "<way id=\"10\"><nd ref=\"1\"/><nd ref=\"3\"/><nd ref=\"2\"/><tag k=\"highway\" v=\"track\"/></way>" +
                "<way id=\"11\"><nd ref=\"1\"/><nd ref=\"2\"/><nd ref=\"3\"/><nd ref=\"1\"/></way>" +
                "<relation id=\"20\"><member type=\"way\" ref=\"11\" role=\"outer\"/><tag k=\"type\" v=\"multipolygon\"/></relation>" +
                "</osm>");
            return path;
        }

        // The import as the provider runs it (connect, tables, SAX parse, indexes, line extents), then the nodes
        // written to a point layer with their tags.
        [Fact]
        public void OsmFileIsImportedIntoSqliteAndItsNodesAreWrittenToAPointLayer()
        {
            string path = osmFile();
            var log = new System.Collections.Generic.List<string>();
            var osm = new T_OsmProvider(path, null, s => log.Add(s));
            try
            {
                Assert.True(osm.LoadOSMFile());
                Assert.True(System.IO.File.Exists(path + ".ddb"));
                Assert.Contains("Finished preparing database", log);

                osm.Db.sqlQueryOpen("SELECT ID, ID_FIRST_NODE, ID_LAST_NODE, ISAREA, MINLON, MAXLON, MINLAT, MAXLAT FROM LINES ORDER BY ID", 0);
                var ways = new System.Collections.Generic.List<double[]>();
                while (!osm.Db.sqlQueryEof(0))
                {
                    ways.Add(Enumerable.Range(0, 8).Select(i => Ndk.VarToDouble(osm.Db.sqlQueryGetFieldById(i, 0))).ToArray());
                    osm.Db.sqlQueryMoveNext(0);
                }
                osm.Db.sqlQueryClose(0);
                Assert.Equal(2, ways.Count);
                Assert.Equal(new double[] { 10, 1, 2, 0, 10, 12, 49, 50 }, ways[0]);
                Assert.Equal(new double[] { 11, 1, 1, 1, 10, 10, 50, 50 }, ways[1]);

                // The way's geometry (its two end nodes) as computeExtents stored it.
                osm.Db.sqlQueryOpen("SELECT THE_GEOM FROM LINES WHERE ID = 10", 0);
                object geom = osm.Db.sqlQueryGetGeomVAR("THE_GEOM", "", 0, false);
                osm.Db.sqlQueryClose(0);
                var arc = new DRAROVEL_ShapeArc();
                arc.ImportFromVAR(ref geom);
                Assert.Equal(Ndk.GisPoint3D(10, 50, 0), arc.GetPoint3D(0, 0));
                Assert.Equal(Ndk.GisPoint3D(12, 49, 0), arc.GetPoint3D(0, 1));

                var lv = new DRAROVEL_LayerVector { Path = System.IO.Path.ChangeExtension(path, ".pts") };
                // The points are written; the layer's config then goes through the INI, whose integrity check refuses.
                var refused = Assert.Throws<System.TypeInitializationException>(() => osm.buildPoints(lv));
                Assert.IsType<System.Security.SecurityException>(refused.InnerException);

                Assert.Equal(3, lv.Items.Count);
                DRAROVEL_Shape well = lv.Items.Single(s => Ndk.VarToInt64(s.GetField("uid")) == 1);
                Assert.Equal(Ndk.GisPoint3D(10, 50, 0), well.GetPoint3D(0, 0));
                Assert.Equal("Well", well.GetField("name"));
                Assert.Equal("amenity=water;", well.GetField("TAGS"));
                Assert.False(System.IO.File.Exists(lv.Path + ".ini"));
            }
            finally
            {
                osm.CloseDatabase();
            }
        }

        // A broken document ends the import with the file-structure error and its line; nothing parsed is committed.
        [Fact]
        public void BrokenOsmFileIsAStructureErrorAndLeavesNoRows()
        {
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.Guid.NewGuid().ToString("N") + ".osm");
            System.IO.File.WriteAllText(path, "<osm>\n<node id=\"1\" lat=\"50\" lon=\"10\"/>\n<way id=\"2\"></osm>");
            var osm = new T_OsmProvider(path, null, null);
            try
            {
                var e = Assert.Throws<EGIS_Exception>(() => osm.LoadOSMFile());
                Assert.Equal(3, e.RefCode);
                Assert.StartsWith(Ndk._rsrc(ref Ndk.GIS_RS_ERR_TXTFILESTRUCT), e.Message);
                osm.CloseDatabase();
                Assert.True(osm.OpenDatabase());
                Assert.Equal(0, osm.getElementsCount("SELECT count(*) FROM NODES;"));
            }
            finally
            {
                osm.CloseDatabase();
            }
        }
    }
}
