// Stand-in for the QvShape shapefile library, which is not served: a reader of an ESRI shapefile
// (.shp with its .shx and .dbf) that dumps its features; the reading is done by the served
// NetTopologySuite.IO.Esri.Shapefile. Not the real library.
using System;
using System.Linq;
using NetTopologySuite.IO.Esri;

namespace QvShape
{
    public class Reader
    {
        readonly string _file;

        public Reader(string shpfile)
        {
            _file = shpfile;
        }

        /// <summary>Writes up to max features to the console: number, geometry type, point count, extent and attributes.</summary>
        public void DumpFeatures(int max)
        {
            int i = 0;
            foreach (var f in Shapefile.ReadAllFeatures(_file).Take(max))
            {
                var g = f.Geometry;
                var e = g.EnvelopeInternal;
                var attributes = string.Join(", ", f.Attributes.GetNames().Select(n => n + "=" + f.Attributes[n]));
                Console.WriteLine("{0}: {1} {2} points [{3} {4} {5} {6}] {7}", i++, g.GeometryType, g.NumPoints, e.MinX, e.MinY, e.MaxX, e.MaxY, attributes);
            }
        }
    }
}
