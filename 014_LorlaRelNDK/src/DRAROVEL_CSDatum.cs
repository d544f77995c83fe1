namespace LorlaRel.NDK
{
	/// <summary>
	/// Class for a geodetic datum.
	/// </summary>
	public class DRAROVEL_CSDatum : DRAROVEL_CSAbstract
	{
        #region PrivateValues
        /// <summary>
        /// Ellipsoid resolved from the EPSG code given to the constructor; never null once
        /// construction succeeds.
        /// </summary>
        internal DRAROVEL_CSEllipsoid FEllipsoid;
        /// <summary>
        /// Datum shift to WGS 1984; may be null, in which case every transformation leaves points
        /// unchanged.
        /// </summary>
        internal DRAROVEL_CSTransformAbstract FTransform;
        
        /// <summary>
        /// Looked up by EPSG code 7030 in the constructor and not copied by Assign.
        /// </summary>
        internal DRAROVEL_CSEllipsoid oEllipsoidWGS;
        #endregion // PrivateValues

        #region Constructors

        /// <inheritdoc/>
        public DRAROVEL_CSDatum(int _epsg,
                            string _wkt,
                            int _ellipsoid,
                            int _transform
                           ) : base(_epsg, _wkt)
        {
            // Lookup happens before the base fields are usable elsewhere, so an unknown ellipsoid
            // code stops construction here.
            FEllipsoid = DRAROVEL_CSFactory.CSEllipsoidList().ByEPSG(_ellipsoid);
            
            // An unknown ellipsoid is fatal, while an unknown transform code below is tolerated
            // and leaves FTransform null.
            if ( FEllipsoid == null)
                throw new EGIS_Exception(__Global._rsrc(ref __Global.GIS_RS_ERR_PRJ_ELLIPSOID_NOEXIST), "", _ellipsoid );
            oEllipsoidWGS = DRAROVEL_CSFactory.CSEllipsoidList().ByEPSG(7030);
            // A null result is kept; callers then get identity transformations rather than an
            // exception.
            FTransform = DRAROVEL_CSFactory.CSTransformList().ByEPSG(_transform);
        }
        #endregion // Constructors

        #region Assign
        /// <inheritdoc/>
        public override void Assign(object _source)
        {
            base.Assign(_source);

            // _source must be a DRAROVEL_CSDatum; any other type makes the as cast yield null and this
            // read throw NullReferenceException.
            FEllipsoid = (_source as DRAROVEL_CSDatum).FEllipsoid;
            FTransform = (_source as DRAROVEL_CSDatum).FTransform;
        }
        #endregion // Assign

        #region Transformations
        /// <summary>
        /// Transform point to WSG1984.
        /// </summary>
        /// <param name="_ptg"></param>
        public void ToWGS3D_Ref(ref DRAROVEL_Point3D _ptg)
        {
            // Without a transform the point is returned as given, including Z and M.
            if ( FTransform != null ) {
                // Only points strictly inside these bounds are shifted; points on or beyond them,
                // near the date line or the poles, pass through unchanged. X is compared against
                // the longitude bound and Y against the latitude bound.
                if (( _ptg.X > -3.1413017653811273 ) &&
                    ( _ptg.X <  3.1413017653811273 ) &&
                    ( _ptg.Y > -1.570505438586231 ) &&
                    ( _ptg.Y <  1.570505438586231 ))
                {
                    FTransform.ToWGS3D_Ref(ref _ptg);
                }
            }
        }

        /// <summary>
        /// Transform point from WSG1984.
        /// </summary>
        /// <param name="_ptg"></param>
        public void FromWGS3D_Ref(ref DRAROVEL_Point3D _ptg)
        {
            // Same open-interval guard as ToWGS3D_Ref, applied to the WGS 1984 input, so both
            // directions skip the same border points.
            if ( FTransform != null ) {
                if (( _ptg.X > -3.1413017653811273 ) &&
                    ( _ptg.X <  3.1413017653811273 ) &&
                    ( _ptg.Y > -1.570505438586231 ) &&
                    ( _ptg.Y <  1.570505438586231 ))
                {
                    FTransform.FromWGS3D_Ref(ref _ptg);
                }
            }
        }

        /// <summary>
        /// Transform DRAROVEL_Point to WSG1984.
        ///
        /// </summary>
        /// <param name="_ptg">
        ///   original point
        /// </param>
        /// <returns>
        ///   in WGS1984 degrees).
        /// </returns>
        public DRAROVEL_Point ToWGS(DRAROVEL_Point _ptg)
        {
            // Height and measure start at zero, so a three-dimensional shift is computed as if the
            // point lay on the ellipsoid; the resulting height is discarded.
            DRAROVEL_Point3D wgs = new DRAROVEL_Point3D();
            wgs.X = _ptg.X;
            wgs.Y = _ptg.Y;
            wgs.Z = 0;
            wgs.M = 0;
            ToWGS3D_Ref( ref wgs );
            DRAROVEL_Point result;
            result.X = wgs.X;
            result.Y = wgs.Y;
            return result;
        }

        /// <summary>
        /// Transform DRAROVEL_Point from WSG1984.
        ///
        /// </summary>
        /// <param name="_ptg">
        ///   WGS1984 coordinate
        /// </param>
        /// <returns>
        ///   Returns a new point in a target coordinate system
        ///   (the <see cref="DRAROVEL_CSAbstract"/> interface can be used
        ///   to retrieve the coordinate system values.
        /// </returns>
        public DRAROVEL_Point FromWGS(DRAROVEL_Point _ptg)
        {
            // Height and measure are zeroed for the same reason as in ToWGS; only X and Y are
            // returned.
            DRAROVEL_Point3D pt = new DRAROVEL_Point3D();
            pt.X = _ptg.X;
            pt.Y = _ptg.Y;
            pt.Z = 0;
            pt.M = 0;
            FromWGS3D_Ref( ref pt );
            DRAROVEL_Point result;
            result.X = pt.X;
            result.Y = pt.Y;
            return result;
        }

        /// <summary>
        /// Transform point to WSG1984.
        /// </summary>
        ///
        /// <param name="_ptg">
        ///   original point
        /// </param>
        /// <returns>
        ///   WGS1984 point
        /// </returns>
        public DRAROVEL_Point3D ToWGS3D(DRAROVEL_Point3D _ptg)
        {
            // DRAROVEL_Point3D is copied by value here, so the caller's argument is left untouched.
            DRAROVEL_Point3D pt = _ptg;
            ToWGS3D_Ref(ref pt);

            return pt;
        }

        /// <summary>
        /// Transform point from WSG1984.
        /// </summary>
        ///
        /// <param name="_ptg">
        ///   original point in WGS1984
        /// </param>
        /// <returns>
        ///   target point
        /// </returns>
        public DRAROVEL_Point3D FromWGS3D(DRAROVEL_Point3D _ptg)
        {
            // Value copy, so only the returned point carries the transformation.
            DRAROVEL_Point3D pt = _ptg;
            FromWGS3D_Ref(ref pt);

            return pt;
        }

        #endregion // Transformations

        #region Properties
        /// <summary>
        /// Datum's ellipsoid.
        /// </summary>
        public DRAROVEL_CSEllipsoid Ellipsoid
		{
			get { return FEllipsoid; }
		}


        /// <summary>
        /// Datum's transformation.
        /// </summary>
        public DRAROVEL_CSTransformAbstract Transform
		{
			get { return FTransform; }
		}
        #endregion // Properties
    }
}
