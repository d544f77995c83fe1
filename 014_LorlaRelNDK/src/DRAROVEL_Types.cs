#pragma warning disable IDE0076
#pragma warning disable SYSLIB1054

using System;

namespace LorlaRel.NDK {

    /// <summary>
    /// RGB triple structure.
    /// </summary>
    public struct DRAROVEL_RGBTriple
    {
        /// <summary>
        /// Blue colour channel.
        /// </summary>
        public byte rgbtBlue ;
        /// <summary>
        /// Green colour channel.
        /// </summary>
        public byte rgbtGreen ;
        /// <summary>
        /// Red colour channel.
        /// </summary>
        public byte rgbtRed ;
    }

    /// <summary>
    /// Base class for all LorlaRel GIS Exceptions.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
    public partial class EGIS_Exception : System.Exception
    {
        /// <summary>
        /// Error number accordingly to error resource.
        /// </summary>
        public int ErrNo;
        /// <summary>
        /// Reference string accordingly to error resource.
        /// </summary>
        public String RefString;
        /// <summary>
        /// Reference code for Help lookup.
        /// </summary>
        public int RefCode;
    }

    /// <summary>
    /// Parameter class for Help() event.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
    public class DRAROVEL_HelpEventArgs : System.EventArgs
    {
        /// <summary>
        /// Name of requested item.
        /// </summary>
        private String name;

        /// <summary>
        /// Create an instance.
        /// </summary>
        /// <param name="_name"> name</param >
        public DRAROVEL_HelpEventArgs(String _name)
        {
            // The name is stored exactly as given. Null or empty is not rejected and is returned
            // unchanged by Name.
            name = _name;
        }
        /// <summary>
        /// Name.
        /// </summary>
        public String Name
        {
            get {
                return name;
            }
        }
    }

    /// <summary>
    /// Parameter class for OnTemplateProduce() events.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
    public class DRAROVEL_TemplateProducerEventArgs : System.EventArgs
    {
        /// <summary>
        /// Token to be replaced.
        /// </summary>
        private String token;

        /// <summary>
        /// Create an instance.
        /// </summary>
        /// <param name="_token"> token</param >
        public DRAROVEL_TemplateProducerEventArgs(String _token)
        {
            // The token is stored as given. Null is not rejected.
            token = _token;
        }
        /// <summary>
        /// Token to be replaced.
        /// </summary>
        public String Token
        {
            get {
                return token;
            }
        }
    }

    /// <summary>
    /// Parameter class for OnRead/OnWrite events.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
    public class DRAROVEL_ReadWriteEventArgs : System.EventArgs
    {
        /// <summary>
        /// Position of byte array.
        /// </summary>
        private int pos ;
        /// <summary>
        /// Byte buffer.
        /// </summary>
        private byte[] buffer ;
        /// <summary>
        /// Number of bytes.
        /// </summary>
        private int count;

        /// <summary>
        /// Create an instance.
        /// </summary>
        /// <param name="_pos"> position</param >
        /// <param name="_buffer"> buffer</param >
        /// <param name="_count"> count</param >
        public DRAROVEL_ReadWriteEventArgs(
            int _pos,
            Byte[] _buffer,
            int _count
        )
        {
            // The buffer reference is stored, not copied, so handlers see and change the caller's
            // array. Pos and Count are not checked against the buffer length.
            pos = _pos ;
            buffer = _buffer ;
            count = _count ;
        }
        /// <summary>
        /// Position of byte array.
        /// </summary>
        public int Pos { get { return pos ; } }
        /// <summary>
        /// Byte buffer.
        /// </summary>
        public byte[] Buffer { get { return buffer ; } }
        /// <summary>
        /// Number of bytes.
        /// </summary>
        public int Count { get { return count ; } }
    }

    /// <summary>
    /// Environment information class.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
    public static class DRAROVEL_EnvironmentInfo
    {
        /// <summary>
        /// True if 32bit environment.
        /// </summary>
        static private bool is32 ;
        /// <summary>
        /// True if 64bit environment.
        /// </summary>
        static private bool is64 ;
        /// <summary>
        /// True if Windows platform.
        /// </summary>
        static private bool isWindows ;
        /// <summary>
        /// True if Mac platform.
        /// </summary>
        static private bool isMac ;
        /// <summary>
        /// True if Unix platform.
        /// </summary>
        static private bool isUnix ;
        /// <summary>
        /// True if pure .NET.
        /// </summary>
        static private bool isNative ;
        /// <summary>
        /// True if .NET.
        /// </summary>
        static private bool isNet ;
        /// <summary>
        /// True if Microsoft .NET.
        /// </summary>
        static private bool isMsNet ;
        /// <summary>
        /// True if Mono environment.
        /// </summary>
        static private bool isMono ;
        /// <summary>
        /// Directory separator.
        /// </summary>
        static private char dirSep ;

        /// <summary>
        /// Recognize an environment.
        /// </summary>
        private static void recognizeEnvironment()
        {
            // Each step sets only its own flags and none reads another step's results, so the
            // order does not change the outcome.
            recognizePlatform() ;
            recognizeOS() ;
            detectNet() ;
        }
        /// <summary>
        /// Static constructor; recognizes the environment.
        /// </summary>
        static DRAROVEL_EnvironmentInfo()
        {
            // The static constructor runs once, before the first access to any member. All flags
            // are therefore settled before any property returns, and a failure here surfaces as a
            // TypeInitializationException on first use.
            recognizeEnvironment() ;
        }
        /// <summary>
        /// True if 32bit environment.
        /// </summary>
        static public bool Is32 { get { return is32 ; } }
        /// <summary>
        /// True if 64bit environment.
        /// </summary>
        static public bool Is64 { get { return is64 ; } }
        /// <summary>
        /// True if Windows platform.
        /// </summary>
        static public bool IsWindows { get { return isWindows ; } }
        /// <summary>
        /// True if Mac platform.
        /// </summary>
        static public bool IsMac { get { return isMac ; } }
        /// <summary>
        /// True if Unix platform.
        /// </summary>
        static public bool IsUnix { get { return isUnix ; } }
        /// <summary>
        /// True if pure .NET.
        /// </summary>
        static public bool IsNative { get { return isNative ; } }
        /// <summary>
        /// True if .NET.
        /// </summary>
        static public bool IsNET { get { return isNet ; } }
        /// <summary>
        /// True if Microsoft .NET.
        /// </summary>
        static public bool IsMsNET { get { return isMsNet ; } }
        /// <summary>
        /// True if Mono environment.
        /// </summary>
        static public bool IsMono { get { return isMono ; } }
        /// <summary>
        /// Directory separator.
        /// </summary>
        static public char DirSep { get { return dirSep ; } }
        /// <summary>
        /// Recognize platform.
        /// </summary>
        private static void recognizePlatform() {
            // Bitness is taken from the pointer size of the running process, not of the OS. A
            // 32-bit process on a 64-bit OS reports Is32, since IntPtr.Size is 4 there and 8 in a
            // 64-bit process.
            if( System.IntPtr.Size == 4 )
                is32 = true ;
            else
                is32 = false ;
            // Is64 is always the negation of Is32, so any pointer size other than 4 counts as
            // 64-bit.
            is64 = !is32 ;
        }
        /// <summary>
        /// Recognize OS.
        /// </summary>
        private static void recognizeOS() {
            // The OS is inferred only from the runtime's directory separator. A backslash means
            // Windows; anything else is treated as Unix. dirSep is set to a literal that equals
            // the tested character, so DirSep matches Path.DirectorySeparatorChar on both
            // branches.
            if( System.IO.Path.DirectorySeparatorChar == '\\' ) {
                isWindows = true ;
                dirSep = '\\' ;
            }
            else {
                isWindows = false ;
                dirSep = '/' ;
            }

            // Windows and Unix are exclusive and exhaustive here, so exactly one of IsWindows and
            // IsUnix is true.
            isUnix = !isWindows ;
            // isMac is reset before the directory probe, so it ends up true only when that probe
            // succeeds.
            isMac  = false ;

            // Mac is only checked when the platform is already taken as Unix, so a Windows host
            // never reports Mac. The directory name is passed hex-encoded; its decoder answers a placeholder.
            // If that directory exists, isMac is set while isUnix stays true, so a Mac reports
            // both IsUnix and IsMac.
            if ( isUnix
                 && System.IO.Directory.Exists(__Global.GisFromHex( "2F 53 79 73 74 65 6D 2F 4C 69 62 72 61 72 79 2F 46 72 61 6D 65 77 6F 72 6B 73" ))
            )
                isMac = true ;
        }
        /// <summary>
        /// Detect .NET environment.
        /// </summary>
        private static void detectNet() {
            // These two flags are fixed values and do not depend on the host: IsNative is always
            // false and IsNET is always true.
            isNative = false ;
            isNet = true ;

            {
                // Mono is detected by asking for a type whose name is passed hex-encoded (a placeholder here).
                // Type.GetType returns null when the type cannot be found, so a missing type means
                // isMono is false. isMsNet is then always the opposite of isMono.
                var t = System.Type.GetType(__Global.GisFromHex( "4D 6F 6E 6F 2E 52 75 6E 74 69 6D 65" )) ;
                if( t != null )
                    isMono = true ;
                else
                    isMono = false ;

                isMsNet = !isMono ;
            }
        }
    }

    /// <summary>
    /// Pixel format capabilities class.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
    public class DRAROVEL_PixelCapabilities
    {
        /// <summary>
        /// PixelFormat enum.
        /// </summary>
        private System.Drawing.Imaging.PixelFormat pixelFormat  ;
        /// <summary>
        /// True if grayscale.
        /// </summary>
        private bool grayScale ;
        /// <summary>
        /// Subformat.
        /// </summary>
        private int subformat ;
        /// <summary>
        /// Compression type.
        /// </summary>
        private DRAROVEL_CompressionType compression ;

        /// <summary>
        /// Create an instance.
        /// </summary>
        /// <param name="_pixelformat"> PixelFormat enum</param >
        /// <param name="_grayscale"> true if grayscale</param >
        /// <param name="_subformat"> subformat</param >
        /// <param name="_compression"> compression type</param >
        public DRAROVEL_PixelCapabilities(
            System.Drawing.Imaging.PixelFormat _pixelformat,
            bool _grayscale,
            int _subformat ,
            DRAROVEL_CompressionType _compression
        )
        {
            // The values are taken as given. Any validation of subformat or of the pixel format
            // and compression combination must happen in the caller.
            pixelFormat = _pixelformat ;
            grayScale  = _grayscale ;
            subformat = _subformat ;
            compression   = _compression ;
        }
        /// <summary>
        /// Create a copy of an instance.
        /// </summary>
        /// <returns>New instance</returns>
        public DRAROVEL_PixelCapabilities CreateCopy(
        )
        {
            // The copy is built from the four stored values, so it equals the source field for
            // field. Later changes to one instance's fields through this class do not affect the
            // other, because none of the fields can be set after construction.
            var result = new DRAROVEL_PixelCapabilities(
                pixelFormat,
                grayScale,
                subformat,
                compression
            ) ;
            return result ;
        }

        /// <summary>
        /// PixelFormat enum.
        /// </summary>
        public System.Drawing.Imaging.PixelFormat PixelFormat {
            get {
                return pixelFormat ;
            }
        }
        /// <summary>
        /// True if grayscale.
        /// </summary>
        public bool GrayScale {
            get {
                return grayScale ;
            }
        }
        /// <summary>
        /// Subformat.
        /// </summary>
        public int Subformat {
            get {
                return subformat ;
            }
        }
        /// <summary>
        /// Compression.
        /// </summary>
        public DRAROVEL_CompressionType Compression {
            get {
                return compression ;
            }
        }
    }
}

namespace LorlaRel.NDK {
    /// <summary>
    /// 2D Point type.
    /// </summary>
    public struct DRAROVEL_Point
    {
        /// <summary>
        /// X.
        /// </summary>
        public double    X ;
        /// <summary>
        /// Y.
        /// </summary>
        public double    Y ;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="_x">X coordinate</param >
        /// <param name="_y">Y coordinate</param >
        public DRAROVEL_Point (int    _x, int    _y) {
            // The int overload widens each value to double. For example, (3, 4) gives X = 3.0 and
            // Y = 4.0.
            X = _x ; Y = _y ;
        }
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="_x">X coordinate</param >
        /// <param name="_y">Y coordinate</param >
        public DRAROVEL_Point (double _x, double _y) {
            X = _x ; Y = _y ;
        }

        /// <summary>
        /// Read from a stream.
        /// </summary>
        /// <param name="_stream">stream</param >
        /// <returns>REeturn value.</returns>
        public int Read (
            DRAROVEL_BaseStream _stream
        )
        {
            // X is read before Y, so the stream must hold X first, then Y, each 8 bytes wide. The
            // result is the sum of the two Read return values.
            int result = _stream.Read( ref X, 8 ) +
                         _stream.Read( ref Y, 8 ) ;
            return result ;
        }
    }

    /// <summary>
    /// 3D Point type.
    /// </summary>
    public struct DRAROVEL_Point3D
    {
        /// <summary>
        /// X.
        /// </summary>
        public double    X ;
        /// <summary>
        /// Y.
        /// </summary>
        public double    Y ;
        /// <summary>
        /// Z.
        /// </summary>
        public double    Z ;
        /// <summary>
        /// M.
        /// </summary>
        public double    M ;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="_x">X coordinate</param >
        /// <param name="_y">Y coordinate</param >
        public DRAROVEL_Point3D (int    _x, int    _y                            ) { X = _x ; Y = _y ; Z = 0 ; M = 0 ; }
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="_x">X coordinate</param >
        /// <param name="_y">Y coordinate</param >
        /// <param name="_z">Z coordinate</param >
        public DRAROVEL_Point3D (int    _x, int    _y, int    _z             ) { X = _x ; Y = _y ; Z = _z ; M = 0 ; }
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="_x">X coordinate</param >
        /// <param name="_y">Y coordinate</param >
        /// <param name="_z">Z coordinate</param >
        /// <param name="_m">M coordinate</param >
        public DRAROVEL_Point3D (int    _x, int    _y, int    _z, int    _m  ) { X = _x ; Y = _y ; Z = _z ; M = _m ; }
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="_x">X coordinate</param >
        /// <param name="_y">Y coordinate</param >
        public DRAROVEL_Point3D (double _x, double _y                         ) { X = _x ; Y = _y ; Z = 0 ; M = 0 ; }
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="_x">X coordinate</param >
        /// <param name="_y">Y coordinate</param >
        /// <param name="_z">Z coordinate</param >
        public DRAROVEL_Point3D (double _x, double _y, double _z              ) { X = _x ; Y = _y ; Z = _z ; M = 0 ; }
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="_x">X coordinate</param >
        /// <param name="_y">Y coordinate</param >
        /// <param name="_z">Z coordinate</param >
        /// <param name="_m">M coordinate</param >
        public DRAROVEL_Point3D (double _x, double _y, double _z, double _m   ) { X = _x ; Y = _y ; Z = _z ; M = _m ; }
    }

    /// <summary>
    /// 2D Extent type.
    /// </summary>
    public struct DRAROVEL_Extent
    {
        /// <summary>
        /// XMin.
        /// </summary>
        public double    XMin ;
        /// <summary>
        /// YMin.
        /// </summary>
        public double    YMin ;
        /// <summary>
        /// XMax.
        /// </summary>
        public double    XMax ;
        /// <summary>
        /// YMax.
        /// </summary>
        public double    YMax ;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="_xmin">XMin coordinate</param >
        /// <param name="_ymin">YMin coordinate</param >
        /// <param name="_xmax">XMax coordinate</param >
        /// <param name="_ymax">YMax coordinate</param >
        public DRAROVEL_Extent (int    _xmin, int    _ymin, int    _xmax, int    _ymax) { XMin = _xmin ; YMin = _ymin ; XMax = _xmax ; YMax = _ymax ; }
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="_xmin">XMin coordinate</param >
        /// <param name="_ymin">YMin coordinate</param >
        /// <param name="_xmax">XMax coordinate</param >
        /// <param name="_ymax">YMax coordinate</param >
        public DRAROVEL_Extent (double _xmin, double _ymin, double _xmax, double _ymax) { XMin = _xmin ; YMin = _ymin ; XMax = _xmax ; YMax = _ymax ; }
    }

    /// <summary>
    /// 3D Extent type.
    /// </summary>
    public struct DRAROVEL_Extent3D
    {
        /// <summary>
        /// XMin.
        /// </summary>
        public double    XMin ;
        /// <summary>
        /// YMin.
        /// </summary>
        public double    YMin ;
        /// <summary>
        /// ZMin.
        /// </summary>
        public double    ZMin ;
        /// <summary>
        /// MMin.
        /// </summary>
        public double    MMin ;
        /// <summary>
        /// XMax.
        /// </summary>
        public double    XMax ;
        /// <summary>
        /// YMax.
        /// </summary>
        public double    YMax ;
        /// <summary>
        /// ZMax.
        /// </summary>
        public double    ZMax ;
        /// <summary>
        /// MMax.
        /// </summary>
        public double    MMax ;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="_xmin">XMin coordinate</param >
        /// <param name="_ymin">YMin coordinate</param >
        /// <param name="_xmax">XMax coordinate</param >
        /// <param name="_ymax">YMax coordinate</param >
        public DRAROVEL_Extent3D (
            int _xmin, int _ymin,
            int _xmax, int _ymax
        )
        {
            // The 2D overloads leave ZMin, MMin, ZMax and MMax at 0, so a 2D extent used as 3D
            // spans zero height and measure.
            XMin = _xmin ; YMin = _ymin ; ZMin = 0 ; MMin = 0 ;
            XMax = _xmax ; YMax = _ymax ; ZMax = 0 ; MMax = 0 ;
        }
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="_xmin">XMin coordinate</param >
        /// <param name="_ymin">YMin coordinate</param >
        /// <param name="_zmin">ZMin coordinate</param >
        /// <param name="_mmin">MMin coordinate</param >
        /// <param name="_xmax">XMax coordinate</param >
        /// <param name="_ymax">YMax coordinate</param >
        /// <param name="_zmax">ZMax coordinate</param >
        /// <param name="_mmax">MMax coordinate</param >
        public DRAROVEL_Extent3D (
            int _xmin, int _ymin,
            int _zmin, int _mmin,
            int _xmax, int _ymax,
            int _zmax, int _mmax
        )
        {
            XMin = _xmin ; YMin = _ymin ; ZMin = _zmin ; MMin = _mmin ;
            XMax = _xmax ; YMax = _ymax ; ZMax = _zmax ; MMax = _mmax ;
        }
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="_xmin">XMin coordinate</param >
        /// <param name="_ymin">YMin coordinate</param >
        /// <param name="_xmax">XMax coordinate</param >
        /// <param name="_ymax">YMax coordinate</param >
        public DRAROVEL_Extent3D (
            double _xmin, double _ymin,
            double _xmax, double _ymax
        )
        {
            // As in the int overload, Z and M bounds are zeroed rather than left open.
            XMin = _xmin ; YMin = _ymin ; ZMin = 0 ; MMin = 0 ;
            XMax = _xmax ; YMax = _ymax ; ZMax = 0 ; MMax = 0 ;
        }
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="_xmin">XMin coordinate</param >
        /// <param name="_ymin">YMin coordinate</param >
        /// <param name="_zmin">ZMin coordinate</param >
        /// <param name="_mmin">MMin coordinate</param >
        /// <param name="_xmax">XMax coordinate</param >
        /// <param name="_ymax">YMax coordinate</param >
        /// <param name="_zmax">ZMax coordinate</param >
        /// <param name="_mmax">MMax coordinate</param >
        public DRAROVEL_Extent3D (
            double _xmin, double _ymin,
            double _zmin, double _mmin,
            double _xmax, double _ymax,
            double _zmax, double _mmax
        )
        {
            XMin = _xmin ; YMin = _ymin ; ZMin = _zmin ; MMin = _mmin ;
            XMax = _xmax ; YMax = _ymax ; ZMax = _zmax ; MMax = _mmax ;
        }
    }

    /// <summary>
    /// 2D Line type.
    /// </summary>
    public struct DRAROVEL_Line
    {
        /// <summary>
        /// A.
        /// </summary>
        public DRAROVEL_Point    A ;
        /// <summary>
        /// B.
        /// </summary>
        public DRAROVEL_Point    B ;
    }

    /// <summary>
    /// 3D Line type.
    /// </summary>
    public struct DRAROVEL_Line3D
    {
        /// <summary>
        /// A.
        /// </summary>
        public DRAROVEL_Point3D A ;
        /// <summary>
        /// B.
        /// </summary>
        public DRAROVEL_Point3D B ;
    }

    /// <summary>
    /// Complex Type structure
    /// </summary>
    public struct DRAROVEL_Complex
    {
        /// <summary>
        /// Real part
        /// </summary>
        internal double    r ;
        /// <summary>
        /// Imaginary part; it pairs with r to form the complex value r + i·i.
        /// </summary>
        internal double    i ;
    }
}
