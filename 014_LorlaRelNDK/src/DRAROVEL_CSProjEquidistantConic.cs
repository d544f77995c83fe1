/*
 * Projects onto a cone on which distances along meridians stay true, using ellipsoidal formulas
 * when P_es is above zero and spherical ones otherwise. datumChanged turns the two standard
 * parallels and the latitude of origin into the cone constant Q_n, the apex distance Q_c and the
 * origin radius Q_rho0. The forward and inverse transforms only read these values, so datumChanged
 * must run again after any parameter change. A nested MetaClass singleton creates instances from
 * an EPSG code and WKT text.
 */
namespace LorlaRel.NDK
{
    using System;
    using System.Runtime.InteropServices;

    using LorlaRel.RTL;

    #pragma warning disable 1591

    /// <summary>
    ///   Equidistant Conic projection parameters.
    /// </summary>
    [StructLayout( LayoutKind.Auto, CharSet=CharSet.Auto )]
    public class DRAROVEL_CSProjEquidistantConic : DRAROVEL_CSProjAbstract
    {
        protected double  Q_phi1 ;
        protected double  Q_phi2 ;
        /// <summary>
        /// Cone constant that scales longitude into the angle around the apex.
        /// </summary>
        protected double  Q_n    ;
        /// <summary>
        /// Written on every transform call, so it holds only the radius from the last call.
        /// </summary>
        protected double  Q_rho  ;
        protected double  Q_rho0 ;
        /// <summary>
        /// Meridian distance (latitude on the sphere) at which the cone radius falls to zero, which
        /// is the apex.
        /// </summary>
        protected double  Q_c    ;
        protected double[]Q_en   ;
        protected double  Q_rc   ;

        //equidistant conic
        protected override internal void datumChanged()
        {
            base.datumChanged();
            Q_phi1 = FParameters.StandardParallel_1;

            Q_phi2 = FParameters.StandardParallel_2;

            // Parallels symmetric about the equator, such as 30° and -30°, would give a cone
            // constant of zero. In that case FError is set to 101 and the method returns before
            // any other field or the validity range is set.
            if (Math.Abs(Q_phi1 + Q_phi2) < 1e-10)
            {
                FError = 101;
                return;
            }

            Q_en = utEnfn(P_es);
            double S, C;
            S = __Global.Sin(Q_phi1);
            // Tangent-cone value, kept when the two parallels lie within 1e-10 of each other.
            Q_n = S;
            C = __Global.Cos(Q_phi1);

            bool TEMP = Math.Abs(Q_phi1 - Q_phi2) >= 1e-10;
            if (P_es > 0)
            {
                double ml1, m1;

                m1 = utMsfn(S, C, P_es);
                ml1 = utMlfn(Q_phi1, S, C, Q_en);
                /* secant cone */
                if (TEMP)
                {

                    S = __Global.Sin(Q_phi2);
                    C = __Global.Cos(Q_phi2);
                    Q_n = (m1 - utMsfn(S, C, P_es)) / (utMlfn(Q_phi2, S, C, Q_en) - ml1);
                }
                // Q_c places the apex, and Q_rho0 is the radius at the latitude of origin P_phi0.
                Q_c = ml1 + m1 / Q_n;
                Q_rho0 = Q_c - utMlfn(P_phi0, __Global.Sin(P_phi0),
                   __Global.Cos(P_phi0), Q_en);
            }
            else
            {
                if (TEMP)
                {
                    Q_n = (C - __Global.Cos(Q_phi2)) / (Q_phi2 - Q_phi1);
                }
                // Example with the default 20° and 60° parallels on a sphere: Q_n = (0.9397 - 0.5)
                // / (1.0472 - 0.3491) ≈ 0.6298, and Q_c = 0.3491 + 0.9397 / 0.6298 ≈ 1.8411.
                Q_c = Q_phi1 + __Global.Cos(Q_phi1) / Q_n;
                Q_rho0 = Q_c - P_phi0;
            }

            setValidity(
                            FParameters.CentralMeridian,
                            3.14141812066459349555,
                            0,
                            1.5706217938696968889);
        }
        public DRAROVEL_CSProjEquidistantConic(
            int _epsg,
            string _wkt
        )
            : base(
                 _epsg,
                 _wkt
            )
        {
            FSubtype = DRAROVEL_CSProjType.gisProjectionTypeConic;
            FParametersSet =  DRAROVEL_CSProjParameter.gppCentralMeridian
                            | DRAROVEL_CSProjParameter.gppLatitudeOfOrigin
                            | DRAROVEL_CSProjParameter.gppFalseEasting
                            | DRAROVEL_CSProjParameter.gppFalseNorthing
                            | DRAROVEL_CSProjParameter.gppStandardParallel_1
                            | DRAROVEL_CSProjParameter.gppStandardParallel_2
                            ;
            FIsRevertible = true;
            FIsEllipsoid  = true;
            FIsSpheroid   = true;
            FDescription  = "";

            // Default parallels in radians, set before the first datumChanged so the cone can be
            // built.
            FParameters.StandardParallel_1 = __Global.DegToRad( 20 );
            FParameters.StandardParallel_2 = __Global.DegToRad( 60 );

            datumChanged();
        }

        [StructLayout( LayoutKind.Auto, CharSet=CharSet.Auto )]
        public new class MetaClass : DRAROVEL_CSProjAbstract.MetaClass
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
                    return typeof( DRAROVEL_CSProjEquidistantConic );
                }
            }
            #endregion

            #region override new

                public override Object @new(
                                                int _epsg,
                                                string _wkt
                                            )
                {
                    return new DRAROVEL_CSProjEquidistantConic(
                                                        _epsg,
                                                        _wkt
                                                     );
                }

            #endregion
        }

        #region Public

        public override DRAROVEL_CSProjAbstract CreateCopy()
        {
            // Rebuilt from EPSG and WKT, so the copy starts from the constructor's 20° and 60°
            // parallel defaults.
            return new DRAROVEL_CSProjEquidistantConic(EPSG, WKT);
        }

        public override void Project3D_Ref(ref DRAROVEL_Point3D _coords)
        {
            double lam = 0.0;
            double phi = 0.0;

            projectPre(_coords, ref lam, ref phi);

            if (P_es != 0.0)
            {
                // The radius shrinks as latitude grows: it is Q_c minus the meridian distance of
                // phi, or Q_c minus phi itself on the sphere.
                Q_rho = Q_c - utMlfn(phi, __Global.Sin(phi), __Global.Cos(phi), Q_en);
            }
            else
            {
                Q_rho = Q_c - phi;
            }

            // At the latitude of origin on the central meridian, rho equals Q_rho0 and lam is 0,
            // so X and Y both come out as 0.
            lam *= Q_n;

            double X = Q_rho   * __Global.Sin(lam);
            double Y = Q_rho0  - Q_rho * __Global.Cos(lam);

            projectPost(ref _coords, X, Y);
        }
        public override void Unproject3D_Ref(ref DRAROVEL_Point3D _coords)
        {
            double lam, phi;
            double x = 0.0;
            double y = 0.0;
            unprojectPre(_coords, ref x, ref y);
            // Undoes Y = Q_rho0 - rho·cos, so that (x, y) is measured from the apex and its length
            // is rho.
            y = Q_rho0 - y;
            Q_rho = __Global.Hypot( x, y );

            if (Q_rho != 0.0)
            {
                // For a negative cone constant the signs are flipped, so that Q_c - Q_rho and the
                // ArcTan2 angle match the forward formulas.
                if (Q_n < 0.0)
                {
                    Q_rho = -Q_rho;
                    x = -x;
                    y = -y;
                }

                phi = Q_c - Q_rho;

                if (P_es != 0)
                {
                    phi = utInv_mlfn(phi, P_es, Q_en);
                }
                lam = __Global.ArcTan2(x, y) / Q_n;
            }
            else
            {
                // A zero radius is the apex itself. It is returned as longitude 0 at the north
                // pole when Q_n is positive, and at the south pole otherwise.
                lam = 0.0;
                if (Q_n > 0.0)
                {
                    phi = __Global.GIS_HALF_PI;
                }
                else
                {
                    phi = -__Global.GIS_HALF_PI;
                }
            }

            unprojectPost(ref _coords, lam, phi);
        }

        public override DRAROVEL_CSProjAbstract.MetaClass GetMetaClass()
        {
            return DRAROVEL_CSProjEquidistantConic.MetaClass.Instance;
        }
        #endregion
    }
    #pragma warning restore 1591
}
