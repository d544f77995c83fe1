/*
 * Purpose : Projection Type - Urmaev Flat Polar Sinusoidal
*/

using System;
using System.Runtime.InteropServices;
using LorlaRel.RTL;

namespace LorlaRel.NDK
{
	/// <summary>
	/// Projection Type - Urmaev Flat Polar Sinusoidal
	/// </summary>
	[StructLayout(LayoutKind.Auto, CharSet=CharSet.Auto)]
	public class DRAROVEL_CSProjUrmaevFlatPolarSinusoidal : DRAROVEL_CSProjAbstract
	{
		/// <summary>
		/// Purpose: Projection Type - Urmaev Flat Polar Sinusoidal
		/// </summary>
		protected double Q_C_y;
		/// <summary>
		/// Purpose: Projection Type - Urmaev Flat Polar Sinusoidal
		/// </summary>
		protected double Q_n;

		#region  //Protected methods - do not use unless you know what you are doing

		/// <summary>
		/// Check validity.
		/// </summary>
		protected internal
			 
			  override 			  void datumChanged()
		{
			// The scale factor is reused as the multiplier n on sin(phi), so it must lie in [0,
			// 1]. Outside that range, error 101 is set and the method returns before the base
			// update, so Q_C_y and the validity range keep their earlier values.
			Q_n = FParameters.ScaleFactor;
			if ( ( Q_n < 0 )  || ( Q_n > 1  ) )
			{
				FError =  101 ;
				return;
			}
			// Example: with the constructor default of 0.7, Q_C_y = 1.139753528477 / 0.7 ≈
			// 1.62822.
			Q_C_y = 1.139753528477  / Q_n;

			base.datumChanged();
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
		public DRAROVEL_CSProjUrmaevFlatPolarSinusoidal( int _epsg, string _wkt
			)
			: 
			base(
			_epsg, _wkt
			)
		{
			__Global.ConfigRTL();
			FSubtype = DRAROVEL_CSProjType.gisProjectionTypePseudoCylindrical;
			FParametersSet = DRAROVEL_CSProjParameter.gppCentralMeridian | DRAROVEL_CSProjParameter.gppFalseEasting | DRAROVEL_CSProjParameter.gppFalseNorthing | DRAROVEL_CSProjParameter.gppScaleFactor;
			FIsRevertible = true;
			FIsEllipsoid = false;
			FIsSpheroid = true;
			FDescription = "";
			// A default set before the first datumChanged, so that Q_n starts inside the accepted
			// range.
			FParameters.ScaleFactor = 0.7;
			P_es = 0 ;
			// This is a virtual call, so in a subclass it runs the subclass override, which may
			// replace the 0.7 default before Q_n is read.
			datumChanged();
		}

		/// <inheritdoc/>
		public override
			 
			  DRAROVEL_CSProjAbstract CreateCopy()
		{
			DRAROVEL_CSProjAbstract w1Result= null ;
			// Builds the copy from the EPSG code and WKT alone, running the constructor again.
			w1Result = new DRAROVEL_CSProjUrmaevFlatPolarSinusoidal( this.EPSG, this.WKT );
			return w1Result;
		}

		/// <inheritdoc/>
		public override
			 
			      void Project3D_Ref( ref  DRAROVEL_Point3D _coords
			)
		{
			double l = 0, phi = 0;
			double x, y;
			projectPre( _coords, ref l, ref phi );
			// The latitude is first mapped through asin(n * sin phi). x then shrinks with its
			// cosine, and y scales it by Q_C_y. Example: phi = 0 gives x = 0.8773826753 * l and y
			// = 0.
			phi = utAasin( Q_n * __Global.Sin( phi ) );
			x = 0.8773826753 * l * __Global.Cos( phi );
			y = Q_C_y * phi;
			projectPost( ref _coords, x, y );
		}

		/// <inheritdoc/>
		public override
			 
			      void Unproject3D_Ref( ref  DRAROVEL_Point3D _coords
			)
		{
			double phi, l;
			double x = 0, y = 0;
			unprojectPre( _coords, ref x, ref y );
			// Undoes the forward steps in reverse order: divide out Q_C_y, undo the sine mapping
			// with 1/n, then divide x by the same cosine factor used going forward.
			y /= Q_C_y;
			phi = utAasin( __Global.Sin( y ) / Q_n );
			l = x / ( 0.8773826753 * __Global.Cos( y ) );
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
			public static DRAROVEL_CSProjUrmaevFlatPolarSinusoidal.MetaClass Instance
			{
				get{ return fInstance; }
			}
			internal static readonly DRAROVEL_CSProjUrmaevFlatPolarSinusoidal.MetaClass fInstance = new DRAROVEL_CSProjUrmaevFlatPolarSinusoidal.MetaClass();
			/// <inheritdoc/>
			public override object  @new(int _epsg,string _wkt)
			{
				return new DRAROVEL_CSProjUrmaevFlatPolarSinusoidal(_epsg, _wkt);
			}

			/// <inheritdoc/>
			public override Type ActualType {get{ return typeof( DRAROVEL_CSProjUrmaevFlatPolarSinusoidal );}}
		}
		#endregion
	}
}
