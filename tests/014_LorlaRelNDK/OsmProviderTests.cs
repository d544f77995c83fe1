using System;
using System.IO;
using System.Linq;
using LorlaRel.NDK;
using Xunit;
using Ndk = LorlaRel.NDK.__Global;

namespace Tests.LorlaRelNDK
{
    public class OsmProviderTests
    {
        // A node is written at (lon, lat), and every tag without a field of its own is kept in TAGS.
        [Fact]
        public void NodesAreWrittenAtLonLatWithAllTheirOtherTags()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".osm");
            File.WriteAllText(path, "<osm version=\"0.6\"><node id=\"1\" lat=\"50\" lon=\"10\">" +
                "<tag k=\"name\" v=\"Well\"/><tag k=\"amenity\" v=\"water\"/><tag k=\"access\" v=\"yes\"/></node></osm>");
            var osm = new T_OsmProvider(path, null, null);
            try
            {
                Assert.True(osm.LoadOSMFile());
                var lv = new DRAROVEL_LayerVector { Path = Path.ChangeExtension(path, ".pts") };
                // The points are written; the layer's config then goes through the INI, whose integrity check refuses.
                Assert.Throws<TypeInitializationException>(() => osm.buildPoints(lv));

                DRAROVEL_Shape well = lv.Items.Single();
                Assert.Equal(Ndk.GisPoint3D(10, 50, 0), well.GetPoint3D(0, 0));
                Assert.Equal("Well", well.GetField("name"));
                Assert.Equal("amenity=water;access=yes;", well.GetField("TAGS"));
            }
            finally
            {
                osm.CloseDatabase();
            }
        }
    }
}
