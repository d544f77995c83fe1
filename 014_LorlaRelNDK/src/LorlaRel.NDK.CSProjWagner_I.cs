/*
 * Purpose : Projection Type - Wagner I (Kavrayskiy VI) (1929)
*/

using System;
using System.Runtime.InteropServices;
using LorlaRel.RTL;

namespace LorlaRel.NDK
{
	/// <summary>
	/// Projection Type - Wagner I (Kavrayskiy VI) (1929)
	/// </summary>
	[StructLayout(LayoutKind.Auto, CharSet=CharSet.Auto)]
	public class DRAROVEL_CSProjWagner_I : DRAROVEL_CSProjUrmaevFlatPolarSinusoidal
	{
		#region  //Protected methods - do not use unless you know what you are doing

		/// <summary>
		/// Check validity.
		/// </summary>
		protected internal
			 
			  override 			  void datumChanged()
		{
			// The scale factor is forced on every call, before the base reads it as Q_n, so any
			// value supplied is replaced. Example: Q_C_y = 1.139753528477 / 0.8660254037844386 ≈
			// 1.31607.
			FParameters.ScaleFactor = ( 0.8660254037844386 );
			base.datumChanged();
			// Sets the same validity range again once the base update has finished.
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
		public DRAROVEL_CSProjWagner_I( int _epsg, string _wkt
			)
			: 
			base(
			_epsg, _wkt
			)
		{
			__Global.ConfigRTL();
			FSubtype = DRAROVEL_CSProjType.gisProjectionTypePseudoCylindrical;
			// The scale factor is left out of the accepted parameters, because datumChanged fixes
			// it.
			FParametersSet = DRAROVEL_CSProjParameter.gppCentralMeridian | DRAROVEL_CSProjParameter.gppFalseEasting | DRAROVEL_CSProjParameter.gppFalseNorthing;
			FIsRevertible = true;
			FIsEllipsoid = false;
			FIsSpheroid = true;
			FDescription = "";
			P_es = 0 ;
			// The base constructor has already reached this override through its own virtual
			// datumChanged call, which replaced its 0.7 default. This second call repeats the
			// setup now that the flags above are set.
			datumChanged();
		}

		/// <inheritdoc/>
		public override
			 
			  DRAROVEL_CSProjAbstract CreateCopy()
		{
			DRAROVEL_CSProjAbstract w1Result= null ;
			// Builds the copy as this type rather than the base type, so the copy keeps the fixed
			// scale factor.
			w1Result = new DRAROVEL_CSProjWagner_I( this.EPSG, this.WKT );
			return w1Result;
		}

		/// <inheritdoc/>
		public override DRAROVEL_CSProjAbstract.MetaClass GetMetaClass() { return MetaClass.fInstance; }
		#endregion

		#region MetaClass REGION


		/// <summary>
		///  MetaClass class.
		/// </summary>
		[StructLayout(LayoutKind.Auto, CharSet=CharSet.Auto)]
		public new class MetaClass : DRAROVEL_CSProjUrmaevFlatPolarSinusoidal.MetaClass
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
			public static DRAROVEL_CSProjWagner_I.MetaClass Instance
			{
				get{ return fInstance; }
			}
			internal static readonly DRAROVEL_CSProjWagner_I.MetaClass fInstance = new DRAROVEL_CSProjWagner_I.MetaClass();
			/// <inheritdoc/>
			public override object  @new(int _epsg,string _wkt)
			{
				return new DRAROVEL_CSProjWagner_I(_epsg, _wkt);
			}

			/// <inheritdoc/>
			public override Type ActualType {get{ return typeof( DRAROVEL_CSProjWagner_I );}}
		}
		#endregion
	}
}
