/*
 * Provides shared formulas for a family of pseudocylindrical projections. Subclasses reuse them by
 * changing Q_m, Q_n and Q_sphr and calling datumChanged again. With P_es nonzero the transforms
 * work from ellipsoidal meridian distance. With P_es = 0 they map latitude to an auxiliary angle
 * set by Q_m and Q_n and scale by Q_C_x and Q_C_y, which datumChanged must have computed first.
 * Points the transforms cannot handle set FError to 100 and yield (0, 0).
 */
namespace LorlaRel.NDK
{
    using System;
    using System.Runtime.InteropServices;

    using LorlaRel.RTL;

    #pragma warning disable 1591

    /// <summary>
    ///   Sinusoidal projection parameters.
    /// </summary>
    [StructLayout( LayoutKind.Auto, CharSet=CharSet.Auto )]
    public class DRAROVEL_CSProjSinusoidal : DRAROVEL_CSProjAbstract
    {
        protected double[] Q_en   ;
        /// <summary>
        /// Q_m and Q_n choose the spherical variant; Q_m = 0 with Q_n = 1 is the plain sinusoidal.
        /// </summary>
        protected double  Q_m    ;
        protected double  Q_n    ;
        /// <summary>
        /// X and Y scales, recomputed only when P_es is 0 and left unchanged otherwise.
        /// </summary>
        protected double  Q_C_x  ;
        protected double  Q_C_y  ;
        /// <summary>
        /// When true, datumChanged zeroes P_es after the base setup, so the spherical formulas
        /// apply whatever the datum.
        /// </summary>
        protected bool    Q_sphr ;

        protected override internal void datumChanged()
        {
            base.datumChanged();

            if ( Q_sphr )
                P_es = 0;

            Q_en = utEnfn(P_es);
            if (P_es == 0.0)
            {
                // Example for the plain case: Q_C_y = sqrt(1 / 1) = 1 and Q_C_x = 1, so lam = 1,
                // phi = 0.5 projects to X = cos 0.5 ≈ 0.8776, Y = 0.5.
                Q_C_y = __Global.Sqrt((Q_m + 1) / Q_n);
                Q_C_x = Q_C_y / (Q_m + 1);
            }

            setValidity(
                            FParameters.CentralMeridian,
                            3.14141812066459349555,
                            0,
                            1.5706217938696968889);
        }

        public DRAROVEL_CSProjSinusoidal(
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
            FIsEllipsoid  = true;
            FIsSpheroid   = true;
            FDescription  = "Sinusoidal";

            Q_n   = 1.0;
            Q_m   = 0.0;
            Q_sphr= false;

            // For a subclass, this call reaches the subclass override while Q_m and Q_n still hold
            // the values above. Subclass constructors then change them and call datumChanged
            // again.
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
                    return typeof( DRAROVEL_CSProjSinusoidal );
                }
            }
            #endregion

            #region override new

                public override Object @new(
                                                int _epsg,
                                                string _wkt
                                            )
                {
                    return new DRAROVEL_CSProjSinusoidal(
                                                        _epsg,
                                                        _wkt
                                                     );
                }

            #endregion
        }

        #region Public

        public override DRAROVEL_CSProjAbstract CreateCopy()
        {
            return new DRAROVEL_CSProjSinusoidal(EPSG, WKT);
        }

        public override void Project3D_Ref(ref DRAROVEL_Point3D _coords)
        {
            double S  = 0.0;
            double C  = 0.0;
            int sc ;
            double phi = 0.0;
            double lam = 0.0;
            projectPre(_coords, ref lam, ref phi);

            double X, Y;
            if (P_es != 0.0)
            {
                 // Ellipsoid: Y is the meridian distance of phi, and X is longitude times the
                 // parallel radius cos phi / sqrt(1 - P_es sin² phi).
                 __Global.SinCos( phi, ref S, ref C);

                Y = utMlfn(phi, S, C, Q_en);
                X = lam * C / __Global.Sqrt(1.0 - P_es * S * S);
            }
            else
            {
                if ( Q_m == 0 )
                {
                    // Latitude is replaced by the angle whose sine is Q_n·sin(phi), computed with
                    // utAasin.
                    if ( Q_n != 1 )
                        phi = utAasin( Q_n *  __Global.Sin( phi ) ) ;
                }
                else
                {
                    double V   ;
                    // Newton's method on Q_m·θ + sin θ = Q_n·sin φ, starting from θ = φ. Each pass
                    // subtracts V divided by the derivative Q_m + cos θ, and the loop stops once
                    // |V| drops below 1e-7, for at most eight passes.
                    sc = 8;
                    var _TEMP1_ = Q_n * __Global.Sin( phi );

                    while ( sc > 0 )
                    {
                        sc--;
                        V = Q_m * phi + __Global.Sin( phi ) - _TEMP1_;

                        phi -= V / ( Q_m + __Global.Cos( phi ) );

                        if ( __Global.Abs( V ) < 1e-07 )
                            break;
                    }

                    // When the counter has run down to zero, FError is set to 100 and (0, 0) is
                    // written in place of a projected point.
                    if ( sc == 0 )
                    {
                        FError = 100;
                        projectPost(ref _coords, 0.0, 0.0);
                        return;
                    }
                }
                X = Q_C_x * lam * (Q_m + __Global.Cos(phi));
                Y = Q_C_y * phi;
            }

            projectPost(ref _coords, X, Y);
        }
        public override void Unproject3D_Ref(ref DRAROVEL_Point3D _coords)
        {
            double lam;
            double phi;
            double lp, anph;
            double x = 0.0;
            double y = 0.0;
            unprojectPre(_coords, ref x, ref y);
            if (P_es != 0.0)
            {
                phi = utInv_mlfn(y, P_es, Q_en);
                anph = Math.Abs(phi);
                // Below the pole, longitude is recovered by dividing out the parallel radius.
                // Within 1e-10 of the pole longitude is set to 0, and beyond that the point is
                // rejected with FError 100 and (0, 0).
                if (anph < __Global.GIS_HALF_PI)
                {
                    anph = __Global.Sin(phi);
                    lp   = x * __Global.Sqrt(1 - P_es * anph * anph)
                            / __Global.Cos( phi );
                }
                else if (anph - 1e-10 < __Global.GIS_HALF_PI)
                {
                    lp = 0;
                }
                else
                {
                    FError = 100;
                    unprojectPost(ref _coords, 0.0, 0.0);
                    return;
                }
            }
            else
            {
                // Dividing by Q_C_y recovers the auxiliary angle. Latitude follows from the
                // relation the forward iteration solved, and longitude from x divided by
                // Q_C_x·(Q_m + cos θ).
                y /= Q_C_y;
                if ( Q_m != 0 )
                {
                    phi = utAasin(( Q_m *y + __Global.Sin(y) ) / Q_n);
                }
                else if ( Q_n != 1 )
                {
                    phi = utAasin( __Global.Sin(y) / Q_n );
                }
                else
                {
                    phi = y;
                }

                lp = x / ( Q_C_x * ( Q_m + __Global.Cos( y ) ) );
            }

            unprojectPost( ref _coords, lp, phi );
        }


        public override DRAROVEL_CSProjAbstract.MetaClass GetMetaClass()
        {
            return DRAROVEL_CSProjSinusoidal.MetaClass.Instance;
        }
        #endregion
    }
    #pragma warning restore 1591
}
