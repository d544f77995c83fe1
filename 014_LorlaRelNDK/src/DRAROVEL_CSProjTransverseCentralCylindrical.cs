using System;
using LorlaRel.RTL;

#pragma warning disable 1591

namespace LorlaRel.NDK
{
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
    public class DRAROVEL_CSProjTransverseCentralCylindrical : DRAROVEL_CSProjAbstract
    {
        protected internal override void datumChanged()
        {
            base.datumChanged();
        }

        public DRAROVEL_CSProjTransverseCentralCylindrical(int _epsg, string _wkt) :
            base(_epsg, _wkt) 
        {
            FSubtype = DRAROVEL_CSProjType.gisProjectionTypeCylindrical;
            FParametersSet = DRAROVEL_CSProjParameter.gppCentralMeridian |
                             DRAROVEL_CSProjParameter.gppLatitudeOfOrigin |
                             DRAROVEL_CSProjParameter.gppFalseEasting |
                             DRAROVEL_CSProjParameter.gppFalseNorthing;
            FIsRevertible  = false;
            FIsEllipsoid   = false;
            FIsSpheroid    = true;
            FDescription = "";

            // Assigned before the datumChanged call below, so that call runs with it at zero.
            P_es = 0;

            datumChanged();
        }

        public override DRAROVEL_CSProjAbstract CreateCopy() 
        {
            DRAROVEL_CSProjAbstract o = new DRAROVEL_CSProjTransverseCentralCylindrical(
                                           this.EPSG, this.WKT );
            return o;
        }

        public override void Project3D_Ref(
           ref DRAROVEL_Point3D _coords
        )
        { 
            double   n, d, x, y;

            double lam = 0, phi = 0;

            projectPre( _coords, ref lam, ref phi );
            // x = n/sqrt(1-n*n) grows without bound as |n| approaches 1; for example, lam = 90°,
            // phi = 0 gives n = 1 and d = 0.
            n = __Global.Cos(phi) * __Global.Sin(lam);
            // When d falls below 1E-10 the point is rejected: FError is set to 100, and
            // projectPost is still called with 0, 0 before returning.
            if( (d = 1 - n*n) < 1E-10 ) {
                FError = 100;
                projectPost( ref _coords, 0, 0 );
                return;
            }
            x = n / __Global.Sqrt(d);
            // ArcTan2 keeps the quadrant given by the sign of cos(lam). For lam = 0 and phi = 0.5
            // it gives n = 0, x = 0 and y = 0.5.
            y = __Global.ArcTan2(__Global.Tan(phi), __Global.Cos(lam));
            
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

            public override Type ActualType { get { return typeof(DRAROVEL_CSProjTransverseCentralCylindrical); } }

            static MetaClass()
            {
                fInstance = new DRAROVEL_CSProjTransverseCentralCylindrical.MetaClass();
            }

            public override Object @new(int _epsg, string _wkt) { return new DRAROVEL_CSProjTransverseCentralCylindrical(_epsg, _wkt); }
        }
    }
}
