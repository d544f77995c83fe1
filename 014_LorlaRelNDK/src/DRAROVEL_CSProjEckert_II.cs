/*
 * Implements the Eckert II pseudocylindrical projection on a sphere, with a forward formula and an
 * inverse that checks its range. Both methods work on |latitude| and restore the sign at the end,
 * so the northern and southern halves share one formula. Results pass through the base class's pre
 * and post steps for the input and output points. An inverse that falls outside the valid range
 * sets FError and outputs the origin instead of a coordinate. The nested MetaClass singleton gives
 * the concrete type and a factory taking an EPSG number and WKT.
 */
using System;
using System.Runtime.InteropServices;
using LorlaRel.NDK;

namespace LorlaRel.NDK
{
    /// <summary>
    /// Eckert II pseudocylindrical projection.
    /// </summary>
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    public class DRAROVEL_CSProjEckert_II : DRAROVEL_CSProjAbstract
	{

        #region Protected

        /// <inheritdoc />
        protected override internal void datumChanged()
        {
            // The base setup runs before the validity area is set, so any state it resets is in
            // place first.
            base.datumChanged() ;

            // set proj class validity area
            setValidity( FParameters.CentralMeridian ,
                         Math.PI - 9.125e-06  ,
                         0                   ,
                         Math.PI/2 - 9.125e-06
                        ) ;
        }
        #endregion

        #region Constructors
            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="_epsg">
            ///   EPSG projection number;
            ///   use 0 with _wkt or for self-projection
            /// </param>
            /// <param name="_wkt">
            ///   WKT representation of coordinate system; may be empty
            /// </param>
            public DRAROVEL_CSProjEckert_II( Int32  _epsg ,
                                         String _wkt
                                       ):base( _epsg ,
                                               _wkt
                                              )
            {
                FSubtype             = DRAROVEL_CSProjType.gisProjectionTypePseudoCylindrical;
                // Only the central meridian and the false offsets are settable; every other value
                // in the formulas is a fixed constant.
                FParametersSet       = DRAROVEL_CSProjParameter.gppCentralMeridian |
                                       DRAROVEL_CSProjParameter.gppFalseEasting    |
                                       DRAROVEL_CSProjParameter.gppFalseNorthing
                                      ;
                FIsRevertible       = true;
                // Only spherical input is supported; no ellipsoid terms are computed anywhere in
                // this class.
                FIsEllipsoid        = false ;
                FIsSpheroid         = true ;
                FDescription        = @"" ;

                // Applies the validity area for the current central meridian once the fields above
                // are set.
                datumChanged() ;
            }
        #endregion Constructors

        #region Public

            /// <inheritdoc />
            public override DRAROVEL_CSProjAbstract CreateCopy()
            {
                // The copy is rebuilt from EPSG and WKT alone, so it starts from constructor
                // defaults.
                return new DRAROVEL_CSProjEckert_II( EPSG, WKT );
            }

            /// <inheritdoc />
            public override void Project3D_Ref( ref DRAROVEL_Point3D _coords   )
            {
                double _lam = 0 ;
                double _phi = 0 ;
                double x, y ;

                projectPre( _coords, ref  _lam, ref  _phi ) ;

                // aux runs from 2 at the equator (sin 0 = 0) down to 1 at either pole (sin = 1).
                // It scales both the width and the height below.
                double aux = Math.Sqrt(4 - 3 * Math.Sin(Math.Abs( _phi )));
                x = 0.46065886596178063902 * _lam * aux;
                // The height is computed for the northern half only. For example, phi = π/2 gives
                // aux = 1, so y = 1.4472; phi = 0 gives aux = 2, so y = 0.
                y = 1.4472025091165352337 * (2 - aux);
                // The sign taken from the original latitude mirrors the result into the southern
                // half.
                if ( _phi < 0 )
                    y = -y ;

                projectPost( ref _coords, x, y ) ;
            }

            /// <inheritdoc />
            public override void Unproject3D_Ref( ref DRAROVEL_Point3D _coords   )
            {
                Double lam = 0, phi = 0;
                Double xx = 0, yy = 0 ;

                unprojectPre( _coords, ref  xx, ref  yy ) ;

                // This recovers aux from |yy| by inverting the height formula. For example, yy =
                // ±1.4472 gives aux = 1.
                double aux = 2 - Math.Abs( yy ) / 1.4472025091165352337;
                // Longitude must be taken here, before aux is overwritten on the next line,
                // because it needs the width factor and not the sine.
                lam  = xx / (0.46065886596178063902 * aux);

                // aux now holds sin|phi|, solved from aux² = 4 - 3·sin|phi|. For example, aux = 1
                // gives (4 - 1) / 3 = 1.
                aux  = (4 - aux * aux) * 0.3333333333333333333333;
                // Values at or beyond 1 cannot go to Asin. Those within 1e-7 of 1 are treated as
                // the pole, and larger ones are rejected.
                if ( Math.Abs( aux ) >= 1 )
                {
                    if ( Math.Abs( aux ) - 1e-7 > 1 )
                    {
                        // The point is outside the projected area: FError is set to 100 and the
                        // origin is handed to unprojectPost in place of a result.
                        FError = 100;
                        unprojectPost( ref _coords, 0, 0 );
                        return ;
                    }
                    else
                    {
                        // A sine that is exactly or almost ±1 is set to ±π/2, which avoids Asin
                        // returning NaN from rounding just above 1.
                        if ( aux < 0 )
                            phi = -Math.PI / 2;
                        else
                            phi = Math.PI / 2;
                    }
                }
                else
                    phi = Math.Asin( aux );
                // The latitude was solved from |yy|, so the sign of yy gives back the hemisphere.
                if ( yy < 0 )
                    phi = -phi ;

                unprojectPost( ref _coords, lam, phi );
            }

            /// <inheritdoc />
            public override DRAROVEL_CSProjAbstract.MetaClass GetMetaClass()
            {
                // Returns the shared singleton typed as the base meta class.
                return (DRAROVEL_CSProjAbstract.MetaClass)(DRAROVEL_CSProjEckert_II.MetaClass.Instance);
            }

            #endregion Public
        #region Nested Classes

        /// <summary>
        /// <see cref="DRAROVEL_CSProjAbstract"/>
        /// </summary>
        [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        public new class MetaClass : DRAROVEL_CSProjAbstract.MetaClass
        {
            #region Public

                /// <summary>
                /// <see cref="DRAROVEL_CSProjAbstract"/>
                /// </summary>
                internal  static readonly DRAROVEL_CSProjEckert_II.MetaClass fInstance =   new DRAROVEL_CSProjEckert_II.MetaClass() ;

                /// <summary>
                /// <see cref="DRAROVEL_CSProjAbstract"/>
                /// </summary>
                public static DRAROVEL_CSProjEckert_II.MetaClass Instance
                {
                    // One instance is created when the type initializes and is shared by every
                    // caller.
                    get { return fInstance; }
                }

                public override Type ActualType
                {
                    get { return typeof( DRAROVEL_CSProjEckert_II ) ; }
                }

                public override Object @new(
                                        Int32  _epsg ,
                                        String _wkt
                                       )
                {
                    // This factory lets code build an Eckert II projection through the meta class
                    // without naming the concrete type.
                    return new DRAROVEL_CSProjEckert_II( _epsg ,
                                                     _wkt
                                                   );
                }

            #endregion Public
        }
        #endregion Nested Classes
    }
}
