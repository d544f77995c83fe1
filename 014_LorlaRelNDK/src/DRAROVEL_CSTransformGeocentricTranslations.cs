/*
 * Shifts 3D points between a source datum and WGS 1984 by three geocentric translations.
 * ToWGS3D_Ref turns the point into geocentric coordinates on the inherited source ellipsoid, adds
 * the offsets and converts back to geodetic values on the WGS ellipsoid. FromWGS3D_Ref runs the
 * mirror path and subtracts the offsets instead. The offsets are the first three constructor
 * parameters, and the remaining seven go only to the base class. Both inherited ellipsoids must be
 * set before either direction is called.
 */
using System;

namespace LorlaRel.NDK
{
    /// <summary>
    ///   Class for Geocentric translations transform method.
    /// </summary>
    public class DRAROVEL_CSTransformGeocentricTranslations : DRAROVEL_CSTransformAbstract
	{
        #region PrivateValues
        private double XOffset;
        private double YOffset;
        private double ZOffset;
        #endregion  // PrivateValues
        #region Constructors

        /// <inheritdoc/>
        public DRAROVEL_CSTransformGeocentricTranslations(int _epsg,
                                                    string _wkt,
                                                    int _ellipsoid,
                                                    int _number,
                                                    int _area,
                                                    double _a,
                                                    double _b,
                                                    double _c,
                                                    double _d,
                                                    double _e,
                                                    double _f,
                                                    double _g,
                                                    double _h,
                                                    double _i,
                                                    double _j
                                                   )
            : base(_epsg, _wkt, _ellipsoid, _number, _area,
                    _a, _b, _c, _d, _e, _f, _g, _h, _i, _j)
        {
			// Stores the method code that the Method property returns.
			this.FMethod = 9603;

            // Example: with _a = -87, _b = -98 and _c = -121, a geocentric X of 4000000 becomes
            // 3999913 on the way to WGS 1984.
            XOffset = _a;
            YOffset = _b;
            ZOffset = _c;
        }
        #endregion // Constructors

        #region Assign
        /// <inheritdoc/>
        public override void Assign(Object _source)
        {
            // Base fields are copied; XOffset, YOffset and ZOffset are taken from the source when
            // it is also a geocentric translations transform.
            base.Assign(_source);
            // base.Assign above has already thrown for a source that is not a transform, so a null
            // here means a transform of another kind.
            DRAROVEL_CSTransformGeocentricTranslations src = _source as DRAROVEL_CSTransformGeocentricTranslations;
            if (src != null)
            {
                XOffset = src.XOffset;
                YOffset = src.YOffset;
                ZOffset = src.ZOffset;
            }
        }
        #endregion // Assign

        #region Transformations
        /// <summary>
        /// Adds the offsets in place and leaves M as it was.
        /// </summary>
        private void ApplyParams( ref DRAROVEL_Point3D ptg )
        {
            ptg.X += XOffset;
            ptg.Y += YOffset;
            ptg.Z += ZOffset;
        }

        private void ApplyParamsRev( ref DRAROVEL_Point3D ptg )
        {
            // This is the exact inverse of ApplyParams, because subtracting the same offsets
            // restores the geocentric values that were added there.
            ptg.X -= XOffset;
            ptg.Y -= YOffset;
            ptg.Z -= ZOffset;
        }

        /// <inheritdoc/>
        public override void ToWGS3D_Ref(ref DRAROVEL_Point3D _ptg)
		{
            //To geocentric
            oEllipsoid.ToGeocentric_Ref( ref _ptg );

            //transform
            ApplyParams(ref _ptg);

            //To geodetic (WGS84)
            oEllipsoidWGS.ToGeodetic_Ref( ref _ptg );
        }

        /// <inheritdoc/>
        public override void FromWGS3D_Ref(ref DRAROVEL_Point3D _ptg)
		{
            //To geocentric (WGS84)
            oEllipsoidWGS.ToGeocentric_Ref( ref _ptg );

            //transform
            ApplyParamsRev(ref _ptg);

            //To geodetic
            oEllipsoid.ToGeodetic_Ref( ref _ptg );
		}
        #endregion // Transformations
    }
}
