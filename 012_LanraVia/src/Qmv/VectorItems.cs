/*
 * Data model for a vector map: points and lines share an id, style id, Z and label through
 * VectorItem, and QmvMap holds a map's name, its areas and its display settings.
 */
using System.Collections.Generic;
using LanraVia.Geo;

namespace LanraVia.Qmv
{
    public abstract class VectorItem
    {
        public long Id { get; set; }
        public int StyleId { get; set; }
        public int Z { get; set; }
        public string Label { get; set; }
    }

    public class Poi : VectorItem
    {
        public double Lat { get; set; }
        public double Lon { get; set; }
        public string Info { get; set; }
    }

    public class Line : VectorItem
    {
        /// <summary>
        /// Starts as an empty list, so points can be appended to a new Line without a null check.
        /// </summary>
        public List<Coordinate> Coords { get; set; } = new List<Coordinate>();
    }

    /// <summary>A style of a map: its id and its OSM tags ("key=value,key=value").</summary>
    public class StyleTags
    {
        public int Id { get; set; }
        public string Tags { get; set; }
    }

    public struct VecMapSettings
    {
        public int ZoomOffset;
        public int ZoomOffsetPois;
        /// <summary>A <see cref="Pois.PoiGroup"/> value.</summary>
        public int PoiGroupsVisible;
        public float LineFactor;
    }

    /// <summary>The map a .qmv holds: its name, areas and display settings.</summary>
    public class QmvMap
    {
        /// <summary>
        /// Internal, so code outside this assembly can read areas only through Area.
        /// </summary>
        internal readonly List<LocationArea> Areas = new List<LocationArea>();

        public string Name { get; internal set; }

        /// <summary>
        /// An index outside 0 to Areas.Count - 1 throws ArgumentOutOfRangeException.
        /// </summary>
        public LocationArea Area(int index) => Areas[index];

        /// <summary>
        /// The defaults show all POI groups with a line factor of 1, and both zoom offsets stay 0.
        /// Because the settings are a struct, reading them returns a copy, so a change to one field
        /// only takes effect after the whole value is assigned back.
        /// </summary>
        public VecMapSettings Vecmapsettings { get; set; } = new VecMapSettings { PoiGroupsVisible = (int)Pois.PoiGroup.All, LineFactor = 1 };
    }
}
