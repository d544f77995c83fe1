#define SPECPERF

using System;

using System.Runtime.InteropServices;

using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;

namespace LorlaRel.NDK
{
    using LorlaRel.RTL;

    /// <summary>
    /// Pixel layer (raster) - implementation.
    /// </summary>
    public partial class DRAROVEL_LayerPixel : DRAROVEL_LayerAbstract
    {
        /// <summary>
        /// Meta class methods and properties for a given DRAROVEL_LayerPixel.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public class MetaClass : DRAROVEL_LayerAbstract.MetaClass
        {

            /// <summary>
            /// Meta class instance.
            /// </summary>
            internal static readonly MetaClass fInstance = new MetaClass();

            /// <summary>
            /// Create class instance.
            /// </summary>
            public MetaClass()
            { }


            #region meta override

            /// <summary>
            /// Used class instance
            /// </summary>
            public static DRAROVEL_LayerPixel.MetaClass Instance
            {
                get
                {
                    return fInstance;
                }
            }

            /// <summary>
            /// Overridden ActualType, returns proper type
            /// </summary>
            public override Type ActualType
            {
                get
                {
                    return typeof(DRAROVEL_LayerPixel);
                }
            }


            /// <summary>
            /// Make a new instance of the class
            /// </summary>
            /// <returns>New instance</returns>
            public override Object @new()
            {
                return new DRAROVEL_LayerPixel();
            }
            #endregion
        }

        #region static

        /// <summary>
        /// Used prev element for shadow calculation.
        /// </summary>
        public struct DRAROVEL_PrevShadow
        {
            public double value;
            public double delta;
        }
        #endregion

        private void FillGrayGrid( int _width, int _height,//size
                                              DRAROVEL_Extent _extent,
                                              float[][] _grid)
        {
            #if !PORTABLE
            TBitmapEx _image ;
            System.Drawing.Bitmap _nativeImage;
            IntPtr[] _data=null;
            int y, x ;
            byte _red, _green, _blue;
            float _value;

            _nativeImage = new  System.Drawing.Bitmap( _width, _height, PixelFormat.Format24bppRgb ) ;
            _image = new TBitmapEx( _nativeImage ) ;

            getBitmapData( _extent, _image ) ;                       // Pobranie danych z obrazu

            LorlaRel.RTL.__Global.SetLength( ref _data , _height ) ;
            for( y = 0; y <= _height - 1; y ++ )
                _data[ y ] = _image[ y ] ;

            for( y = 0; y <= ( _height - 1 ); y ++ )
                for( x = 0; x <= ( _width - 1 ); x ++ )
                {
                    IntPtr _ptr = _data[ y ] ;

                    _blue = Marshal.ReadByte( _ptr, 3 * x + 0 ) ;
                    _green = Marshal.ReadByte( _ptr, 3 * x + 1 ) ;
                    _red = Marshal.ReadByte( _ptr, 3 * x + 2 ) ;

                    if ( ( redTransp[ ( int )_red ] & greenTransp[ ( int )_green ] &
                        blueTransp[ ( int )_blue ] ) == 0 )
                    {
                        _value = ( float )( 0.35 * ( ( uint ) _red ) + 0.45 * ( ( uint ) _green )
                        + 0.2 * ( ( uint ) _blue ) ) ;
                        _grid[ y ][ x ] = _value ;
                    }
                    else if ( _grid[ y ][ x ] == FNoDataValue )
                        _grid[ y ][ x ] = -99999 ;
                }

            LorlaRel.RTL.__Global.SetLength( ref _data , 0 ) ;
            _image.Dispose() ;
            _nativeImage.Dispose();
            #endif
        }

        private void CopyFrom( DRAROVEL_LayerPixel _layer )
        {
            DRAROVEL_LayerPixel  _src = this ;

            #if !PORTABLE
            if ( _layer.Viewer != null )                                  // we need projected CS
                _src.CS = _layer.Viewer.CS ;
            else
                _src.CS = _layer.CS ;
            isHistogram = false ;
            if ( !( _layer.specialImport ) )
            {
                isBasicHistogram = _layer.isBasicHistogram ;
                if ( !isBasicHistogram )
                    _layer.makeHistogram() ;
                for( int _i = 0 ; _i <= 255; _i ++ )
                    hisRed[ _i ] = _layer.hisRed[ _i ] ;
                for( int _i = 0 ; _i <= 255; _i ++ )
                    hisGreen[ _i ]=_layer.hisGreen[ _i ] ;
                for( int _i = 0 ; _i <= 255; _i ++ )
                    hisBlue[ _i ]=_layer.hisBlue[ _i ] ;
                for( int _i = 0 ; _i <= 255; _i ++ )
                    hisGray[ _i ]=_layer.hisGray[ _i ] ;
            }
            else
                isBasicHistogram = false ;
            this.isInverted = _layer.isInverted ;

            this.makeTransparent = _layer.makeTransparent ;
            makeTransparent = true ;
            this.isShadow = _layer.isShadow ;
            this.realBitCount = 24 ;
            
            for ( int _i = 0 ; _i <= 255; _i ++ )
                this.redTransp[ _i ] = _layer.redTransp[ _i ] ;
            for ( int _i = 0 ; _i <= 255; _i ++ )
                this.greenTransp[ _i ] = _layer.greenTransp[ _i ] ;
            for ( int _i = 0 ; _i <= 255; _i ++ )
                this.blueTransp[ _i ] = _layer.blueTransp[ _i ] ;
            for ( int _i = 0 ; _i <= 255; _i ++ )
                this.corRGB[ _i ] = _layer.corRGB[ _i ] ;
            #endif
        }

        private void CalculateViewScale( ref double _scaleX , ref double _scaleY )
        {
            DRAROVEL_LayerPixel _this = this;

            _scaleX = 1 ;
            _scaleY = 1 ;
            if ( _this.Viewer == null )
                return ;

            if ( _this.CS is DRAROVEL_CSUnknownCoordinateSystem )     // Nie transformowac niezdefiniowanych (secondary file)
                return;

            DRAROVEL_CSCoordinateSystem _coordsys = _this.Viewer.CS;
            if ( ( !activeTransform ) && ( _coordsys is DRAROVEL_CSProjectedCoordinateSystem ) )
            {
                DRAROVEL_CSProjectedCoordinateSystem  _data = _coordsys as DRAROVEL_CSProjectedCoordinateSystem ;
                DRAROVEL_Extent _e = _data.ValidityExtentWGS ;
                DRAROVEL_Extent _ce = _this.CS.ExtentToWGS( this.FExtent ) ;
                _e = __Global.GisCommonExtent( _e , _ce ) ;
                if ( _e.XMax != _e.XMin )
                    _scaleX = ( _e.XMax - _e.XMin ) / ( _ce.XMax - _ce.XMin ) ;
                if ( _e.YMax != _e.YMin )
                    _scaleY = ( _e.YMax - _e.YMin ) / ( _ce.YMax - _ce.YMin ) ;
            }
        }

        private void UpdateCellSize( bool _rotated ,
                                                              ref double _scaleX ,
                                                              ref double _scaleY )
        {
            DRAROVEL_LayerPixel _this = this;

            #if !PORTABLE
            double  _xsize, _ysize, _cellsize, _cellheight, _new_cellsize;
            DRAROVEL_Extent  _e;

            double _baseWidth;
            double _baseHeight;

            DRAROVEL_Extent _proj = FProjectedExtent;
            _xsize = _proj.XMax - _proj.XMin ;
            _ysize = _proj.YMax - _proj.YMin ;

            _this.CalculateViewScale( ref _scaleX , ref _scaleY ) ;

            if ( _rotated ) {
                _e = _this.Viewer.RotatedExtent( baseProjectedExtent ) ;
                _baseWidth = ( _e.XMax - _e.XMin ) / (baseProjectedExtent.XMax - baseProjectedExtent.XMin) ;
                _baseHeight = ( _e.YMax - _e.YMin ) / (baseProjectedExtent.YMax - baseProjectedExtent.YMin) ;
            }
            else {
                _baseWidth = 1 ;
                _baseHeight = 1 ;
            }

            if ( baseCellWidth == 0 ) {
                baseCellWidth = FBitWidth ;
                baseCellHeight = FBitHeight ;
            }

            if ( baseCellWidth > 0 )
                _cellsize = baseCellWidth * _scaleX * _baseWidth ;
            else
                _cellsize = 1 ;
            if ( baseCellHeight > 0 )
                _cellheight = baseCellHeight * _scaleY * _baseHeight ;
            else
                _cellheight = 1 ;

            _cellsize = _cellsize * _cellheight ;

            _new_cellsize = Math.Sqrt( ( _cellsize * _xsize ) / _ysize ) ;
            FCellWidth = ( int )Math.Round( _new_cellsize ) ;
            FCellHeight = ( int )Math.Round( _cellsize / _new_cellsize ) ;

            scaleX = ( _xsize / FCellWidth ) ;
            scaleY = -( _ysize / FCellHeight ) ;
            #endif
        }

        private void CalculateNiceStep( ref double _factor , double _min , double _max , ref int _decimals )
        {
            #if !PORTABLE
            _factor = 1 ;
            double _fsize = Math.Abs( _min - _max ) ;
            if ( ( _fsize < 0.1 ) && ( _fsize > 0 ) ) {
                _decimals = 3 ;
                _factor = 10 ;
                while ( true ) {
                    if ( _fsize * _factor >= 0.1)
                        break;
                    else
                        _factor = 10 * _factor ;
                }
            }
            else if ( _fsize < 1 )
                _decimals = 3 ;
            else if ( _fsize < 10 )
                _decimals = 2 ;
            else if ( _fsize < 100 )
                _decimals = 1 ;
            else if ( _fsize < 100000 )
                _decimals = 0 ;
            else
                _decimals = -1 ;
            #endif
        }

        private void CalculateNiceStepSecondary( ref double _factor , double _min , double _max ,ref int _decimals )
        {
            #if !PORTABLE
            _factor = 1 ;
            double _fsize = Math.Abs( _min - _max ) ;
            if ( ( _fsize < 0.1 ) && ( _fsize > 0 ) ) {
                _decimals = 3 ;
                _factor = 10 ;
                while ( true ) {
                    if ( _fsize * _factor >= 0.1 )
                        break;
                    else
                        _factor = 10 * _factor ;
                }
            }
            else if ( _fsize < 1 )
                _decimals = 3 ;
            else if ( _fsize < 10 )
                _decimals = 2 ;
            else if ( _fsize < 100 )
                _decimals = 1 ;
            else if ( _fsize < 100000 )
                _decimals = 0 ;
            else
                _decimals = -1 ;
            #endif
        }

        private double RoundToDecimals( double _value , int _decimals , double _factor )
        {
            double _i, _iresult;

            if ( _decimals == -1 )
                _iresult = _value ;
            else
            {
                _i = LorlaRel.RTL.__Global.IntPower( 10, _decimals ) * _factor ;
                _iresult = Math.Round( _value * _i ) / _i ;
            }

            return _iresult;
        }

        private double RoundToDecimalsSecondary( double _value , int _decimals , double _factor )
        {
            double _i, _iresult;

            if ( _decimals == -1 )
                _iresult = _value ;
            else
            {
                _i = LorlaRel.RTL.__Global.IntPower( 10, _decimals ) * _factor ;
                _iresult = Math.Round( _value * _i ) / _i ;
            }

            return _iresult;
        }

        private byte ClampToByte( int _value )
        {
            byte _byte;

            if ( _value > 255 )
                _byte = 255 ;
            else if ( _value < 0 )
                _byte = 0 ;
            else
                _byte = ( byte )_value ;

            return _byte;
        }

        private float LanczosKernel( float _x )
        {
            DRAROVEL_LayerPixel _this = this;

            float _result;
            if ( _x < 0 )
                _x = -_x ;

            if ( _x < 3 )
                _result = _this.Sinc( _x ) * _this.Sinc( _x / 3 ) ;
            else
                _result = 0 ;

            return _result;
        }

        private float Sinc( float _x )
        {
            float _result;
            if ( _x != 0 )
            {
                _x = ( float )( _x * Math.PI );
                _result = ( float )( Math.Sin( _x ) / _x ) ;
            }
            else
                _result = 1 ;
            return _result;
        }

        private TRGBTriple ResampleColor( int _count ,
                                            TContributor[] _contributors ,                            // list of contributors
                                            int[] _reds , int[] _greens , int[] _blues )              // tables of colors
        {
            int _i , _r = 0 , _g = 0 , _b = 0 , _sum = 0 , _idx ;
            uint _gridvalue ;

            DRAROVEL_LayerPixel _this = this;

            for ( _i = 0 ; _i <= _count - 1 ; _i ++ ) {
                _idx = _contributors[_i].weight ;
                _sum += _idx ;

                _gridvalue = ( uint )( _contributors[_i].pixel ) ;
                _r += ( _reds[_gridvalue] * _idx ) ;
                _g += ( _greens[_gridvalue] * _idx ) ;
                _b += ( _blues[_gridvalue] * _idx ) ;
            }
            
            // normalizujemy
            TRGBTriple _result;
            if ( _sum == 0 ){
                _result.rgbtRed = _this.ClampToByte( _r >> 8 ) ;       // clipped value
                _result.rgbtGreen = _this.ClampToByte( _g >> 8 ) ;  // clipped value
                _result.rgbtBlue = _this.ClampToByte( _b >> 8 ) ;   // clipped value
            }
            else {
                _result.rgbtRed = _this.ClampToByte( _r / _sum ) ;       // clipped value
                _result.rgbtGreen = _this.ClampToByte( _g / _sum ) ;
                _result.rgbtBlue = _this.ClampToByte( _b / _sum ) ;
            }
            return _result;
        }
    }

    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    internal partial class T_ParseZones : DRAROVEL_Object
    {
        private int FCount;
        private bool FIsRGB;
        private DRAROVEL_Tokenizer FTokenizer;

        protected override void doDestroy() {
            #if !PORTABLE
            object _obj = FTokenizer;
            __Global.FreeObject( ref _obj );
            FTokenizer = null;
            #endif
            base.doDestroy();
        }

        public uint ReadRGB(
           int _idx
        )
        {
            T_ParseZones _this = this;
            uint _result = 0;
            uint _color = 0;
            String _data;
            try {
                _data = FTokenizer.Result[ _idx ] ;
                if ( __Global.IsStringEmpty( _data ) )
                    return _result ;
                _color = ( uint )__Global.ConvertColor( __Global.ParamColor( _data , __Global.ConvertColor( 0 ) ) ) ;
                if ( LorlaRel.RTL.__Global.Pos("clr", _data) > 1 )
                    _this.SwapRedBlue( ref _color ) ;
                else if ( ( _data[0] == '$' ) || ( ( _data[0] >= '0' ) && ( _data[0] <= '9' ) ) ) {
                    if ( !IsRGB )
                        _this.SwapRedBlue( ref _color ) ;
                }
                else
                    _this.SwapRedBlue( ref _color ) ;
                
            }
            finally {
                _result = _color;
            }
            return _result;
        }

        public double ReadFloat(
           int _idx
        )
        {
            double _result = __Global.DotStrToFloat(FTokenizer.Result[ _idx ]);
            return _result;
        }
  
        public int Count
        {
            get {
                 return FCount ;
            }
        }

        public bool IsRGB
        {
            get {
                 return FIsRGB ;
            }
        }

        private void SwapRedBlue( ref uint _color )
        {
            byte _red = LorlaRel.RTL.__Global.GetRValue(_color);
            byte _green = LorlaRel.RTL.__Global.GetGValue(_color);
            byte _blue = LorlaRel.RTL.__Global.GetBValue(_color);

            _color = LorlaRel.RTL.__Global.RGB( _blue, _green, _red );
        }
       
    }
}
