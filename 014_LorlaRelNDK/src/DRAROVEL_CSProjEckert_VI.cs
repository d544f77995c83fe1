/*
 * Sets up a sphere-only member of the sinusoidal family. All projection math is inherited from
 * DRAROVEL_CSProjSinusoidal; this class only supplies Q_m = 1, its own Q_n and Q_sphr = true.
 * Because Q_sphr is true, the inherited datumChanged forces P_es to 0, so Project3D_Ref takes the
 * Newton-iteration branch and Unproject3D_Ref takes the Q_m·y + sin y branch. A nested MetaClass
 * singleton reports this type and builds instances from an EPSG code and WKT text.
 */
namespace LorlaRel.NDK
{
    using System;
    using System.Runtime.InteropServices;

    using LorlaRel.RTL;

    #pragma warning disable 1591


    /// <summary>
    ///   Eckert VI projection parameters.
    /// </summary>
    [StructLayout( LayoutKind.Auto, CharSet=CharSet.Auto )]
    public class DRAROVEL_CSProjEckert_VI : DRAROVEL_CSProjSinusoidal
    {

        /// <summary>
        /// Runs the parent's setup, which recomputes Q_C_x and Q_C_y, and then sets the same
        /// validity range as the parent.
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
        public DRAROVEL_CSProjEckert_VI(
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
            FDescription  = "";

            Q_m   = 1.0;
            Q_n   = 2.5707963267948966;
            Q_sphr= true;

            // The base constructor already reached this datumChanged override while Q_m was 0 and
            // Q_n was 1. This call recomputes the scales from the values above: Q_C_y = sqrt(2 /
            // 2.5708) ≈ 0.8820 and Q_C_x = 0.8820 / 2 ≈ 0.4410.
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
                    return typeof( DRAROVEL_CSProjEckert_VI );
                }
            }
            #endregion

            #region override new

                public override Object @new(
                                                int _epsg,
                                                string _wkt
                                            )
                {
                    return new DRAROVEL_CSProjEckert_VI(
                                                        _epsg,
                                                        _wkt
                                                     );
                }

            #endregion
        }

        #region Public

        public override DRAROVEL_CSProjAbstract CreateCopy()
        {
            // The copy is built from EPSG and WKT only, so it gets the same constructor settings
            // as a new instance.
            return new DRAROVEL_CSProjEckert_VI(EPSG, WKT);
        }

        public override DRAROVEL_CSProjAbstract.MetaClass GetMetaClass()
        {
            return DRAROVEL_CSProjEckert_VI.MetaClass.Instance;
        }
        #endregion
    }
    #pragma warning restore 1591
}
