using System;
using LorlaRel.RTL;

#pragma warning disable 1591

namespace LorlaRel.NDK
{
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
    public class DRAROVEL_CSProjRectangularPolyconic : DRAROVEL_CSProjAbstract
    {
        protected Double Q_phi1;
        protected Double Q_fxb;
        protected Double Q_fxa;

        protected internal override void datumChanged()
        {
            base.datumChanged();

            // For a 45 degree parallel, Q_fxb = 0.5*sin(45°) ≈ 0.35355 and Q_fxa = 0.5/0.35355 ≈
            // 1.41421. With a zero parallel, Q_fxb is 0 and Q_fxa becomes infinite, but
            // Project3D_Ref checks Q_phi1 before using it.
            Q_phi1 = FParameters.StandardParallel_1;
            Q_fxb = 0.5 * __Global.Sin(Q_phi1);
            Q_fxa = 0.5 / Q_fxb;
        }

        public DRAROVEL_CSProjRectangularPolyconic(int _epsg, string _wkt) :
            base(_epsg, _wkt) 
        {
            FSubtype = DRAROVEL_CSProjType.gisProjectionTypeConic;
            FParametersSet = DRAROVEL_CSProjParameter.gppCentralMeridian |
                             DRAROVEL_CSProjParameter.gppLatitudeOfOrigin |
                             DRAROVEL_CSProjParameter.gppFalseEasting |
                             DRAROVEL_CSProjParameter.gppFalseNorthing |
                             DRAROVEL_CSProjParameter.gppStandardParallel_1;
            FIsRevertible = false;
            FIsEllipsoid = false;
            FIsSpheroid = true;
            FDescription = "";

            FParameters.StandardParallel_1 = __Global.DegToRad(45);
            datumChanged();
        }

        public override DRAROVEL_CSProjAbstract CreateCopy () 
        {
            DRAROVEL_CSProjAbstract o = new DRAROVEL_CSProjRectangularPolyconic(
                                           this.EPSG, this.WKT );
            return o;
        }

        public override void Project3D_Ref(
           ref DRAROVEL_Point3D _coords
        )
        {
            double fa, lam = 0, phi = 0;

            // For small lam*Q_fxb, tan(lam*Q_fxb)*Q_fxa is close to lam*Q_fxb*0.5/Q_fxb = lam/2,
            // so the zero-parallel fallback matches the limit of the general formula.
            projectPre( _coords, ref lam, ref phi );
            // A standard parallel of zero falls back to fa = lam / 2.
            if( Q_phi1 != 0 ) fa = __Global.Tan(lam * Q_fxb) * Q_fxa;
            else fa = 0.5 * lam;
            double x, y;
            // At the equator, 1/tan(phi) would blow up, so x is taken as 2*fa and y as -P_phi0. In
            // the general branch, lam = 0 gives fa = 0, x = 0 and y = phi - P_phi0.
            if (Math.Abs(phi) < 1E-10)
            {
                x = fa + fa;
                y = -P_phi0;
            }
            else
            {
                y = 1.0 / __Global.Tan(phi);
                fa = 2 * __Global.ArcTan(fa * __Global.Sin(phi));
                x = __Global.Sin(fa) * y;
                y = phi - P_phi0 + (1 - Math.Cos(fa)) * y;
            }
            projectPost( ref _coords, x, y );
        }

        public override DRAROVEL_CSProjAbstract.MetaClass GetMetaClass()
        {
            return MetaClass.fInstance;
        }

        [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
        public class MetaClass : DRAROVEL_CSProjAbstract.MetaClass
        {
            internal static readonly MetaClass fInstance;

            public MetaClass() { }

            public static MetaClass Instance { get { return fInstance; } }

            public override Type ActualType { get { return typeof(DRAROVEL_CSProjRectangularPolyconic); } }

            static MetaClass()
            {
                fInstance = new DRAROVEL_CSProjRectangularPolyconic.MetaClass();
            }

            public override Object @new(int _epsg, string _wkt) { return new DRAROVEL_CSProjRectangularPolyconic(_epsg, _wkt); }
        }
    }
}
