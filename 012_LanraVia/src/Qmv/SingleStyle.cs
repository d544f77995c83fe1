namespace LanraVia.Qmv
{
    /// <summary>One drawing layer of a render style: a line, label or icon.</summary>
    public class SingleStyle
    {
        public int Color { get; set; }
        public int Color2 { get; set; }
        /// <summary>Line width or icon size in pixels, or font size in points.</summary>
        public float Size { get; set; }
        /// <summary>Halo width of a label.</summary>
        public float Size2 { get; set; }
        /// <summary>0 line, 2 label, 3 icon, 4 line label.</summary>
        public int Flagstyle { get; set; }
        public int Draworder { get; set; }
        public int MinZoom { get; set; }
        public int MaxZoom { get; set; }
        public byte[] Image { get; set; }
        public object ImageData { get; set; }
        public string ImageSrc { get; set; }
    }

    /// <summary>The area of a map package.</summary>
    public class BoundingBox : Geo.LocationArea
    {
    }
}
