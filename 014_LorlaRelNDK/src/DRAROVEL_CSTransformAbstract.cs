using System;


namespace LorlaRel.NDK
{
	/// <summary>
	/// Abstract class for a transformation methods.
	/// </summary>
	public abstract partial class DRAROVEL_CSTransformAbstract : DRAROVEL_CSAbstract
	{
	    #region PrivateValues
	    /// <summary>
	    /// Method code set by each concrete subclass constructor, for example 9603 or 9618.
	    /// </summary>
	    internal int  FMethod;
	    internal int  FEllipsoid;
	    internal int  FNumber;
	    internal int  FArea;
	    /// <summary>
	    /// FA through FJ hold the raw method parameters in constructor order; each subclass decides
	    /// which of them it reads and in what role.
	    /// </summary>
	    internal double FA;
	    internal double FB;
	    internal double FC;
	    internal double FD;
	    internal double FE;
	    internal double FF;
	    internal double FG;
	    internal double FH;
	    internal double FI;
	    internal double FJ;
	    /// <summary>
	    /// Ellipsoid on the local side of the transformation; geocentric subclasses dereference it
	    /// in both directions, so it must be set before any transformation runs.
	    /// </summary>
	    internal DRAROVEL_CSEllipsoid oEllipsoid;
	    /// <summary>
	    /// Target-side ellipsoid for the geocentric subclasses.
	    /// </summary>
	    internal DRAROVEL_CSEllipsoid oEllipsoidWGS;
	    #endregion // PrivateValues
        #region Abstracts

        /// <summary>
        /// Transform point to WSG1984.
        /// </summary>
        /// <param name="_ptg"></param>
        public abstract void ToWGS3D_Ref(ref DRAROVEL_Point3D _ptg );

        /// <summary>
        /// Transform point from WSG1984.
        /// </summary>
        /// <param name="_ptg"></param>
        public abstract void FromWGS3D_Ref(ref DRAROVEL_Point3D _ptg);
        #endregion

        #region Assign
        /// <inheritdoc/>
        public override void Assign( Object _source )
		{
			// _source must be a DRAROVEL_CSTransformAbstract; otherwise each as cast yields null and
			// the first field read throws.
			base.Assign(_source);

            this.FMethod = ( _source as DRAROVEL_CSTransformAbstract).FMethod;
            this.FEllipsoid = ( _source as DRAROVEL_CSTransformAbstract).FEllipsoid;
            this.FNumber = ( _source as DRAROVEL_CSTransformAbstract).FNumber;
            this.FArea = ( _source as DRAROVEL_CSTransformAbstract).FArea;
            this.FA = ( _source as DRAROVEL_CSTransformAbstract).FA;
            this.FB = ( _source as DRAROVEL_CSTransformAbstract).FB;
            this.FC = ( _source as DRAROVEL_CSTransformAbstract).FC;
            this.FD = ( _source as DRAROVEL_CSTransformAbstract).FD;
            this.FE = ( _source as DRAROVEL_CSTransformAbstract).FE;
            this.FF = ( _source as DRAROVEL_CSTransformAbstract).FF;
            this.FG = ( _source as DRAROVEL_CSTransformAbstract).FG;
            this.FH = ( _source as DRAROVEL_CSTransformAbstract).FH;
            this.FI = ( _source as DRAROVEL_CSTransformAbstract).FI;
            this.FJ = ( _source as DRAROVEL_CSTransformAbstract).FJ;

            // Ellipsoid references are shared with the source, not duplicated.
            this.oEllipsoid = ( _source as DRAROVEL_CSTransformAbstract).oEllipsoid;
            this.oEllipsoidWGS = ( _source as DRAROVEL_CSTransformAbstract).oEllipsoidWGS;

		}
		#endregion // Assign

        #region Transformations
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
        public DRAROVEL_Point ToWGS( DRAROVEL_Point _ptg )
        {
            // Delegates to the abstract 3D transform, so the subclass determines how the added
            // third coordinate is treated.
            DRAROVEL_Point3D pt = __Global.GisPoint3DFrom2D( _ptg );
            ToWGS3D_Ref( ref pt );
            DRAROVEL_Point result = __Global.GisPoint2DFrom3D( pt );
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
        public DRAROVEL_Point FromWGS( DRAROVEL_Point _ptg )
        {
            // Same 2D wrapper as ToWGS, running the reverse direction.
            DRAROVEL_Point3D pt = __Global.GisPoint3DFrom2D( _ptg );
            FromWGS3D_Ref( ref pt );
            DRAROVEL_Point result = __Global.GisPoint2DFrom3D( pt );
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
        public DRAROVEL_Point3D ToWGS3D( DRAROVEL_Point3D _ptg )
        {
            // Value copy; the caller's point stays unchanged.
            DRAROVEL_Point3D pt = _ptg;
            ToWGS3D_Ref( ref pt );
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
        public DRAROVEL_Point3D FromWGS3D( DRAROVEL_Point3D _ptg )
        {
            // Value copy; the caller's point stays unchanged.
            DRAROVEL_Point3D pt = _ptg;
            FromWGS3D_Ref( ref pt );
            return pt;
        }

        #endregion // Transformations

        #region Properties
        /// <summary>
        /// Method.
        /// </summary>
        public int Method {
            get { return FMethod; }
        }

        /// <summary>
        /// EPSG of transformation's ellipsoid.
        /// </summary>
        public int EllipsoidEPSG
        {
            get { return FEllipsoid; }
        }


        /// <summary>
        /// Number in transformation list.
        /// </summary>
        public int Number
        {
            get { return FNumber; }
        }

        /// <summary>
        /// EPSG of Datum's area.
        /// </summary>
        public int AreaEPSG
        {
            get { return FArea; }
        }

        /// <summary>
        /// A param.
        /// </summary>
        public double A
		{
			get { return FA; }
		}

        /// <summary>
        /// B param.
        /// </summary>
        public double B
        {
            get { return FB; }
        }

        /// <summary>
        /// C param.
        /// </summary>
        public double C
        {
            get { return FC; }
        }

        /// <summary>
        /// D param.
        /// </summary>
        public double D
        {
            get { return FD; }
        }

        /// <summary>
        /// E param.
        /// </summary>
        public double E
        {
            get { return FE; }
        }

        /// <summary>
        /// F param.
        /// </summary>
        public double F
        {
            get { return FF; }
        }

        /// <summary>
        /// G param.
        /// </summary>
        public double G
        {
            get { return FG; }
        }

        /// <summary>
        /// H param.
        /// </summary>
        public double H
        {
            get { return FH; }
        }

        /// <summary>
        /// I param.
        /// </summary>
        public double I
        {
            get { return FI; }
        }

        /// <summary>
        /// J param.
        /// </summary>
        public double J
        {
            get { return FJ; }
        }
        #endregion // Properties
	}
}
