/*
 * Defines the Behrmann projection as an equal-area cylindrical projection whose standard parallel
 * is fixed at 30 degrees. It adds no formulas of its own and inherits Project3D_Ref and
 * Unproject3D_Ref from DRAROVEL_CSProjEqualAreaCylindrical. The constructor removes the standard
 * parallel from the user-settable parameters, writes 30 degrees into FParameters and reruns
 * datumChanged so that the inherited scale factor and ellipsoid terms match that parallel. The
 * nested MetaClass singleton lets code that holds only a meta class get the concrete type or build
 * a new instance from an EPSG number and WKT.
 */
using System;
using System.Runtime.InteropServices;
using LorlaRel.NDK;

namespace LorlaRel.NDK
{
    /// <summary>
    /// Behrmann cylindrical projection.
    /// </summary>
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    public class DRAROVEL_CSProjBehrmann : DRAROVEL_CSProjEqualAreaCylindrical
	{
        #region Protected
        /// <inheritdoc />
        protected override internal void datumChanged()
        {
            // The equal-area setup runs first so that P_k0 and the ellipsoid terms exist before
            // the validity area is set. The setValidity call below passes the same arguments the
            // base already uses.
            base.datumChanged() ;

            // set proj class validity area
            setValidity( FParameters.CentralMeridian,
                         Math.PI - 9.125e-06,
                         0,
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
            public DRAROVEL_CSProjBehrmann( Int32  _epsg ,
                                        String _wkt
                                       ):base( _epsg ,
                                               _wkt
                                              )
            {
                FSubtype             = DRAROVEL_CSProjType .gisProjectionTypeCylindrical;
                // Unlike the base class, this set leaves out StandardParallel_1, because this
                // class fixes that value at 30 degrees below.
                FParametersSet       = DRAROVEL_CSProjParameter.gppCentralMeridian |
                                       DRAROVEL_CSProjParameter.gppFalseEasting    |
                                       DRAROVEL_CSProjParameter.gppFalseNorthing
                                      ;
                FIsRevertible       = true;
                FIsEllipsoid        = true ;
                FIsSpheroid         = true ;
                FDescription        = @"" ;

                // This overwrites whatever standard parallel the base constructor left in place.
                // It must come before datumChanged, which derives P_k0 from it; on a sphere,
                // cos(30°) ≈ 0.866.
                FParameters.StandardParallel_1 = LorlaRel.RTL.__Global.DegToRad( 30 ) ;

                // During the base constructor, virtual dispatch already ran this class's
                // datumChanged, but with the earlier parallel. This second call recomputes P_k0
                // and the ellipsoid terms for 30 degrees.
                datumChanged() ;
            }
        #endregion Constructors

        #region Public

            /// <inheritdoc />
            public override DRAROVEL_CSProjAbstract CreateCopy()
            {
                // The copy is rebuilt from EPSG and WKT only, so its constructor fixes the
                // parallel at 30 degrees again.
                return new DRAROVEL_CSProjBehrmann( EPSG, WKT );
            }

            /// <inheritdoc />
            public override DRAROVEL_CSProjAbstract.MetaClass GetMetaClass()
            {
                // Returns the shared singleton typed as the base meta class, so callers can treat
                // all projections alike.
                return (DRAROVEL_CSProjAbstract.MetaClass)(DRAROVEL_CSProjBehrmann.MetaClass.Instance);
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
                internal  static readonly DRAROVEL_CSProjBehrmann.MetaClass fInstance =   new DRAROVEL_CSProjBehrmann.MetaClass() ;

                /// <summary>
                /// <see cref="DRAROVEL_CSProjAbstract"/>
                /// </summary>
                public static DRAROVEL_CSProjBehrmann.MetaClass Instance
                {
                    // One instance is created when the type initializes and is shared by every
                    // caller.
                    get { return fInstance; }
                }

                public override Type ActualType
                {
                    get { return typeof( DRAROVEL_CSProjBehrmann ) ; }
                }

                public override Object @new(
                                        Int32  _epsg ,
                                        String _wkt
                                       )
                {
                    // This factory lets code build a Behrmann projection through the meta class
                    // without naming the concrete type.
                    return new DRAROVEL_CSProjBehrmann( _epsg ,
                                                    _wkt
                                                  );
                }

            #endregion Public
        }
        #endregion Nested Classes
    }
}
