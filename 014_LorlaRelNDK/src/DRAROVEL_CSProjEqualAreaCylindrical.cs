/*
 * Implements the equal-area cylindrical projection with a settable standard parallel, and serves
 * as the base class for fixed-parallel variants. datumChanged derives the scale factor P_k0 from
 * the parallel. When the datum has eccentricity (P_es nonzero), it also precomputes the
 * eccentricity and two authalic-latitude terms, Q_apa and Q_qp. Project3D_Ref and Unproject3D_Ref
 * then choose the ellipsoidal or spherical formula by testing P_es again, so those fields must be
 * set by datumChanged before any projecting. Inputs that fall outside the valid range set FError
 * and output the origin.
 */
using System;
using System.Runtime.InteropServices;
using LorlaRel.NDK;

namespace LorlaRel.NDK
{
    /// <summary>
    /// Equal area cylindrical projection.
    /// </summary>
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    public class DRAROVEL_CSProjEqualAreaCylindrical : DRAROVEL_CSProjAbstract
	{
        #region Protected

        /// <summary>
        /// <see cref="DRAROVEL_CSProjEqualAreaCylindrical"/>
        /// </summary>
        protected double Q_qp ;
        /// <summary>
        /// <see cref="DRAROVEL_CSProjEqualAreaCylindrical"/>
        /// </summary>
        protected double[] Q_apa ;


        /// <inheritdoc />
        protected override internal void datumChanged()
        {
            // The base setup runs first so that P_es, P_one_es and FParameters are current before
            // being read here.
            base.datumChanged() ;

            // phits is read in radians, as the subclasses' DegToRad calls show.
            double phits = FParameters.StandardParallel_1 ;

            // On a sphere, P_k0 is the cosine of the standard parallel; for example, 30° gives
            // 0.866 and 45° gives 0.707.
            P_k0 = Math.Cos( phits ) ;
            // A parallel beyond ±90 degrees has a negative cosine. It is rejected with FError 101,
            // and the return also skips the ellipsoid terms and setValidity.
            if ( P_k0 < 0 )
            {
                FError  = 101 ;
                return ;
            }

            // A spherical datum skips this block, which leaves Q_apa and Q_qp unset; only the
            // ellipsoid branches of the projection methods read them.
            if ( P_es != 0 )
            {
                phits = Math.Sin( phits ) ;
                // On the ellipsoid, the scale factor is divided by sqrt(1 - e²·sin²φ) at the
                // standard parallel.
                P_k0 /= Math.Sqrt( 1 - P_es * phits * phits ) ;
                P_e     = Math.Sqrt( P_es ) ;
                // The authalic-latitude coefficients are kept in Q_apa for the inverse's call to
                // utAuthlat.
                Q_apa   = utAuthset( P_es ) ;
                // Q_qp is utQsfn taken at sin φ = 1, that is, the pole. The inverse divides by it
                // to normalize before taking Asin.
                Q_qp    = utQsfn   ( 1, P_e, P_one_es ) ;
            }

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
            public DRAROVEL_CSProjEqualAreaCylindrical( Int32  _epsg ,
                                                    String _wkt
                                                   ):base( _epsg ,
                                                            _wkt
                                                           )
            {
                FSubtype             = DRAROVEL_CSProjType .gisProjectionTypeCylindrical;
                // Unlike its subclasses, this class exposes the standard parallel as a settable
                // parameter.
                FParametersSet       = DRAROVEL_CSProjParameter.gppCentralMeridian  |
                                       DRAROVEL_CSProjParameter.gppFalseEasting     |
                                       DRAROVEL_CSProjParameter.gppFalseNorthing    |
                                       DRAROVEL_CSProjParameter.gppStandardParallel_1
                                      ;
                FIsRevertible       = true;
                FIsEllipsoid        = true ;
                FIsSpheroid         = true ;
                FDescription        = @"" ;

                // Through virtual dispatch, this call runs the most-derived datumChanged, even
                // while a subclass constructor has not yet finished.
                datumChanged() ;
            }
        #endregion Constructors

        #region Public

            /// <inheritdoc />
            public override DRAROVEL_CSProjAbstract CreateCopy()
            {
                return new DRAROVEL_CSProjEqualAreaCylindrical( EPSG, WKT );
            }

            /// <inheritdoc />
            public override void Project3D_Ref( ref DRAROVEL_Point3D _coords   )
            {
                double x, y ;
                Double lam = 0, phi = 0;

                projectPre( _coords, ref  lam, ref phi ) ;

                // The ellipsoid test repeats the one in datumChanged, so P_e and the Q fields are
                // used only when datumChanged computed them.
                if ( P_es != 0 )
                {
                    x =  P_k0 * lam;
                    // The ellipsoidal height uses half of utQsfn at sin φ, scaled by 1/P_k0, so
                    // the area stays true while x is stretched by P_k0.
                    y =  0.5   * utQsfn( Math.Sin( phi ), P_e, P_one_es ) / P_k0;
                }
                else
                {
                    x =  P_k0 * lam;
                    // On a sphere, y = sin φ / k0. For example, with k0 = 0.866 the pole maps to y
                    // ≈ 1.1547.
                    y =  Math.Sin( phi ) / P_k0;
                }

                projectPost( ref _coords, x, y ) ;
            }

            /// <inheritdoc />
            public override void Unproject3D_Ref( ref DRAROVEL_Point3D _coords   )
            {
                Double lam = 0, phi = 0 ;
                Double phit, xx = 0, yy = 0 ;

                unprojectPre( _coords, ref  xx, ref  yy ) ;

                // Multiplying by P_k0 undoes the 1/P_k0 of the forward formula. On a sphere this
                // leaves yy equal to sin φ, so its magnitude must be at most 1.
                yy *= P_k0;
                phit = Math.Abs( yy );
                // A tolerance of 1e-7 above 1 lets rounding at the poles pass; anything larger
                // goes to the error branch.
                if ( phit - 1e-7 <= 1 )
                {
                    if ( P_es != 0 )
                    {
                        // This reverses the forward 0.5·qsfn / k0 step and normalizes by the polar
                        // value Q_qp. The result is the sine of the authalic latitude.
                        double aux = 2 * yy / Q_qp ;
                        // No tolerance is applied here: any normalized value past ±1 is rejected
                        // with FError 100.
                        if ( Math.Abs( aux ) > 1 )
                        {
                            FError = 100;
                            unprojectPost( ref _coords, 0, 0 );
                            return ;
                        }

                        // utAuthlat converts the authalic latitude back to the geodetic one, using
                        // the coefficients prepared in datumChanged.
                        phi = utAuthlat( Math.Asin( aux ), Q_apa ) ;
                        lam = xx / P_k0;
                    }
                    else
                    {
                        // Values from 1 up to 1 + 1e-7 are set to the pole, which keeps Asin from
                        // returning NaN.
                        if ( phit >= 1 )
                        {
                            if ( yy < 0 )
                                phi =-Math.PI / 2;
                            else
                                phi = Math.PI / 2;
                        }
                        else
                            phi = Math.Asin( yy );
                        lam = xx / P_k0;
                    }
                }
                else
                {
                    // |yy| is beyond the pole even after the tolerance: FError is set to 100 and
                    // the origin is output in place of a result.
                    FError = 100;
                    unprojectPost( ref _coords, 0, 0 );
                    return ;
                }

                // Only reached when lam and phi were both assigned by one of the valid branches
                // above.
                unprojectPost( ref _coords, lam, phi );
            }

            /// <inheritdoc />
            public override DRAROVEL_CSProjAbstract.MetaClass GetMetaClass()
            {
                // Returns the shared singleton typed as the base meta class.
                return (DRAROVEL_CSProjAbstract.MetaClass)(DRAROVEL_CSProjEqualAreaCylindrical.MetaClass.Instance);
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
                internal static readonly DRAROVEL_CSProjEqualAreaCylindrical.MetaClass fInstance =   new DRAROVEL_CSProjEqualAreaCylindrical.MetaClass() ;

                /// <summary>
                /// <see cref="DRAROVEL_CSProjAbstract"/>
                /// </summary>
                public static DRAROVEL_CSProjEqualAreaCylindrical.MetaClass Instance
                {
                    // One instance is created when the type initializes and is shared by every
                    // caller.
                    get { return fInstance; }
                }

                public override Type ActualType
                {
                    get { return typeof( DRAROVEL_CSProjEqualAreaCylindrical ) ; }
                }

                /// <summary>
                /// The subclass meta classes derive from this one and replace this factory so that
                /// it returns their own type.
                /// </summary>
                public override Object @new(
                                        Int32  _epsg ,
                                        String _wkt
                                       )
                {
                    return new DRAROVEL_CSProjEqualAreaCylindrical( _epsg ,
                                                                _wkt
                                                               );
                }

            #endregion Public
        }
        #endregion Nested Classes
    }

}
