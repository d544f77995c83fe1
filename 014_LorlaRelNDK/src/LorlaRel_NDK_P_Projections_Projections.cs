namespace LorlaRel.NDK
{
	using System;
	using LorlaRel.RTL;

	/// <summary>
	///   Bonne projection, north orientation.
	/// </summary>
	/// <remarks>
	///  <para>
	///    For details see: http://en.wikipedia.org/wiki/Bonne_projection
	///  </para>
	///   <para>
	///     EPSG Supported Method Code: 9827  - Bonne.
	///   </para>
	///   <para>
	///     EPSG Supported Method Code: 9828  - Bonne (South Orientated).
	///   </para>
	///   <para>
	///     EPSG Supported Method Code: 9847  - Bonne Pseudoconformal (Sanson-Flamsteed)
	///   </para>
	/// </remarks>
	public class DRAROVEL_CSProjBonne : DRAROVEL_CSProjAbstract
	{
		protected double Q_phi1;
		protected double Q_cphi1;
		protected double Q_am1;
		protected double Q_m1;
		protected double[] Q_en;

		/// <summary>
		/// Factor for orientation.
		/// </summary>
		protected int Q_south;

		protected internal override void datumChanged()
		{
				double _es;

				double t ;
			base.datumChanged();
			Q_phi1 = FParameters.StandardParallel_1 ;
			// This is reset to 1 on every recalculation. DRAROVEL_CSProjBonneSouthOriented sets -1
			// only after this method returns, including after the early error return below.
			Q_south = 1 ;
			// The radius of the standard parallel is built from its cotangent. A standard parallel
			// of zero leaves it undefined, so error 101 is set and no constants are computed.
			if ( Math.Abs( Q_phi1 ) < 1e-10 ) {
			  FError = 101 ;
			  return ;
			}
			// Ellipsoidal mode
			if ( P_es != 0.0 ) {
			  Q_en = utEnfn( P_es ) ;
			  _es = Math.Sin( Q_phi1 )  ;
			  t   = Math.Cos( Q_phi1 )  ;
			  Q_m1 = utMlfn( Q_phi1, _es, t, Q_en ) ;
			  // Q_am1 becomes cos(phi1) / (sqrt(1 - es*sin^2 phi1) * sin(phi1)), the radius of the
			  // standard parallel on the ellipsoid. The variable _es holds sin(phi1) up to this
			  // line, not an eccentricity.
			  _es = t / ( Math.Sqrt( 1.0 - ( P_es *_es * _es ) ) * _es );
			  Q_am1 = _es;
			} else {
			   // Spherical
			   if ( Math.Abs( Q_phi1 ) + 1e-10 >= Math.PI / 2.0 )
				  Q_cphi1 = 0.0 ;
			   else
				  Q_cphi1 = 1.0/Math.Tan( Q_phi1 ) ;
			}

			// The validity extent is centred on the central meridian, and only the northern half
			// in latitude is given.
			setValidity(  FParameters.CentralMeridian,   3.141418120664594 ,
			                  0.0 , 1.570621793869697  ) ;

		}

		/// <summary>
		/// Creates an instance of the projection.
		/// </summary>
		/// <param name="_epsg">
		///   EPSG code for the projection
		/// </param>
		/// <param name="_wkt">
		///   WKT description for the projection
		/// </param>
		public DRAROVEL_CSProjBonne( int _epsg, string _wkt )
		  : base( _epsg, _wkt )
		{
			FSubtype = DRAROVEL_CSProjType.gisProjectionTypeConic ;
			FParametersSet =    DRAROVEL_CSProjParameter.gppCentralMeridian
						      | DRAROVEL_CSProjParameter.gppFalseEasting
						      | DRAROVEL_CSProjParameter.gppFalseNorthing
						      | DRAROVEL_CSProjParameter.gppStandardParallel_1 ;
			FIsRevertible = true ;
			FIsEllipsoid = true ;
			FIsSpheroid = true ;
			FDescription = "" ;

			// The default standard parallel is set before datumChanged runs. A zero value would
			// set error 101.
			FParameters.StandardParallel_1 = LorlaRel.RTL.__Global.DegToRad( 30.0 ) ;
			datumChanged() ;
		}

		/// <inheritdoc/>
		public override DRAROVEL_CSProjAbstract CreateCopy(
	      )
		{
				// The copy is rebuilt from EPSG and WKT only, through the normal constructor.
				DRAROVEL_CSProjBonne t ;
			t = this ;
			return new DRAROVEL_CSProjBonne( t.EPSG, t.WKT ) ;
		}

		/// <inheritdoc/>
		public override void Project3D_Ref( ref DRAROVEL_Point3D _coords )
		{
				DRAROVEL_CSProjBonne t ;

				double lam, phi, x, y ;

				double rh;
				double E;
				double c;
				double s;
			t = this ;
			lam = 0.0 ;
			phi = 0.0 ;
			x = 0.0 ;
			y = 0.0 ;
			s = 0.0 ;
			c = 0.0 ;
			t.projectPre( _coords, ref lam, ref phi )  ;
			// Ellipsoidal mode
			if( P_es != 0.0 ) {
			   LorlaRel.RTL.__Global.SinCos( phi, ref s, ref c ) ;
			  // The radius is the apex distance Q_am1 plus the meridian length difference from the
			  // standard parallel to phi.
			  rh = Q_am1 + Q_m1 - t.utMlfn( phi, s, c, Q_en ) ;
			  E = c * lam/( rh * Math.Sqrt( 1.0 - ( P_es * s * s ) ) );
			  x = Q_south * (rh * Math.Sin(E)) ;
			  y = Q_south * ( Q_am1 - rh * Math.Cos(E) )         ;
			} else { // Spherical
			   rh = Q_cphi1 + Q_phi1 - phi ;

			   // When rh is near zero the point lies at the apex. The angle E would divide by
			   // zero, so the point maps to the origin instead.
			   if( Math.Abs( rh ) > 1e-10 ) {
				  E = lam*Math.Cos(phi)/rh;
				  x = Q_south * ( rh * Math.Sin(E) );
				  y = Q_south * ( Q_cphi1 - rh * Math.Cos(E) );
			   } else {
				  x = 0.0;
				  y = 0.0 ;
			   }
			}
			t.projectPost( ref _coords, x ,  y ) ;
		}


		/// <inheritdoc/>
		public override void Unproject3D_Ref( ref DRAROVEL_Point3D _coords )
		{
				DRAROVEL_CSProjBonne t ;

				double x, y ;

				double rh;
				double tmp;
				double Az;
				double c;

			t = this ;
			x = 0.0 ;
			y = 0.0 ;

			// The forward pass multiplies x and y by Q_south, so for the south-oriented form the
			// input is first mirrored through the false origin (P_x0, P_y0). This keeps
			// unprojectPre seeing north-oriented coordinates.
			if ( Q_south < 0 ) {
			   _coords.X = -_coords.X + 2*P_x0 ;
			   _coords.Y = -_coords.Y + 2*P_y0 ;
			}

			t.unprojectPre( _coords, ref x, ref y )  ;
			// Ellipsoidal mode
			if( P_es != 0.0 ) {
			  y = Q_am1 - y ;
			  rh = LorlaRel.RTL.__Global.Hypot( x, y ) ;
			  // The latitude is recovered from the meridian distance of the point: the apex offset
			  // plus Q_m1 minus its radius.
			  tmp = t.utInv_mlfn( Q_am1 + Q_m1 - rh, P_es, Q_en );
			  c = Math.Abs( tmp );
			  // A latitude beyond a pole means the point lies outside the projection. This case
			  // sets error 100 and returns (0,0). Exactly at the pole the azimuth is taken as 0.
			  if( c < Math.PI/2.0) {
				 c  = Math.Sin(tmp);
				 Az = rh*LorlaRel.RTL.__Global.ArcTan2(x,y)*Math.Sqrt(1.0 - P_es*c*c)/Math.Cos(tmp);
			  } else if( Math.Abs(c - Math.PI/2.0) <= 1e-10 )
				 Az = 0.0;
			  else {
				  FError = 100 ;
				t.unprojectPost( ref _coords , 0.0 ,  0.0 ) ;
				return ;
			  }
			} else { // Spherical
			   y = Q_cphi1 - y;
			   rh = LorlaRel.RTL.__Global.Hypot( x, y );
			   tmp = Q_cphi1 + Q_phi1 - rh;
			   // This is the same range check as the ellipsoidal branch: latitudes past a pole set
			   // error 100 and return (0,0).
			   if( Math.Abs( tmp ) > Math.PI/2.0 ) {
					  FError = 100 ;
				t.unprojectPost( ref _coords , 0.0 ,  0.0 ) ;
				return ;
			   }
			   if( Math.Abs( Math.Abs( tmp ) - Math.PI/2.0 ) <= 1e-10)  {
				  Az = 0.0 ;
			   } else {
				  Az   = rh * LorlaRel.RTL.__Global.ArcTan2( x, y )/Math.Cos(tmp) ;
			   }
			}
			// The local Az holds longitude and tmp holds latitude.
			t.unprojectPost( ref _coords, Az, tmp ) ;
		}

		/// <inheritdoc/>
		public override DRAROVEL_CSProjAbstract.MetaClass GetMetaClass(
		)
		{
			return DRAROVEL_CSProjBonne.MetaClass.Instance ;
		}
		#region MetaClass
			/// <summary>
			/// Caching structure.
			/// </summary>
			public class MetaClass : DRAROVEL_CSProjAbstract.MetaClass
			{
				/// <summary>
				/// Instance cache.
				/// </summary>
				new internal static readonly DRAROVEL_CSProjBonne.MetaClass fInstance = new DRAROVEL_CSProjBonne.MetaClass() ;

				/// <summary>
				/// Create an instance.
				/// </summary>
				public MetaClass()
				: base()
				{
				}

				/// <summary>
				/// Instance cache.
				/// </summary>
				public new static DRAROVEL_CSProjBonne.MetaClass Instance
				{
					get
					{
						return fInstance ;
					}
				}

				/// <inheritdoc/>
				public override System.Type ActualType
				{
					get { return typeof( DRAROVEL_CSProjBonne ) ;}
				}

				/// <inheritdoc/>
				public override object @new( int _epsg, string _wkt)
				{
					return new DRAROVEL_CSProjBonne( _epsg, _wkt ) ;
				}
			}
		#endregion
	}

	/// <summary>
	///   Bonne projection, south orientation.
	/// </summary>
	/// <remarks>
	///   <para>
	///     For details see: http://en.wikipedia.org/wiki/Bonne_projection
	///   </para>
	///   <para>
	///     EPSG Supported Method Code: 9828  - Bonne (South Orientated).
	///   </para>
	/// </remarks>
	public class DRAROVEL_CSProjBonneSouthOriented : DRAROVEL_CSProjBonne
	{
		protected internal override void datumChanged()
		{
			base.datumChanged();
			// This must run after base.datumChanged, which resets Q_south to 1. The -1 flips both
			// projected axes, and Unproject3D_Ref mirrors input to match.
			Q_south = -1 ;
		}

		/// <inheritdoc/>
		public override DRAROVEL_CSProjAbstract CreateCopy(
		)
		{
				DRAROVEL_CSProjBonneSouthOriented t ;
			t = this ;
			return new DRAROVEL_CSProjBonneSouthOriented( t.EPSG, t.WKT ) ;
		}

		/// <inheritdoc/>
		public override DRAROVEL_CSProjAbstract.MetaClass GetMetaClass(
		)
		{
			return DRAROVEL_CSProjBonneSouthOriented.MetaClass.Instance ;
		}

		/// <summary>
		/// Creates an instance of the projection.
		/// </summary>
		/// <param name="_epsg">
		///   EPSG code for the projection
		/// </param>
		/// <param name="_wkt">
		///   WKT description for the projection
		/// </param>
		public DRAROVEL_CSProjBonneSouthOriented( int _epsg, string _wkt )
		  : base( _epsg, _wkt )
		{
		}

		#region MetaClass
			/// <summary>
			/// Caching structure.
			/// </summary>
			new public class MetaClass : DRAROVEL_CSProjBonne.MetaClass
			{
				/// <summary>
				/// Instance cache.
				/// </summary>
				new internal static readonly DRAROVEL_CSProjBonneSouthOriented.MetaClass fInstance = new DRAROVEL_CSProjBonneSouthOriented.MetaClass() ;

				/// <summary>
				/// Create an instance.
				/// </summary>
				public MetaClass()
				: base()
				{
				}

				/// <summary>
				/// Instance cache.
				/// </summary>
				public new static DRAROVEL_CSProjBonneSouthOriented.MetaClass Instance
				{
					get
					{
						return fInstance ;
					}
				}

				/// <inheritdoc/>
				public override System.Type ActualType
				{
					get { return typeof( DRAROVEL_CSProjBonneSouthOriented ) ;}
				}

				/// <inheritdoc/>
				public override object @new( int _epsg, string _wkt)
				{
					return new DRAROVEL_CSProjBonneSouthOriented( _epsg, _wkt ) ;
				}
			}
		#endregion
	}

	/// <summary>
	///   Werner projection.
	/// </summary>
	/// <remarks>
	///   <para>
	///     EPSG Supported Method Code: 9824  - Werner.
	///   </para>
	/// </remarks>
	public class DRAROVEL_CSProjWerner : DRAROVEL_CSProjBonne
	{
		protected internal override void datumChanged()
		{
				DRAROVEL_CSProjWerner t ;
			t = this ;
			base.datumChanged();
			t.setValidity(  FParameters.CentralMeridian,   3.141418120664594 ,
			                  0.0 , 1.570621793869697  ) ;

		}

		/// <summary>
		/// Creates an instance of the projection.
		/// </summary>
		/// <param name="_epsg">
		///   EPSG code for the projection
		/// </param>
		/// <param name="_wkt">
		///   WKT description for the projection
		/// </param>
		public DRAROVEL_CSProjWerner( int _epsg, string _wkt )
		  : base( _epsg, _wkt )
		{
			FSubtype = DRAROVEL_CSProjType.gisProjectionTypeConic ;
			FParametersSet =    DRAROVEL_CSProjParameter.gppCentralMeridian
						      | DRAROVEL_CSProjParameter.gppFalseEasting
						      | DRAROVEL_CSProjParameter.gppFalseNorthing
						                         ;
			FIsRevertible = true ;
			FIsEllipsoid = true ;
			FIsSpheroid = true ;
			FDescription = "" ;

			// The standard parallel is fixed at the pole. It is not in FParametersSet, so it
			// cannot be changed. In spherical mode this gives Q_cphi1 = 0 and rh = pi/2 - phi.
			FParameters.StandardParallel_1 = Math.PI/2.0 ; // 90.0/180 * Math.PI
			datumChanged() ;
		}

		/// <inheritdoc/>
		public override DRAROVEL_CSProjAbstract CreateCopy(
	      )
		{
				DRAROVEL_CSProjWerner t ;
			t = this ;
			return new DRAROVEL_CSProjWerner( t.EPSG, t.WKT ) ;
		}

		/// <inheritdoc/>
		public override DRAROVEL_CSProjAbstract.MetaClass GetMetaClass(
		)
		{
			return DRAROVEL_CSProjWerner.MetaClass.Instance ;
		}

		#region MetaClass
			/// <summary>
			/// Caching structure.
			/// </summary>
			new public class MetaClass : DRAROVEL_CSProjBonne.MetaClass
			{
				/// <summary>
				/// Instance cache.
				/// </summary>
				new internal static readonly DRAROVEL_CSProjWerner.MetaClass fInstance = new DRAROVEL_CSProjWerner.MetaClass() ;

				/// <summary>
				/// Create an instance.
				/// </summary>
				public MetaClass()
				: base()
				{
				}

				/// <summary>
				/// Instance cache.
				/// </summary>
				public new static DRAROVEL_CSProjWerner.MetaClass Instance
				{
					get
					{
						return fInstance ;
					}
				}

				/// <inheritdoc/>
				public override System.Type ActualType
				{
					get { return typeof( DRAROVEL_CSProjWerner ) ;}
				}

				/// <inheritdoc/>
				public override object @new( int _epsg, string _wkt)
				{
					return new DRAROVEL_CSProjWerner( _epsg, _wkt ) ;
				}
			}
		#endregion
	}

	/// <summary>
	///   Cassini and Cassini-Soldner projection.
	/// </summary>
	/// <remarks>
	///   <para>
	///     For details see:
	///     http://en.wikipedia.org/wiki/Cassini_Projection
	///   </para>
	///   <para>
	///     EPSG Supported Method Code: 9806  - Cassini-Soldner.
	///   </para>
	/// </remarks>
	public class DRAROVEL_CSProjCassini : DRAROVEL_CSProjAbstract
	{
		protected double Q_m0;
		protected double Q_n;
		protected double Q_t;
		protected double Q_a1;
		protected double Q_c;
		protected double Q_r;
		protected double Q_dd;
		protected double Q_d2;
		protected double Q_a2;
		protected double Q_tn;
		protected double[] Q_en;

		protected internal override void datumChanged()
		{
			base.datumChanged();
			if( P_es != 0.0 ) {
			  Q_en = utEnfn( P_es ) ;
			  // Q_m0 is the meridian distance of the latitude of origin. It is only needed in
			  // ellipsoidal mode, and Q_en stays null for a sphere.
			  Q_m0 = utMlfn( P_phi0, Math.Sin( P_phi0 ), Math.Cos( P_phi0 ), Q_en ) ;
			}
			setValidity(  FParameters.CentralMeridian,   1.3960888686702642   ,

			                  0.0 , 1.570621793869697  ) ;
		}


		/// <summary>
		/// Creates an instance of the projection.
		/// </summary>
		/// <param name="_epsg">
		///   EPSG code for the projection
		/// </param>
		/// <param name="_wkt">
		///   WKT description for the projection
		/// </param>
		public DRAROVEL_CSProjCassini( int _epsg, string _wkt )
		  : base( _epsg, _wkt )
		{
			FSubtype = DRAROVEL_CSProjType.gisProjectionTypeCylindrical ;
			FParametersSet =    DRAROVEL_CSProjParameter.gppCentralMeridian
						      | DRAROVEL_CSProjParameter.gppLatitudeOfOrigin
						      | DRAROVEL_CSProjParameter.gppFalseEasting
						      | DRAROVEL_CSProjParameter.gppFalseNorthing ;
			FIsRevertible = true ;
			FIsEllipsoid = true ;
			FIsSpheroid = true ;
			FDescription = "" ;
			datumChanged() ;
		}

		/// <inheritdoc/>
		public override DRAROVEL_CSProjAbstract CreateCopy(
		)
		{
				DRAROVEL_CSProjCassini t ;
			t = this ;
			return new DRAROVEL_CSProjCassini( t.EPSG, t.WKT ) ;
		}

		/// <inheritdoc/>
		public override void Project3D_Ref( ref DRAROVEL_Point3D _coords )
		{
				DRAROVEL_CSProjCassini t ;

				double lam  , phi     , x       , y ;

				double tmp;
				double @as;
			t = this ;
			lam = 0.0 ;
			phi = 0.0 ;
			x = 0.0 ;
			y = 0.0 ;
			t.projectPre( _coords, ref lam, ref phi )  ;
			// Ellipsoidal mode
			if( P_es != 0.0 ) {
			  // Q_n holds sin(phi) here. Line 551 later turns it into 1/sqrt(1 - es*sin^2 phi).
			  // The order of these lines matters.
			  Q_n = Math.Sin(phi)  ;
			  Q_c = Math.Cos(phi) ;

			  tmp = t.utMlfn( phi, Q_n, Q_c , Q_en ) ;
			  Q_n  = 1.0 / Math.Sqrt( 1.0 - P_es *Q_n *Q_n ) ;
			  Q_tn    = Math.Tan(phi) ;
			  Q_t    = Q_tn*Q_tn ;
			  Q_a1   = lam * Q_c ;
			  // Q_c becomes es*cos^2(phi)/(1 - es), the second-eccentricity term of the series.
			  Q_c   *= P_es * Q_c/(1 - P_es) ;
			  Q_a2   = Q_a1 * Q_a1 ;
			  // The series coefficients are 1/6 and 1/120, written as decimals.
			  x = Q_n * Q_a1 * (1 - Q_a2 * Q_t *(    0.16666666666666666 -(8-Q_t+8* Q_c)*Q_a2*0.0083333333333333332)) ;

			  // The coefficients are 1/2 and 1/24. Q_m0 shifts y so the latitude of origin maps to
			  // 0.
			  y = tmp - ( Q_m0 - Q_n * Q_tn * Q_a2 * (0.5 +(5 - Q_t +6* Q_c )*Q_a2*0.041666666666666664) ) ;
			} else { // Spheral mode
			   @as = Math.Cos(phi) ;
			   // This is the spherical Cassini form: x = asin(cos phi * sin lam), which is the
			   // transverse analogue of latitude.
			   x = Math.Asin(@as*Math.Sin(lam)) ;
			   y = Math.Atan2(Math.Tan(phi), Math.Cos(lam)) - P_phi0 ;
			}
			t.projectPost( ref _coords, x ,  y ) ;
		}

		/// <inheritdoc/>
		public override void Unproject3D_Ref( ref DRAROVEL_Point3D _coords )
		{
				DRAROVEL_CSProjCassini t ;

				double phi, lam   , x       , y ;

				double s;
				double p;
				double @as;
			t = this ;
			lam = 0.0 ;
			phi = 0.0 ;
			x = 0.0 ;
			y = 0.0 ;
			t.unprojectPre( _coords, ref x, ref y ) ;
			// Ellipsoidal mode
			if( P_es != 0.0 ) {
			  // The footpoint latitude is taken from the meridian distance measured from the
			  // origin. The series terms then correct it.
			  phi    = t.utInv_mlfn( Q_m0 + y, P_es, Q_en );
			  Q_tn    = Math.Tan(phi) ;
			  Q_t    = Q_tn*Q_tn ;
			  Q_n    = Math.Sin(phi) ;
			  // Q_r is first 1/(1 - es*sin^2 phi). After line 592 it equals (1 - es)/(1 - es*sin^2
			  // phi)^1.5, the meridian radius factor. Q_n then holds the prime vertical factor.
			  Q_r    = 1.0 / ( 1.0 - P_es * Q_n * Q_n ) ;
			  Q_n    = Math.Sqrt( Q_r ) ;
			  Q_r   *= ( 1.0 - P_es ) * Q_n ;
			  Q_dd   = x / Q_n ;
			  Q_d2   = Q_dd * Q_dd ;
			  // The coefficients are 1/3 and 1/15. Division by cos(phi) grows without bound as the
			  // footpoint nears a pole.
			  lam      = Q_dd * (1 - Q_t * Q_d2 *(0.3333333333333333 - ( 1 + 3* Q_t)* Q_d2* 0.066666666666666666))/Math.Cos(phi) ;
			  phi     -= Q_n * Q_tn / Q_r * Q_d2 *(0.5 - (1 + 3*Q_t ) * Q_d2 * 0.041666666666666664) ;
			} else {  // Spheral mode
			   // Q_dd is reused here to hold the latitude on the transverse sphere, y plus the
			   // latitude of origin.
			   Q_dd   = y + P_phi0 ;
			   s       = Math.Cos(Q_dd) ;
			   @as     = Math.Sin(Q_dd) ;
			   p      = Math.Cos(x) ;
			   phi     = Math.Asin(@as*p) ;
			   lam     = Math.Atan2(Math.Tan(x), s) ;
			}
			t.unprojectPost( ref _coords, lam, phi ) ;
		}

		/// <inheritdoc/>
		public override DRAROVEL_CSProjAbstract.MetaClass GetMetaClass(
		)
		{
			return DRAROVEL_CSProjCassini.MetaClass.Instance ;
		}

		#region MetaClass
			/// <summary>
			/// Caching structure.
			/// </summary>
			public class MetaClass : DRAROVEL_CSProjAbstract.MetaClass
			{
				/// <summary>
				/// Instance cache.
				/// </summary>
				new internal static readonly DRAROVEL_CSProjCassini.MetaClass fInstance = new DRAROVEL_CSProjCassini.MetaClass() ;

				/// <summary>
				/// Create an instance.
				/// </summary>
				public MetaClass()
				: base()
				{
				}

				/// <summary>
				/// Instance cache.
				/// </summary>
				public new static DRAROVEL_CSProjCassini.MetaClass Instance
				{
					get
					{
						return fInstance ;
					}
				}

				/// <inheritdoc/>
				public override System.Type ActualType
				{
					get { return typeof( DRAROVEL_CSProjCassini ) ;}
				}

				/// <inheritdoc/>
				public override object @new( int _epsg, string _wkt)
				{
					return new DRAROVEL_CSProjCassini( _epsg, _wkt ) ;
				}
			}
		#endregion
	}

	/// <summary>
	///    Central Cylindrical projection.
	/// </summary>
	/// <remarks>
	///   <para>
	///     For details see: http://en.wikipedia.org/wiki/Mercator_projection#Central_cylindrical_projection
	///   </para>
	///   <para>
	///     EPSG Supported Method Code: 9835  - Central_Cylindrical.
	///   </para>
	/// </remarks>
	public class DRAROVEL_CSProjCentralCylindrical : DRAROVEL_CSProjAbstract
	{

		protected internal override void datumChanged()
		{
				DRAROVEL_CSProjCentralCylindrical t ;
			t = this ;
			base.datumChanged();
			t.setValidity(  FParameters.CentralMeridian,   3.141418120664594 ,
			                  0.0 , 1.3960888686702642 ) ;
		}

		/// <summary>
		/// Creates an instance of the projection.
		/// </summary>
		/// <param name="_epsg">
		///   EPSG code for the projection
		/// </param>
		/// <param name="_wkt">
		///   WKT description for the projection
		/// </param>
		public DRAROVEL_CSProjCentralCylindrical( int _epsg, string _wkt )
		  : base( _epsg, _wkt )
		{
			FSubtype = DRAROVEL_CSProjType.gisProjectionTypeCylindrical ;
			FParametersSet =    DRAROVEL_CSProjParameter.gppCentralMeridian
						      | DRAROVEL_CSProjParameter.gppFalseEasting
						      | DRAROVEL_CSProjParameter.gppFalseNorthing ;
			FIsRevertible = true ;
			// Only a spherical model is supported. P_es is never consulted.
			FIsEllipsoid = false ;
			FIsSpheroid = true ;
			FDescription = "" ;
			datumChanged() ;
		}

		/// <inheritdoc/>
		public override DRAROVEL_CSProjAbstract CreateCopy(
		)
		{
				DRAROVEL_CSProjCentralCylindrical t ;
			t = this ;
			return new DRAROVEL_CSProjCentralCylindrical( t.EPSG, t.WKT ) ;
		}

		/// <inheritdoc/>
		public override void Project3D_Ref( ref DRAROVEL_Point3D _coords )
		{
				DRAROVEL_CSProjCentralCylindrical t ;

				double lam, phi, x, y ;
			t = this ;
			lam = 0.0 ;
			phi = 0.0 ;
			x = 0.0 ;
			y = 0.0 ;
			t.projectPre( _coords, ref lam, ref phi )  ;
			// y = tan(phi) grows without bound near a pole. Points within this margin of either
			// pole set error 100 and return (0,0).
			if ( Math.Abs( Math.Abs(phi) - Math.PI/2.0 ) < 0.17453292519943295 ) {
				  FError = 100 ;
			  t.projectPost( ref _coords, 0.0 , 0.0 ) ;
			  return  ;
			}
			x = lam;
			y = Math.Tan(phi);
			t.projectPost( ref _coords, x ,  y ) ;
		}

		/// <inheritdoc/>
		public override void Unproject3D_Ref( ref DRAROVEL_Point3D _coords )
		{
				DRAROVEL_CSProjCentralCylindrical t ;

				double lam  , phi     , x       , y ;
			t = this ;
			lam = 0.0 ;
			phi = 0.0 ;
			x = 0.0 ;
			y = 0.0 ;
			t.unprojectPre( _coords, ref x, ref y ) ;
			// Atan maps any y into the open range (-pi/2, pi/2), so no range check is needed on
			// the way back.
			phi = Math.Atan(y);
			lam = x;
			t.unprojectPost( ref _coords, lam, phi ) ;
		}

		/// <inheritdoc/>
		public override DRAROVEL_CSProjAbstract.MetaClass GetMetaClass(
		)
		{
			return DRAROVEL_CSProjCentralCylindrical.MetaClass.Instance ;
		}

		#region MetaClass
			/// <summary>
			/// Caching structure.
			/// </summary>
			public class MetaClass : DRAROVEL_CSProjAbstract.MetaClass
			{
				/// <summary>
				/// Instance cache.
				/// </summary>
				new internal static readonly DRAROVEL_CSProjCentralCylindrical.MetaClass fInstance = new DRAROVEL_CSProjCentralCylindrical.MetaClass() ;

				/// <summary>
				/// Create an instance.
				/// </summary>
				public MetaClass()
				: base()
				{
				}

				/// <summary>
				/// Instance cache.
				/// </summary>
				public new static DRAROVEL_CSProjCentralCylindrical.MetaClass Instance
				{
					get
					{
						return fInstance ;
					}
				}

				/// <inheritdoc/>
				public override System.Type ActualType
				{
					get { return typeof( DRAROVEL_CSProjCentralCylindrical ) ;}
				}

				/// <inheritdoc/>
				public override object @new( int _epsg, string _wkt)
				{
					return new DRAROVEL_CSProjCentralCylindrical( _epsg, _wkt ) ;
				}
			}
		#endregion
	}
}
