namespace DALRINOR.Roadsoft.Shared.PCL
{
    /// <summary>
    /// A map-note tag: its code and its text.
    /// </summary>
    public class TagLookupValue
    {
        public TagLookupValue(int code, string description)
        {
            Code = code;
            Description = description;
        }

        public int Code { get; }

        public string Description { get; }

        public override string ToString()
        {
            return Description;
        }
    }

    /// <summary>
    /// The defaults a map layer starts with (its code and name).
    /// </summary>
    public class LayerDefaultLookupValue
    {
        public LayerDefaultLookupValue(int code, string description)
        {
            Code = code;
            Description = description;
        }

        public int Code { get; }

        public string Description { get; }
    }

    /// <summary>
    /// A field a map layer writes into its shapes.
    /// </summary>
    public class ShapeFieldLookupValue
    {
        public ShapeFieldLookupValue(string name, string description)
        {
            Name = name;
            Description = description;
        }

        public string Name { get; }

        public string Description { get; }
    }

    /// <summary>
    /// How a layer's features sit on the road network.
    /// </summary>
    public enum LinearReferenceType
    {
        PointAsPoint
    }

    /// <summary>
    /// Gives the image a map layer shows for its features (as image file bytes).
    /// </summary>
    public abstract class ImageProvider
    {
        public abstract byte[] GetImage();
    }
}
