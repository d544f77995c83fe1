using System;
using System.Runtime.InteropServices;
using LorlaRel.NDK;

namespace LorlaRel.NDK
{
    /// <summary>
    /// Eckert I pseudocylindrical projection.
    /// </summary>
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    public class DRAROVEL_CSProjEckert_I : DRAROVEL_CSProjAbstract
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
            public DRAROVEL_CSProjEckert_I( Int32  _epsg ,
                                        String _wkt
                                       ):base( _epsg ,
                                               _wkt
                                              )
            {
                FSubtype             = DRAROVEL_CSProjType.gisProjectionTypePseudoCylindrical;
                // No standard parallel is exposed, because the formulas below use fixed constants
                // only.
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
                return new DRAROVEL_CSProjEckert_I( EPSG, WKT );
            }

            /// <inheritdoc />
            public override void Project3D_Ref( ref DRAROVEL_Point3D _coords   )
            {
                Double lam = 0, phi = 0;
                Double x, y ;

                // Fills lam and phi from the input point; only these two angles feed the formulas
                // below.
                projectPre( _coords, ref  lam, ref  phi ) ;

                // x shrinks linearly toward the poles. With phi = 0 the bracket is 1, so x =
                // 0.9213 * lam; with |phi| = π/2 the bracket is about 0.5, which halves the width.
                x = 0.92131773192356127802 * lam * (1 - 0.31830988618379067154 * Math.Abs( phi ) );
                // y depends on latitude alone, so each parallel maps to one horizontal line.
                y = 0.92131773192356127802 * phi;

                projectPost( ref _coords, x, y ) ;
            }

            /// <inheritdoc />
            public override void Unproject3D_Ref( ref DRAROVEL_Point3D _coords   )
            {
                Double lam = 0, phi = 0;
                Double xx = 0, yy = 0 ;

                unprojectPre( _coords, ref  xx, ref  yy ) ;

                // Latitude is recovered first, because the longitude step below needs |phi| to
                // rebuild the same bracket used in the forward formula.
                phi = yy / 0.92131773192356127802;

                // This divides by the same factor the forward formula multiplied by. For example,
                // xx = 0.4607 at |phi| = π/2 gives lam ≈ 1.
                lam = xx / (0.92131773192356127802 * (1 - 0.31830988618379067154 * Math.Abs( phi )));

                unprojectPost( ref _coords, lam, phi );
            }

            /// <inheritdoc />
            public override DRAROVEL_CSProjAbstract.MetaClass GetMetaClass()
            {
                // Returns the shared singleton typed as the base meta class.
                return (DRAROVEL_CSProjAbstract.MetaClass)(DRAROVEL_CSProjEckert_I.MetaClass.Instance);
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
                internal  static readonly DRAROVEL_CSProjEckert_I.MetaClass fInstance =   new DRAROVEL_CSProjEckert_I.MetaClass() ;

                /// <summary>
                /// <see cref="DRAROVEL_CSProjAbstract"/>
                /// </summary>
                public static DRAROVEL_CSProjEckert_I.MetaClass Instance
                {
                    // One instance is created when the type initializes and is shared by every
                    // caller.
                    get { return fInstance; }
                }

                public override Type ActualType
                {
                    get { return typeof( DRAROVEL_CSProjEckert_I ) ; }
                }

                public override Object @new(
                                        Int32  _epsg ,
                                        String _wkt
                                       )
                {
                    return new DRAROVEL_CSProjEckert_I( _epsg ,
                                                    _wkt
                                                   );
                }

            #endregion Public
        }
        #endregion Nested Classes
    }
}
