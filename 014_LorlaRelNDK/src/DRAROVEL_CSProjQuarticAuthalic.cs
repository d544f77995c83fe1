using System;
using LorlaRel.RTL;

#pragma warning disable 1591

namespace LorlaRel.NDK
{
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
    public class DRAROVEL_CSProjQuarticAuthalic : DRAROVEL_CSProjKavraisky_V
    {
        protected internal override void datumChanged()
        {
            base.datumChanged();

            setValidity(FParameters.CentralMeridian, 3.141418120664594,
                        0, 1.570621793869697);
        }

        public DRAROVEL_CSProjQuarticAuthalic(int _epsg, string _wkt) :
            base(_epsg, _wkt) 
        {
            FSubtype = DRAROVEL_CSProjType.gisProjectionTypePseudoCylindrical;
            FParametersSet = DRAROVEL_CSProjParameter.gppCentralMeridian |
                             DRAROVEL_CSProjParameter.gppFalseEasting |
                             DRAROVEL_CSProjParameter.gppFalseNorthing;
            FIsRevertible  = true;
            FIsEllipsoid   = false;
            FIsSpheroid    = true;
            FDescription = "";

            Q_C_x        = 1;
            Q_C_y        = 2;
            Q_C_p        = 0.5;
            // With these values the forward step gives x = lam*cos(phi)/cos(phi/2) and y =
            // 2*sin(phi/2); phi = 0 gives x = lam and y = 0. The inverse recovers phi as
            // utAasin(y/2) divided by 0.5.
            Q_tan_mode    = 0;

            datumChanged();
        }

        /// <summary>
        /// The copy is rebuilt from EPSG and WKT only, so it goes through the constructor and
        /// datumChanged again rather than copying fields from this instance.
        /// </summary>
        public override DRAROVEL_CSProjAbstract CreateCopy() 
        {
            DRAROVEL_CSProjAbstract o = new DRAROVEL_CSProjQuarticAuthalic(
                                           this.EPSG, this.WKT );
            return o;
        }

        public override DRAROVEL_CSProjAbstract.MetaClass GetMetaClass()
        {
            return MetaClass.fInstance;
        }

        [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
        public class MetaClass : DRAROVEL_CSProjKavraisky_V.MetaClass
        {
            internal static readonly MetaClass fInstance;

            public MetaClass() { }

            public static MetaClass Instance { get { return fInstance; } }

            public override Type ActualType { get { return typeof(DRAROVEL_CSProjQuarticAuthalic); } }

            static MetaClass()
            {
                fInstance = new DRAROVEL_CSProjQuarticAuthalic.MetaClass();
            }

            public override Object @new(int _epsg, string _wkt) { return new DRAROVEL_CSProjQuarticAuthalic(_epsg, _wkt); }
        }
    }
}
