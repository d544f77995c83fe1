/*
 * Sets up the flat-pole sinusoidal variant on a sphere by giving DRAROVEL_CSProjSinusoidal the
 * coefficients Q_m = 0.5 and the Q_n constant below. It also sets Q_sphr = true, which makes the
 * inherited datumChanged zero P_es. The transforms are inherited unchanged: with Q_m nonzero,
 * projecting solves for an auxiliary angle by Newton iteration and unprojecting applies the
 * closed-form inverse. A nested MetaClass singleton reports this type and creates instances from
 * an EPSG code and WKT text.
 */
namespace LorlaRel.NDK
{
    using System;
    using System.Runtime.InteropServices;

    using LorlaRel.RTL;

    #pragma warning disable 1591

    /// <summary>
    ///   Flat Polar Sinusoidal projection parameters.
    /// </summary>
    [StructLayout( LayoutKind.Auto, CharSet=CharSet.Auto )]
    public class DRAROVEL_CSProjFlatPolarSinusoidal : DRAROVEL_CSProjSinusoidal
    {
        /// <summary>
        /// Delegates to the parent, which rebuilds Q_en, Q_C_x and Q_C_y, and then repeats the
        /// parent's validity range.
        /// </summary>
        protected override internal void datumChanged()
        {
            base.datumChanged();

            setValidity(
                            FParameters.CentralMeridian,
                            3.14141812066459349555,
                            0,
                            1.5706217938696968889);
        }
        public DRAROVEL_CSProjFlatPolarSinusoidal(
            int _epsg,
            string _wkt
        )
            : base(
                 _epsg,
                 _wkt
            )
        {
            FSubtype = DRAROVEL_CSProjType.gisProjectionTypePseudoCylindrical;
            FParametersSet =  DRAROVEL_CSProjParameter.gppCentralMeridian
                            | DRAROVEL_CSProjParameter.gppFalseEasting
                            | DRAROVEL_CSProjParameter.gppFalseNorthing
                            ;
            FIsRevertible = true;
            FIsEllipsoid  = false;
            FIsSpheroid   = true;
            FDescription  = "Flat-Pole Sinusoidal";

            // A nonzero Q_m routes the inherited transforms away from the plain-sinusoidal
            // shortcuts.
            Q_m   = 0.5;
            Q_n   = 1.7853981633974483;
            Q_sphr= true;

            // Needed because the parent constructor ran datumChanged with Q_m = 0 and Q_n = 1.
            // With the values above, Q_C_y = sqrt(1.5 / 1.7854) ≈ 0.9166 and Q_C_x = 0.9166 / 1.5
            // ≈ 0.6111.
            datumChanged();
        }

        [StructLayout( LayoutKind.Auto, CharSet=CharSet.Auto )]
        public new class MetaClass : DRAROVEL_CSProjSinusoidal.MetaClass
        {
            #region Private  fields

            internal static readonly MetaClass fInstance;

            #endregion
            #region .ctor

            static MetaClass()
            {
                fInstance = new MetaClass();
            }
            #endregion

            #region Properties

            public static MetaClass Instance { get { return fInstance; } }

            public override Type ActualType
            {
                get
                {
                    return typeof( DRAROVEL_CSProjFlatPolarSinusoidal );
                }
            }
            #endregion

            #region override new

                public override Object @new(
                                                int _epsg,
                                                string _wkt
                                            )
                {
                    return new DRAROVEL_CSProjFlatPolarSinusoidal(
                                                        _epsg,
                                                        _wkt
                                                     );
                }

            #endregion
        }

        #region Public

        public override DRAROVEL_CSProjAbstract CreateCopy()
        {
            // Rebuilt from EPSG and WKT, so the copy receives these same fixed coefficients.
            return new DRAROVEL_CSProjFlatPolarSinusoidal(EPSG, WKT);
        }

        public override DRAROVEL_CSProjAbstract.MetaClass GetMetaClass()
        {
            return DRAROVEL_CSProjFlatPolarSinusoidal.MetaClass.Instance;
        }
        #endregion
    }
    #pragma warning restore 1591
}
