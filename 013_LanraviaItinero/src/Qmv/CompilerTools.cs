/*
 * Test helper that opens a hard-coded land-polygon shapefile with a QvShape Reader and calls
 * DumpFeatures with 10.
 */
using QvShape;

namespace LanraviaItinero.Qmv
{
    public class CompilerTools
    {
        public static void TestShp(bool osx)
        {
            Reader f;
            // True picks the Unix-style absolute path; false picks the Windows drive path.
            if (osx)
            {
                 f = new QvShape.Reader("/Users/jdoe/LANRAVIA_Data/Renderthemes/QmvCompilerRtTm/land_polygons/simplified_land_polygons.shp");
            }
            else
            {
                f = new QvShape.Reader("d:\\LANRAVIA_Data\\Renderthemes\\QmvCompilerRtTm\\land_polygons\\simplified_land_polygons.shp");
            }

            

            f.DumpFeatures(10);

        }
    }
}
