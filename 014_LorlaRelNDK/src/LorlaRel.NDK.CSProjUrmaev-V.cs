/*
 * Purpose : Projection Type - Urmaev V (1928)
*/

using System;
using System.Runtime.InteropServices;
using LorlaRel.RTL;

namespace LorlaRel.NDK
{
	/// <summary>
	/// Projection Type - Urmaev V (1928)
	/// </summary>
	[StructLayout(LayoutKind.Auto, CharSet=CharSet.Auto)]
	public partial class DRAROVEL_CSProjUrmaev_V : DRAROVEL_CSProjAbstract
	{
		/// <summary>
		/// Purpose: Projection Type - Urmaev V (1928)
		/// </summary>
		protected double Q_m;
		/// <summary>
		/// Purpose: Projection Type - Urmaev V (1928)
		/// </summary>
		protected double Q_rmn;
		/// <summary>
		/// Purpose: Projection Type - Urmaev V (1928)
		/// </summary>
		protected double Q_q3;
		/// <summary>
		/// Purpose: Projection Type - Urmaev V (1928)
		/// </summary>
		protected double Q_n;

		#region  //Protected methods - do not use unless you know what you are doing

		/// <summary>
		/// Check validity.
		/// </summary>
		protected internal
			 
			  override 			  void datumChanged()
		{
			// Nothing else is derived here, so Q_m, Q_n, Q_q3 and Q_rmn keep whatever values they
			// already hold.
			base.datumChanged();
		}
		#endregion

		#region  //Public  methods - use as much as you want

		/// <inheritdoc/>
		public override
			 
			  DRAROVEL_CSProjAbstract CreateCopy()
		{
			DRAROVEL_CSProjAbstract w1Result= null ;
			w1Result = new DRAROVEL_CSProjUrmaev_V( this.EPSG, this.WKT );
			return w1Result;
		}

		/// <inheritdoc/>
		public override
			 
			      void Project3D_Ref( ref  DRAROVEL_Point3D _coords
			)
		{
			double l = 0, phi = 0;
			double y, x;
			projectPre( _coords, ref l, ref phi );
			// The latitude is first mapped onto an auxiliary angle through asin(n·sin phi), and
			// the x and y below both use that angle.
			phi = utAasin( Q_n * __Global.Sin( phi ) );
			y = phi;
			x = Q_m * l * __Global.Cos( phi );
			// y is reused to hold the square of the auxiliary angle for the cubic term on the next
			// line.
			y = __Global.Sqr( y );
			// The northing is phi·(1 + q3·phi²)·rmn, a polynomial in the auxiliary angle.
			y = phi * ( 1 + y * Q_q3 ) * Q_rmn;
			projectPost( ref _coords, x, y );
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
			public static DRAROVEL_CSProjUrmaev_V.MetaClass Instance
			{
				get{ return fInstance; }
			}
			internal static readonly DRAROVEL_CSProjUrmaev_V.MetaClass fInstance = new DRAROVEL_CSProjUrmaev_V.MetaClass();
			/// <inheritdoc/>
			public override object  @new(int _epsg,string _wkt)
			{
				return new DRAROVEL_CSProjUrmaev_V(_epsg, _wkt);
			}

			/// <inheritdoc/>
			public override Type ActualType {get{ return typeof( DRAROVEL_CSProjUrmaev_V );}}
		}
		#endregion
	}
}
