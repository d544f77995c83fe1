/*
 * Purpose : Projection Type - Transverse Cylindrical Equal Area (Lambert, 1772)
*/

using System;
using System.Runtime.InteropServices;
using LorlaRel.RTL;

namespace LorlaRel.NDK
{
	/// <summary>
	/// Projection Type - Transverse Cylindrical Equal Area (Lambert, 1772)
	/// </summary>
	[StructLayout(LayoutKind.Auto, CharSet=CharSet.Auto)]
	public class DRAROVEL_CSProjTransverseCylindricalEqualArea : DRAROVEL_CSProjAbstract
	{
		/// <summary>
		/// Purpose: Projection Type - Transverse Cylindrical Equal Area (Lambert, 1772)
		/// </summary>
		protected double Q_rk0;

		#region  //Protected methods - do not use unless you know what you are doing

		/// <summary>
		/// Check validity.
		/// </summary>
		protected internal
			 
			  override 			  void datumChanged()
		{
			base.datumChanged();
			P_k0 = FParameters.ScaleFactor;
			// The reciprocal is stored so that both directions can multiply by it. P_k0 and Q_rk0
			// change only when datumChanged runs, so a new scale factor has no effect before that
			// call.
			Q_rk0 = 1 / P_k0;
			setValidity( FParameters.CentralMeridian, 1.570621793869697, -3.141418120664594, 3.141418120664594,
						 0, 1.570621793869697, -1.570621793869697, 1.570621793869697 );
		}
		#endregion

		#region  //Public  methods - use as much as you want

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="_epsg">
		/// EPSG value.
		/// </param>
		/// <param name="_wkt">
		/// Well known text.
		///</param>
		[System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
		public DRAROVEL_CSProjTransverseCylindricalEqualArea( int _epsg, string _wkt
			)
			: 
			base(
			_epsg, _wkt
			)
		{
			__Global.ConfigRTL();
			FSubtype = DRAROVEL_CSProjType.gisProjectionTypeCylindrical;
			// This projection accepts a scale factor and a latitude of origin on top of the
			// central meridian and the false offsets.
			FParametersSet = DRAROVEL_CSProjParameter.gppCentralMeridian | DRAROVEL_CSProjParameter.gppLatitudeOfOrigin | DRAROVEL_CSProjParameter.gppFalseEasting | DRAROVEL_CSProjParameter.gppFalseNorthing | DRAROVEL_CSProjParameter.gppScaleFactor;
			FIsRevertible = true;
			FIsEllipsoid = false;
			FIsSpheroid = true;
			FDescription = "";
			// Called last, so P_k0, Q_rk0 and the validity range are set before any point is
			// projected.
			datumChanged();
		}

		/// <inheritdoc/>
		public override
			 
			  DRAROVEL_CSProjAbstract CreateCopy()
		{
			DRAROVEL_CSProjAbstract w1Result= null ;
			// Builds the copy from the EPSG code and WKT alone, running the constructor again.
			w1Result = new DRAROVEL_CSProjTransverseCylindricalEqualArea( this.EPSG, this.WKT );
			return w1Result;
		}

		/// <inheritdoc/>
		public override
			 
			      void Project3D_Ref( ref  DRAROVEL_Point3D _coords
			)
		{
			double l = 0, phi = 0, t ;
			projectPre( _coords, ref l, ref phi );
			// Easting is cos(phi) * sin(l) / k0. Northing is k0 times atan2(tan phi, cos l)
			// measured from P_phi0, so on the central meridian phi = P_phi0 maps to y = 0.
			// Example: k0 = 1, P_phi0 = 0, l = 0, phi = 0.5 gives x = 0 and y = 0.5.
			t = Q_rk0 * __Global.Cos( phi ) * __Global.Sin( l );
			phi = P_k0 * ( __Global.ArcTan2( __Global.Tan( phi ), __Global.Cos( l ) ) - P_phi0 );
			projectPost( ref _coords, t, phi );
		}

		/// <inheritdoc/>
		public override
			 
			      void Unproject3D_Ref( ref  DRAROVEL_Point3D _coords
			)
		{
			double t0, lat, lon ;
			double x = 0, y = 0;
			unprojectPre( _coords, ref x, ref y );
			// Removes the forward scaling first. y goes back to the angle plus P_phi0, and x goes
			// back to cos(phi) * sin(l), which lies in [-1, 1] for any projected point, so the
			// square root below stays real.
			y = y * Q_rk0 + P_phi0;
			x *= P_k0;
			t0 = __Global.Sqrt( 1 - x * x );
			// The example continues: x = 0, y = 0.5 gives t0 = 1, lat = asin(sin 0.5) = 0.5 and
			// lon = atan2(0, cos 0.5) = 0, which gives back the input.
			lat = __Global.ArcSin( t0 * __Global.Sin( y ) );
			lon = __Global.ArcTan2( x, t0 * __Global.Cos( y ) );
			unprojectPost( ref _coords, lon, lat );
		}

		/// <inheritdoc/>
		public override DRAROVEL_CSProjAbstract.MetaClass GetMetaClass() { return MetaClass.fInstance; }
		#endregion

		#region MetaClass REGION


		/// <summary>
		///  MetaClass class.
		/// </summary>
		[StructLayout(LayoutKind.Auto, CharSet=CharSet.Auto)]
		public new class MetaClass : DRAROVEL_CSProjAbstract.MetaClass
		{
			/// <summary>
			/// Constructor.
			/// </summary>
			public MetaClass()
			:
				base()
			{
				__Global.ConfigRTL();
}

			/// <summary>
			/// Retrieves Instance.
			/// </summary>
			public static DRAROVEL_CSProjTransverseCylindricalEqualArea.MetaClass Instance
			{
				get{ return fInstance; }
			}
			internal static readonly DRAROVEL_CSProjTransverseCylindricalEqualArea.MetaClass fInstance = new DRAROVEL_CSProjTransverseCylindricalEqualArea.MetaClass();
			/// <inheritdoc/>
			public override object  @new(int _epsg,string _wkt)
			{
				return new DRAROVEL_CSProjTransverseCylindricalEqualArea(_epsg, _wkt);
			}

			/// <inheritdoc/>
			public override Type ActualType {get{ return typeof( DRAROVEL_CSProjTransverseCylindricalEqualArea );}}
		}
		#endregion
	}
}
