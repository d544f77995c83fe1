/*
 * Converts 3D points between a source datum and WGS 1984 by a frame rotation with scale and shift.
 * Each point becomes geocentric X, Y, Z on the inherited source ellipsoid, is multiplied by the
 * 3×3 matrix fm, scaled by ScaleDiff and shifted by the offsets, then becomes geodetic again on
 * the inherited WGS ellipsoid. FromWGS3D_Ref runs the same chain backwards using rm. Both matrices
 * and both ellipsoids must be set before either direction is called.
 */
using System;

namespace LorlaRel.NDK
{
    /// <summary>
    ///   Class for Coordinate frame rotation transform method.
    /// </summary>
    public partial class DRAROVEL_CSTransformCoordinateFrameRotation : DRAROVEL_CSTransformAbstract
	{
        #region PrivateValues
        private double XOffset;
        private double YOffset;
        private double ZOffset;
        private double XRotation;
        private double YRotation;
        private double ZRotation;
        private double ScaleDiff;
        /// <summary>
        /// Forward matrix, read by column: output X uses fm[0,0], fm[1,0] and fm[2,0].
        /// </summary>
        private double[,] fm;
        private double[,] rm;
        #endregion // PrivateValues
        #region Assign

        /// <inheritdoc/>
        public override void Assign(Object _source)
        {
            base.Assign(_source);
            // base.Assign has already thrown for a source that is not a transform, so a null here
            // means a transform of another kind, and these fields keep their values.
            DRAROVEL_CSTransformCoordinateFrameRotation src = _source as DRAROVEL_CSTransformCoordinateFrameRotation;
            if (src != null)
            {
                XOffset = src.XOffset;
                YOffset = src.YOffset;
                ZOffset = src.ZOffset;
                XRotation = src.XRotation;
                YRotation = src.YRotation;
                ZRotation = src.ZRotation;
                ScaleDiff = src.ScaleDiff;
                // Cloning gives this object its own matrices, so changing one copy's entries
                // leaves the other alone.
                fm = src.fm == null ? null : (double[,])src.fm.Clone();
                rm = src.rm == null ? null : (double[,])src.rm.Clone();
            }
        }
        #endregion // Assign

        #region Transformations
        private void ApplyParams(ref DRAROVEL_Point3D ptg)
        {
            // The input is copied first because ptg.X is overwritten before Y and Z are computed
            // from the old X.
            DRAROVEL_Point3D pt = ptg;

            // Example: with fm the identity, ScaleDiff 1 and XOffset 10, X 100 becomes 1 × 100 +
            // 10 = 110.
            ptg.X = ScaleDiff*( pt.X * fm[0,0] + pt.Y * fm[1,0] + pt.Z * fm[2,0]) + XOffset  ;
            ptg.Y = ScaleDiff*( pt.X * fm[0,1] + pt.Y * fm[1,1] + pt.Z * fm[2,1]) + YOffset;
            ptg.Z = ScaleDiff*( pt.X * fm[0,2] + pt.Y * fm[1,2] + pt.Z * fm[2,2]) + ZOffset;
            ptg.M = pt.M;
        }

        private void ApplyParamsRev(ref DRAROVEL_Point3D ptg)
        {
            DRAROVEL_Point3D pt = ptg;

            // Undoes ApplyParams only when rm is the inverse of fm; a ScaleDiff of 0 gives
            // infinite or NaN coordinates.
            ptg.X = ( (pt.X - XOffset) * rm[0,0] + (pt.Y - YOffset) * rm[1,0] + (pt.Z - ZOffset) * rm[2,0])/ScaleDiff;
            ptg.Y = ( (pt.X - XOffset) * rm[0,1] + (pt.Y - YOffset) * rm[1,1] + (pt.Z - ZOffset) * rm[2,1])/ScaleDiff;
            ptg.Z = ( (pt.X - XOffset) * rm[0,2] + (pt.Y - YOffset) * rm[1,2] + (pt.Z - ZOffset) * rm[2,2])/ScaleDiff;
            ptg.M = pt.M;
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
