/*
 * Defines the Gall orthographic projection as an equal-area cylindrical projection whose standard
 * parallel is fixed at 45 degrees. All projection math is inherited from
 * DRAROVEL_CSProjEqualAreaCylindrical. The constructor takes the standard parallel out of the
 * settable parameters, stores 45 degrees and reruns datumChanged so that the inherited scale
 * factor and ellipsoid terms match it. The nested MetaClass singleton gives the concrete type and
 * a factory taking an EPSG number and WKT.
 */
using System;
using System.Runtime.InteropServices;
using LorlaRel.NDK;

namespace LorlaRel.NDK
{
    /// <summary>
    /// Gall orthographic cylindrical projection.
    /// </summary>
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    public class DRAROVEL_CSProjGallOrthographic : DRAROVEL_CSProjEqualAreaCylindrical
	{
        #region Protected

        /// <inheritdoc />
        protected override internal void datumChanged()
        {
            // The inherited setup runs first so that P_k0 and the ellipsoid terms are computed for
            // the current parallel. The setValidity call then repeats the base's arguments.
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
            public DRAROVEL_CSProjGallOrthographic( Int32  _epsg ,
                                                String _wkt
                                        ):base( _epsg ,
                                                _wkt
                                               )
            {
                FSubtype             = DRAROVEL_CSProjType .gisProjectionTypeCylindrical;
                // StandardParallel_1 is left out of the settable parameters because the
                // constructor below fixes it at 45 degrees.
                FParametersSet       = DRAROVEL_CSProjParameter.gppCentralMeridian |
                                       DRAROVEL_CSProjParameter.gppFalseEasting    |
                                       DRAROVEL_CSProjParameter.gppFalseNorthing
                                      ;
                FIsRevertible       = true;
                FIsEllipsoid        = true ;
                FIsSpheroid         = true ;
                FDescription        = @"" ;

                // This must come before datumChanged, which reads it. On a sphere, cos(45°) ≈
                // 0.707 becomes P_k0, so x = 0.707·lam and the pole maps to y ≈ 1.414.
                FParameters.StandardParallel_1 = LorlaRel.RTL.__Global.DegToRad( 45 ) ;

                // The base constructor already ran this override with the earlier parallel; this
                // call recomputes everything for 45 degrees.
                datumChanged() ;
            }
        #endregion Constructors

        #region Public

            /// <inheritdoc />
            public override DRAROVEL_CSProjAbstract CreateCopy()
            {
                // The copy is rebuilt from EPSG and WKT only, so its constructor fixes the
                // parallel at 45 degrees again.
                return new DRAROVEL_CSProjGallOrthographic( EPSG, WKT );
            }

            /// <inheritdoc />
            public override DRAROVEL_CSProjAbstract.MetaClass GetMetaClass()
            {
                // Returns the shared singleton typed as the base meta class.
                return (DRAROVEL_CSProjAbstract.MetaClass)(DRAROVEL_CSProjGallOrthographic.MetaClass.Instance);
            }

            #endregion Public
        #region Nested Classes

        /// <summary>
        /// <see cref="DRAROVEL_CSProjAbstract"/>
        /// </summary>
        [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
        public new class MetaClass : DRAROVEL_CSProjEqualAreaCylindrical.MetaClass
        {
            #region Public

                /// <summary>
                /// <see cref="DRAROVEL_CSProjAbstract"/>
                /// </summary>
                internal  static readonly DRAROVEL_CSProjGallOrthographic.MetaClass fInstance =   new DRAROVEL_CSProjGallOrthographic.MetaClass() ;

                /// <summary>
                /// <see cref="DRAROVEL_CSProjAbstract"/>
                /// </summary>
                public static DRAROVEL_CSProjGallOrthographic.MetaClass Instance
                {
                    // One instance is created when the type initializes and is shared by every
                    // caller.
                    get { return fInstance; }
                }

                public override Type ActualType
                {
                    get { return typeof( DRAROVEL_CSProjGallOrthographic ) ; }
                }

                public override Object @new(
                                        Int32  _epsg ,
                                        String _wkt
                                       )
                {
                    // This factory lets code build a Gall orthographic projection through the meta
                    // class without naming the concrete type.
                    return new DRAROVEL_CSProjGallOrthographic( _epsg ,
                                                            _wkt
                                                           );
                }

            #endregion Public
        }
        #endregion Nested Classes
    }
}
