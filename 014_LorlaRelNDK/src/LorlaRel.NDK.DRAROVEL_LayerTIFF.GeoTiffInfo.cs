/*
 * Helper methods for the TIFF layer reader that build the FFileInfoGeoTIFF parameter text, pick a
 * degree value from a chain of fallbacks, and extract a projected coordinate system from an info
 * string. Each PrepareParam overload appends R.PARAM_START, the name, R.PARAM_SEP and a formatted
 * value to the shared FFileInfoGeoTIFF field, so the order of calls sets the order of the
 * parameters. ExtractCSFromInfo relies on DeEqualStr to split a key=value form when the whole
 * string is not a usable projected WKT.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using LorlaRel .RTL ;
using LorlaRel .NDK ;

namespace LorlaRel.NDK
{
    /// <summary>
    ///   DRAROVEL_LayerTIFF is reader of **tif** and **tiff** files.
    /// </summary>
    public partial class DRAROVEL_LayerTIFF : DRAROVEL_LayerPixel
    {
        #region private

        #region methods
        private void PrepareParam(
           string _name, double _value
         )
        {
            FFileInfoGeoTIFF += R.PARAM_START + _name + R.PARAM_SEP +
            __Global.DotFloatToStr(_value);
        }

        private void PrepareParam(
           string _name, int _value
         )
        {
            FFileInfoGeoTIFF += R.PARAM_START + _name + R.PARAM_SEP +
            __Global.IntToStr(_value);
        }

        private void PrepareParam(
           string _name, string _value
         )
        {
            // Both passes use rfReplaceAll, so every occurrence of R.LF and then of R.BLANK is
            // removed from the value, not just the first.
            string val = __Global.StringReplace(_value, R.LF, R.EMPTY,
                new System.Collections.Generic.HashSet<TReplaceFlag>(new System.Collections.Generic.HashSet<TReplaceFlag > { TReplaceFlag.rfReplaceAll }));
            val = __Global.StringReplace(val, R.BLANK, R.EMPTY,
                new System.Collections.Generic.HashSet<TReplaceFlag>(new System.Collections.Generic.HashSet<TReplaceFlag > { TReplaceFlag.rfReplaceAll }));


            FFileInfoGeoTIFF += R.PARAM_START + _name + R.PARAM_SEP + val;
        }

        private void PrepareParamEx(
           string _name, double [] _values
         )
        {
            int i;
            int count;
            // The name and separator are written even when _values is null, which counts as zero
            // values. Each value then gets its own leading R.PARAM_SEP, so two values give name,
            // separator, separator, v1, separator, v2.
            FFileInfoGeoTIFF += R.PARAM_START + _name + R.PARAM_SEP;
            if ( _values != null )
              count = _values.Length;
            else
              count = 0;
            for( i = 0; i < count; i++ ){
                FFileInfoGeoTIFF += R.PARAM_SEP + __Global.DotFloatToStr( _values[ i ] );
            }
        }

        private double GetDegrees( double _value, double _double,
                                   double _fallback1 = double.NaN,
                                   double _fallback2 = double.NaN
                                  )
        {
            double rvar;
           
            // Priority is _double, then _fallback1, then _fallback2, then _value, taking the first
            // that is not NaN. For example, GetDegrees(10, NaN, 20) returns 20, and with all three
            // optional inputs NaN it returns 10.
            if( __Global .IsNan( _double ) )
               if( __Global.IsNan(_fallback1 ))
                    if( __Global.IsNan(_fallback2 ))
                        rvar = _value;
                    else
                        rvar = _fallback2;
               else
                   rvar = _fallback1;
            else
              rvar = _double;

            return rvar;
        }

        private double GetDegreesRad( double _value,  double _double,
                                      double _fallback1 = double.NaN,
                                      double _fallback2 = double.NaN
                                    )
        {
            // The selection is the same as in GetDegrees, and the chosen value is then converted
            // from degrees to radians.
            return __Global.DegToRad(GetDegrees(_value, _double, _fallback1, _fallback2));
        }

        private string DeEqualStr( 
          string _str 
        ) {
            int  i ;
            bool eq ;
            StringBuilder s ;
            StringBuilder v ;

            string rvar = "";

            s  = new StringBuilder() ;
            v  = new StringBuilder() ;

            // Splits at the first '=' into key s and value v, and a second '=' returns the empty
            // string at once. The value is returned only when the trimmed key is
            // "OGR-GDAL-SPATIAL-REF". For example, "OGR-GDAL-SPATIAL-REF=PROJCS[...]" yields
            // "PROJCS[...]", while any other key yields the empty string.
            try{
                eq = false;
                for ( i = __Global.StringFirst(); i <= __Global.StringLast( _str ); i++){
                    if ( _str [ i ] == '='){
                      if(eq == false ){
                         eq = true;
                         continue ;
                      }
                      else
                        return rvar ;
                    }
                    if( eq == false ){
                      s.Append( _str [ i ] );
                    }
                    else
                      v.Append( _str [ i ] );
                }

                if ( __Global.Trim( s.ToString() ) == "OGR-GDAL-SPATIAL-REF"){
                   rvar = v.ToString();
                }
            }
            finally
            {
                // Runs on every exit, including the early return on a second '=', so both builders
                // are always passed to FreeObject.
                object obj = s ;
                __Global.FreeObject(ref obj);
                obj = v ;
                __Global.FreeObject(ref obj);
            }
            return rvar;
        }

        private DRAROVEL_CSProjectedCoordinateSystem ExtractCSFromInfo(
          string _str
        ) {
           string                       s ;
           DRAROVEL_CSCoordinateSystem      cs;
           DRAROVEL_CSProjectedCoordinateSystem rvar = null;
           
           // The raw string is tried as WKT first. Only when that is not projected is it retried
           // with the value after the OGR-GDAL-SPATIAL-REF key. Null comes back when neither
           // attempt gives a projected system, such as when the result is geographic.
           cs = DRAROVEL_CSFactory.ByWKT( _str );
           if(cs is DRAROVEL_CSProjectedCoordinateSystem){
              rvar = ( (object) cs ) as DRAROVEL_CSProjectedCoordinateSystem;
              return rvar;
           }

           s  = DeEqualStr( _str );
           cs = DRAROVEL_CSFactory.ByWKT( s );
           if(cs is DRAROVEL_CSProjectedCoordinateSystem){
              rvar = ( (object) cs ) as DRAROVEL_CSProjectedCoordinateSystem ;
              return rvar ;
           }
           return rvar ;


        }
        #endregion
        #endregion

    }
}
