/*
 * Purpose : Projection Type - Nell (1910)
*/

using System;
using System.Runtime.InteropServices;
using LorlaRel.RTL;

namespace LorlaRel.NDK
{
	/// <summary>
	/// Projection Type - Nell (1910)
	/// </summary>
	[StructLayout(LayoutKind.Auto, CharSet=CharSet.Auto)]
	public class DRAROVEL_CSProjNell : DRAROVEL_CSProjAbstract
	{
		#region  //Protected methods - do not use unless you know what you are doing

		/// <summary>
		/// Check validity.
		/// </summary>
		protected internal
			 
			  override 			  void datumChanged()
		{
			// The base update runs before the validity range is set.
			base.datumChanged();
			// Sets the validity range against the central meridian that is current at this point.
			setValidity( FParameters.CentralMeridian, 3.141418120664594, 0, 1.570621793869697 );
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
		public DRAROVEL_CSProjNell( int _epsg, string _wkt
			)
			: 
			base(
			_epsg, _wkt
			)
		{
			__Global.ConfigRTL();
			FSubtype = DRAROVEL_CSProjType.gisProjectionTypePseudoCylindrical;
			// Only the central meridian and the false easting and northing are accepted, so this
			// projection takes no scale factor or latitude of origin.
			FParametersSet = DRAROVEL_CSProjParameter.gppCentralMeridian | DRAROVEL_CSProjParameter.gppFalseEasting | DRAROVEL_CSProjParameter.gppFalseNorthing;
			FIsRevertible = true;
			FIsEllipsoid = false;
			FIsSpheroid = true;
			FDescription = "";
			// Called after all the flags above are set, so the base update and the validity range
			// are worked out for a fully configured object.
			datumChanged();
		}

		/// <inheritdoc/>
		public override
			 
			  DRAROVEL_CSProjAbstract CreateCopy()
		{
			DRAROVEL_CSProjAbstract w1Result= null ;
			// Builds the copy by running the constructor again with only the EPSG code and WKT,
			// rather than copying fields.
			w1Result = new DRAROVEL_CSProjNell( this.EPSG, this.WKT );
			return w1Result;
		}

		/// <inheritdoc/>
		public override
			 
			      void Project3D_Ref( ref  DRAROVEL_Point3D _coords
			)
		{
			double k , V;
			int i;
			double l = 0, phi = 0;
			double x, y;
			projectPre( _coords, ref l, ref phi );
			// k is the target value for a Newton solve of phi + sin(phi) = k. The polynomial two
			// lines down gives the first guess. Example: phi = 0 gives k = 0, the guess stays 0,
			// and the first correction is 0, so the loop stops at once.
			k = 2 * __Global.Sin( phi );
			V = phi * phi;
			phi *= 1.00371 + V * ( -0.0935382 + V * -0.011412 );
			// The counter counts down from 10 to the sentinel -1 that is set inside the if, so at
			// most 11 Newton steps run, and the last estimate is kept.
			i = 10;
			int tcw1;
			tcw1 = 0;
			if ( i >= tcw1)
			{
				tcw1--;
				do{ 
						// Newton correction: (phi + sin phi - k) / (1 + cos phi). The loop stops
						// early once this correction is below 1E-07.
						V = ( phi + __Global.Sin( phi ) - k ) / ( 1 + __Global.Cos( phi ) );
						phi -= V;
						if ( __Global.Abs( V ) < 1E-07 )
						{
							break;
						}
						--i;
					} while( i != tcw1);
			}
			// Example: l = 1, phi = 0 gives x = 0.5 * 1 * 2 = 1 and y = 0.
			x = 0.5 * l * ( 1 + __Global.Cos( phi ) );
			y = phi;
			projectPost( ref _coords, x, y );
		}

		/// <inheritdoc/>
		public override
			 
			      void Unproject3D_Ref( ref  DRAROVEL_Point3D _coords
			)
		{
			double l, phi;
			double x = 0, y = 0;
			unprojectPre( _coords, ref x, ref y );
			// Reverses the forward formulas directly, with no iteration. Example: x = 1, y = 0
			// gives l = 2 / 2 = 1 and phi = asin(0) = 0.
			l = 2 * x / ( 1 + __Global.Cos( y ) );
			phi = utAasin( 0.5 * ( y + __Global.Sin( y ) ) );
			unprojectPost( ref _coords, l, phi );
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
			public static DRAROVEL_CSProjNell.MetaClass Instance
			{
				get{ return fInstance; }
			}
			internal static readonly DRAROVEL_CSProjNell.MetaClass fInstance = new DRAROVEL_CSProjNell.MetaClass();
			/// <inheritdoc/>
			public override object  @new(int _epsg,string _wkt)
			{
				return new DRAROVEL_CSProjNell(_epsg, _wkt);
			}

			/// <inheritdoc/>
			public override Type ActualType {get{ return typeof( DRAROVEL_CSProjNell );}}
		}
		#endregion
	}
}
