using System;
using System.IO;
using System.Threading.Tasks;
using LanraVia.Geo;

namespace LanraVia.Db
{
    public static class EnumsConsts
    {
        [Flags]
        public enum eDatatypes
        {
            None = 0,
            Waypoint = 1,
            RouteWP = 2,
            Route = 4,
            Track = 8,
            Poi = 16,
            DrawingEntity = 32
        }
    }

    /// <summary>A stored item of a database; Id 0 until it is stored.</summary>
    public interface IMark
    {
        long Id { get; set; }
    }

    public interface IMarkEx : IMark
    {
        string Name { get; set; }
        string Description { get; set; }
    }

    /// <summary>Colours (ARGB), sizes (percent), symbol and style flags of a mark.</summary>
    public interface IMarkStyle
    {
        int Color1 { get; set; }
        int Color2 { get; set; }
        int Size1 { get; set; }
        int Size2 { get; set; }
        string Symbol { get; set; }
        int Flagstyle { get; set; }
        MarkStyleEx MarkStyleEx { get; set; }
    }

    /// <summary>What a style adds to colours and sizes: hidden colours and extra styles (the label font).</summary>
    public class MarkStyleEx
    {
        public enum WhichExtra
        {
            Font
        }

        public bool HideColor1 { get; set; }
        public bool HideColor2 { get; set; }

        /// <summary>The style of the label font; null when labels take the mark's own style.</summary>
        public MarkStyle Font { get; set; }

        public MarkStyleEx Clone
        {
            get
            {
                var c = (MarkStyleEx)MemberwiseClone();
                if (Font != null)
                {
                    c.Font = new MarkStyle();
                    Style.StyleExtensions.CopyStyleToStyle(Font, c.Font);
                }
                return c;
            }
        }

        /// <summary>The extra style asked for, or the mark's own style when it has none.</summary>
        public IMarkStyle GetExtraStyle(IMarkStyle style, WhichExtra which)
        {
            return (IMarkStyle)Font ?? style;
        }
    }

    public class MarkStyle : IMarkStyle
    {
        public int Color1 { get; set; }
        public int Color2 { get; set; }
        public int Size1 { get; set; }
        public int Size2 { get; set; }
        public string Symbol { get; set; }
        public int Flagstyle { get; set; }
        public MarkStyleEx MarkStyleEx { get; set; } = new MarkStyleEx();
    }

    public class Waypoint : MarkStyle, IMarkEx
    {
        public long Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public Coordinate Position { get; set; }
    }

    public static class DbHelper
    {
        /// <summary>The kind of data a mark is.</summary>
        public static EnumsConsts.eDatatypes Datatype(IMark mark)
        {
            return mark is Waypoint ? EnumsConsts.eDatatypes.Waypoint : EnumsConsts.eDatatypes.None;
        }
    }

    /// <summary>One opened database of the data folder.</summary>
    public class ViewModel
    {
    }

    /// <summary>A category of marks in a database.</summary>
    public class Categorie
    {
    }

    /// <summary>The files and databases of the data folder.</summary>
    public interface IAllDatatabases
    {
        Task<Stream> GetReadFileStream(string file);
        Task<Stream> GetWriteFileStream(string file);
        bool GetFileExists(string filename);
    }
}
