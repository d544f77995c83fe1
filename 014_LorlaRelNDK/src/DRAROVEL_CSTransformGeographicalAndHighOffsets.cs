/*
 * Shifts 3D points to and from WGS 1984 by adding or subtracting three fixed offsets directly to
 * the point's own X, Y and Z. No geocentric step and no ellipsoid take part. The offsets come from
 * the first three constructor parameters, with the first two swapped. The other seven parameters
 * go only to the base class, and M is never touched.
 */
using System;

namespace LorlaRel.NDK
{
    /// <summary>
    ///   Class for Geographical translations transform method.
    /// </summary>
    public class DRAROVEL_CSTransformGeographicalAndHighOffsets : DRAROVEL_CSTransformAbstract
	{
        #region PrivateValues
        private double XOffset;
        private double YOffset;
        private double ZOffset;
        #endregion  // PrivateValues
        #region Constructors

        /// <inheritdoc/>
        public DRAROVEL_CSTransformGeographicalAndHighOffsets(int _epsg,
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
            FMethod = 9618;

            // The first two parameters are swapped. With _a = 0.5 and _b = 1.2, X is shifted by
            // 1.2 and Y by 0.5, while Z takes _c unchanged.
            XOffset = _b;
            YOffset = _a;
            ZOffset = _c;
        }
        #endregion // Constructors

        #region Assign
        /// <inheritdoc/>
        public override void Assign(Object _source)
        {
            base.Assign(_source);
            // base.Assign has already thrown for a source that is not a transform, so a null here
            // means a transform of another kind, and the offsets stay as they were.
            DRAROVEL_CSTransformGeographicalAndHighOffsets src = _source as DRAROVEL_CSTransformGeographicalAndHighOffsets;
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
        /// No ellipsoid conversion happens, so the offsets must be in the same units as the point's
        /// coordinates.
        /// </summary>
        private void ApplyParams( ref DRAROVEL_Point3D ptg )
        {
            ptg.X += XOffset;
            ptg.Y += YOffset;
            ptg.Z += ZOffset;
        }

        private void ApplyParamsRev( ref DRAROVEL_Point3D ptg )
        {
            // Subtracts exactly what ApplyParams adds, so FromWGS3D_Ref undoes ToWGS3D_Ref.
            ptg.X -= XOffset;
            ptg.Y -= YOffset;
            ptg.Z -= ZOffset;
        }

        /// <inheritdoc/>
        public override void ToWGS3D_Ref(ref DRAROVEL_Point3D _ptg)
        {
            //transform
            ApplyParams(ref _ptg);
        }

        /// <inheritdoc/>
        public override void FromWGS3D_Ref(ref DRAROVEL_Point3D _ptg)
        {
            //transform
            ApplyParamsRev(ref _ptg);
        }
        #endregion // Transformations
    }
}
