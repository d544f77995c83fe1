using System;
using System.Data.Common;
using System.Data.Odbc;
using System.Data.OleDb;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Windows.Forms;

using LorlaRel.RTL;
namespace LorlaRel.NDK
{
#region Projections
	#region DRAROVEL_CSProjKrovakModifiedNorthOriented
[StructLayout(LayoutKind.Auto,CharSet=CharSet.Auto)]
	public class DRAROVEL_CSProjKrovakModifiedNorthOriented : DRAROVEL_CSProjKrovakModified
		{
			protected internal override void datumChanged(
				) {		// throw
				base.datumChanged();
				// Set after the base call so that this setting is not overwritten by the base
				// datum setup. It must be reapplied on every datum change.
				Q_north = true;
			}

			// Constructor.
			//
			// Parameters:
			//   _epsg - EPSG code of a coordinate system to create
			//   _wkt (WKT stand for Well Known Text) is the string representation of the coordinate system.
			public DRAROVEL_CSProjKrovakModifiedNorthOriented(
				int _epsg ,		// EPSG code
				System.String _wkt		// WKT string
			)  : base( _epsg, _wkt) {		// throw
			}

			// Make a fresh copy of itself.
			public override DRAROVEL_CSProjAbstract CreateCopy(
				) {		// throw
				// The copy is rebuilt from EPSG and WKT only, so any state changed after
				// construction is not carried over.
				DRAROVEL_CSProjKrovakModifiedNorthOriented Self = this;
				return new DRAROVEL_CSProjKrovakModifiedNorthOriented( Self.EPSG, Self.WKT );
			}
			

			// Get a current meta class.
			//
			// Returns:
			//   current metaclass.
			public override DRAROVEL_CSProjAbstract.MetaClass GetMetaClass(
				) {		// throw
				return (DRAROVEL_CSProjKrovakModifiedNorthOriented.MetaClass)(DRAROVEL_CSProjKrovakModifiedNorthOriented.MetaClass.Instance);
			}

			#region MetaClass
			[StructLayout(LayoutKind.Auto,CharSet=CharSet.Auto)]
			public new class MetaClass : DRAROVEL_CSProjKrovakModified.MetaClass {
				/// <summary>
				/// One shared instance per projection type is created in the static constructor and
				/// returned by Instance and GetMetaClass.
				/// </summary>
				internal static readonly DRAROVEL_CSProjKrovakModifiedNorthOriented.MetaClass fInstance;

				public MetaClass() :base() {
				}

				static MetaClass(){
					fInstance = new DRAROVEL_CSProjKrovakModifiedNorthOriented.MetaClass();
				}

				public static DRAROVEL_CSProjKrovakModifiedNorthOriented.MetaClass Instance {
					get {
						return fInstance;
					}
				}
				public override System.Type ActualType { get { return typeof(LorlaRel.NDK.DRAROVEL_CSProjKrovakModifiedNorthOriented); } }

				// Make a new instance of the proper type.
				//
				// Parameters:
				//   _epsg - EPSG code of a coordinate system to create
				//   _wkt (WKT stand for Well Known Text) is the string representation of the coordinate system.
				public override System.Object @new(
					int _epsg ,		// EPSG code
					System.String _wkt		// WKT string
				)  {		// throw
					// This is the factory entry used when a coordinate system is created from a
					// reference code or text. The returned type must match ActualType.
					return new DRAROVEL_CSProjKrovakModifiedNorthOriented( _epsg, _wkt );
				}
		}
		#endregion MetaClass

	}
	#endregion DRAROVEL_CSProjKrovakModifiedNorthOriented
	#region DRAROVEL_CSProjBaconGlobular
	[StructLayout(LayoutKind.Auto,CharSet=CharSet.Auto)]
	public class DRAROVEL_CSProjBaconGlobular : DRAROVEL_CSProjAbstract
		{
			private const double PI_HALF     = 1.5707963267948966 ;
			private const double PI_HALF_SQR = 2.4674011002723395 ;

			protected bool Q_bacn				;					// Repurpose for apian and ortel
			protected bool Q_ortl		;

			protected internal override void datumChanged(
				) {		// throw
				base.datumChanged();
			}

			// Constructor.
			//
			// Parameters:
			//   _epsg - EPSG code of a coordinate system to create
			//   _wkt (WKT stand for Well Known Text) is the string representation of the coordinate system.
			public DRAROVEL_CSProjBaconGlobular(
				int _epsg ,		// EPSG code
				System.String _wkt		// WKT string
			)  : base( _epsg, _wkt) {		// throw
				FSubtype = DRAROVEL_CSProjType.gisProjectionTypeMiscellanous;
				FParametersSet = DRAROVEL_CSProjParameter.gppCentralMeridian | DRAROVEL_CSProjParameter.gppLatitudeOfOrigin | DRAROVEL_CSProjParameter.gppFalseEasting | DRAROVEL_CSProjParameter.gppFalseNorthing
					;
				FIsRevertible  = false;
				FIsEllipsoid   = false;
				FIsSpheroid    = true;
				FDescription   = "" ;
				// defaults to BACON
				Q_bacn = true;
				Q_ortl = false;
				// Forced to zero because the formulas assume a sphere, regardless of the datum.
				// datumChanged is then rerun so derived state follows this value.
				P_es   = 0;
				datumChanged();
			}
		
			// Make a fresh copy of itself.
			//
			// Returns:
			//   copy of itself
			public override DRAROVEL_CSProjAbstract CreateCopy(
				) {		// throw
				DRAROVEL_CSProjBaconGlobular Self = this;
				// This always constructs the Bacon class itself, so every subclass must override
				// CreateCopy, or a copy would lose its variant flags.
				return new DRAROVEL_CSProjBaconGlobular( Self.EPSG, Self.WKT );
			}

			public override void Project3D_Ref(
				ref DRAROVEL_Point3D _coords			// position to be projected
			)  {		// throw
				DRAROVEL_CSProjBaconGlobular Self = this;
				double lp_phi=0, lam=0;
				double phi=0, y=0, x=0;

				// Fills lam and lp_phi in radians relative to the projection parameters. The raw
				// input must not be used after this call.
				Self.projectPre( _coords, ref lam, ref lp_phi); // passing by ref parameters as doubles
				if (Q_bacn)
					y = ( PI_HALF * Math.Sin(lp_phi) );
				else
					y = lp_phi ;
				x = Math.Abs(lam);

				// Below this threshold the point is treated as on the central meridian and x is
				// forced to 0; this also keeps the later division PI_HALF_SQR / x away from zero.
				if (x > 1e-7) {
					if (Q_ortl && x > PI_HALF) {
						// Ortelius only, for points more than a quarter turn from the central
						// meridian: an arc offset outward by x - PI_HALF. The 1e-7 inside the root
						// keeps the argument positive when |lp_phi| reaches PI_HALF, where
						// PI_HALF_SQR - lp_phi squared would otherwise be zero or slightly
						// negative from rounding.
						phi = Math.Sqrt( PI_HALF_SQR -  lp_phi * lp_phi + 1e-7) + x - PI_HALF;
					} else {
						// Shared arc for all three variants. With x = PI_HALF and y = 0 this gives
						// phi = 0.5 * (PI_HALF + PI_HALF) = PI_HALF, then PI_HALF - PI_HALF +
						// PI_HALF = PI_HALF, so the outer meridian reaches PI_HALF at the equator.
						phi = 0.5 * (PI_HALF_SQR / x + x);
						phi = x - phi + Math.Sqrt(phi * phi - y * y);
					}
					// The formulas run on |lam|, so the result is mirrored back to the western
					// side here.
					if (lam < 0) 
						phi = - phi;
				} else 
					phi = 0;
				// phi carries the easting here, not a latitude, and y carries the northing.
				Self.projectPost(ref _coords, phi, y);
			}

			// Get a current meta class.
			//
			// Returns:
			//   current metaclass.
			public override DRAROVEL_CSProjAbstract.MetaClass GetMetaClass(
				) {		// throw
				return (DRAROVEL_CSProjBaconGlobular.MetaClass)(DRAROVEL_CSProjBaconGlobular.MetaClass.Instance);
			}

			#region MetaClass
			[StructLayout(LayoutKind.Auto,CharSet=CharSet.Auto)]
			public new class MetaClass : DRAROVEL_CSProjAbstract.MetaClass {
				internal static readonly DRAROVEL_CSProjBaconGlobular.MetaClass fInstance;

				public MetaClass() :base() {
				}

				static MetaClass(){
					fInstance = new DRAROVEL_CSProjBaconGlobular.MetaClass();
				}

				public static DRAROVEL_CSProjBaconGlobular.MetaClass Instance {
					get {
						return fInstance;
					}
				}
				public override System.Type ActualType { get { return typeof(LorlaRel.NDK.DRAROVEL_CSProjBaconGlobular); } }

				// Make a new instance of the proper type.
				//
				// Parameters:
				//   _epsg - EPSG code of a coordinate system to create
				//   _wkt (WKT stand for Well Known Text) is the string representation of the coordinate system.
				public override System.Object @new(
					int _epsg ,		// EPSG code
					System.String _wkt		// WKT string
				)  {		// throw
					return new DRAROVEL_CSProjBaconGlobular( _epsg, _wkt );
				}
		}
		#endregion MetaClass

	}
	#endregion DRAROVEL_CSProjBaconGlobular
	#region DRAROVEL_CSProjApianGlobular_I
	[StructLayout(LayoutKind.Auto,CharSet=CharSet.Auto)]
	public class DRAROVEL_CSProjApianGlobular_I : DRAROVEL_CSProjBaconGlobular
		{
			protected internal override void datumChanged(
				) {		// throw
				base.datumChanged();
			}

			// Constructor.
			//
			// Parameters:
			//   _epsg - EPSG code of a coordinate system to create
			//   _wkt (WKT stand for Well Known Text) is the string representation of the coordinate system.
			public DRAROVEL_CSProjApianGlobular_I(
				int _epsg ,		// EPSG code
				System.String _wkt		// WKT string
			)  : base( _epsg, _wkt) {		// throw
				FSubtype = DRAROVEL_CSProjType.gisProjectionTypeMiscellanous;
				FParametersSet = DRAROVEL_CSProjParameter.gppCentralMeridian | DRAROVEL_CSProjParameter.gppLatitudeOfOrigin | DRAROVEL_CSProjParameter.gppFalseEasting | DRAROVEL_CSProjParameter.gppFalseNorthing
					;
				FIsRevertible  = false;
				FIsEllipsoid   = false;
				FIsSpheroid    = true;
				FDescription   = "" ;
				Q_bacn = false;
				Q_ortl = false;
				P_es   = 0;
				datumChanged();
			}
		
			// Make a fresh copy of itself.
			//
			// Returns:
			//   copy of itself
			public override DRAROVEL_CSProjAbstract CreateCopy(
				) {		// throw
				DRAROVEL_CSProjApianGlobular_I Self = this;
				return new DRAROVEL_CSProjApianGlobular_I( Self.EPSG, Self.WKT );
			}

			// Get a current meta class.
			//
			// Returns:
			//   current metaclass.
			public override DRAROVEL_CSProjAbstract.MetaClass GetMetaClass(
				) {		// throw
				return (DRAROVEL_CSProjApianGlobular_I.MetaClass)(DRAROVEL_CSProjApianGlobular_I.MetaClass.Instance);
			}

			#region MetaClass
			[StructLayout(LayoutKind.Auto,CharSet=CharSet.Auto)]
			public new class MetaClass : DRAROVEL_CSProjBaconGlobular.MetaClass {
				internal static readonly DRAROVEL_CSProjApianGlobular_I.MetaClass fInstance;

				public MetaClass() :base() {
				}

				static MetaClass(){
					fInstance = new DRAROVEL_CSProjApianGlobular_I.MetaClass();
				}

				public static DRAROVEL_CSProjApianGlobular_I.MetaClass Instance {
					get {
						return fInstance;
					}
				}
				public override System.Type ActualType { get { return typeof(LorlaRel.NDK.DRAROVEL_CSProjApianGlobular_I); } }

				// Make a new instance of the proper type.
				//
				// Parameters:
				//   _epsg - EPSG code of a coordinate system to create
				//   _wkt (WKT stand for Well Known Text) is the string representation of the coordinate system.
				public override System.Object @new(
					int _epsg ,		// EPSG code
					System.String _wkt		// WKT string
				)  {		// throw
					return new DRAROVEL_CSProjApianGlobular_I( _epsg, _wkt );
				}
		}
		#endregion MetaClass

	}
	#endregion DRAROVEL_CSProjApianGlobular_I
	#region DRAROVEL_CSProjOrteliusOval
	[StructLayout(LayoutKind.Auto,CharSet=CharSet.Auto)]
	public class DRAROVEL_CSProjOrteliusOval : DRAROVEL_CSProjBaconGlobular
		{
			protected internal override void datumChanged(
				) {		// throw
				base.datumChanged();
			}

			// Constructor.
			//
			// Parameters:
			//   _epsg - EPSG code of a coordinate system to create
			//   _wkt (WKT stand for Well Known Text) is the string representation of the coordinate system.
			public DRAROVEL_CSProjOrteliusOval(
				int _epsg ,		// EPSG code
				System.String _wkt		// WKT string
			)  : base( _epsg, _wkt) {		// throw
				FSubtype = DRAROVEL_CSProjType.gisProjectionTypeMiscellanous;
				FParametersSet = DRAROVEL_CSProjParameter.gppCentralMeridian | DRAROVEL_CSProjParameter.gppLatitudeOfOrigin | DRAROVEL_CSProjParameter.gppFalseEasting | DRAROVEL_CSProjParameter.gppFalseNorthing
					;
				FIsRevertible  = false;
				FIsEllipsoid   = false;
				FIsSpheroid    = true;
				FDescription   = "" ;
				// Ortelius keeps latitude linear and switches to the offset arc beyond a quarter
				// turn of longitude.
				Q_bacn = false;
				Q_ortl = true;
				P_es   = 0;
				datumChanged();
			}
		
			// Make a fresh copy of itself.
			//
			// Returns:
			//   copy of itself
			public override DRAROVEL_CSProjAbstract CreateCopy(
				) {		// throw
				DRAROVEL_CSProjOrteliusOval Self = this;
				return new DRAROVEL_CSProjOrteliusOval( Self.EPSG, Self.WKT );
			}

			// Get a current meta class.
			//
			// Returns:
			//   current metaclass.
			public override DRAROVEL_CSProjAbstract.MetaClass GetMetaClass(
				) {		// throw
				return (DRAROVEL_CSProjOrteliusOval.MetaClass)(DRAROVEL_CSProjOrteliusOval.MetaClass.Instance);
			}

			#region MetaClass
			[StructLayout(LayoutKind.Auto,CharSet=CharSet.Auto)]
			public new class MetaClass : DRAROVEL_CSProjBaconGlobular.MetaClass {
				internal static readonly DRAROVEL_CSProjOrteliusOval.MetaClass fInstance;

				public MetaClass() :base() {
				}

				static MetaClass(){
					fInstance = new DRAROVEL_CSProjOrteliusOval.MetaClass();
				}

				public static DRAROVEL_CSProjOrteliusOval.MetaClass Instance {
					get {
						return fInstance;
					}
				}
				public override System.Type ActualType { get { return typeof(LorlaRel.NDK.DRAROVEL_CSProjOrteliusOval); } }

				// Make a new instance of the proper type.
				//
				// Parameters:
				//   _epsg - EPSG code of a coordinate system to create
				//   _wkt (WKT stand for Well Known Text) is the string representation of the coordinate system.
				public override System.Object @new(
					int _epsg ,		// EPSG code
					System.String _wkt		// WKT string
				)  {		// throw
					return new DRAROVEL_CSProjOrteliusOval( _epsg, _wkt );
				}
		}
		#endregion MetaClass

	}
	#endregion DRAROVEL_CSProjOrteliusOval
	#endregion Projections
}
