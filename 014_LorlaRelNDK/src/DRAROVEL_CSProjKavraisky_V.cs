using System;
using LorlaRel.RTL;

#pragma warning disable 1591

namespace LorlaRel.NDK
{
    [global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Auto, CharSet = global::System.Runtime.InteropServices.CharSet.Auto)]
    public class DRAROVEL_CSProjKavraisky_V : DRAROVEL_CSProjAbstract
    {
        /// <summary>
        /// Q_C_x scales x, Q_C_y scales y and Q_C_p scales phi before the trigonometric step. The
        /// inverse divides by each of them, so a zero value yields infinite or NaN results.
        /// </summary>
        protected Double Q_C_x;
        protected Double Q_C_y;
        protected Double Q_C_p;
        /// <summary>
        /// Any value above zero selects the tangent branch in both directions; zero or a negative
        /// value selects the sine branch.
        /// </summary>
        protected int Q_tan_mode;

        protected internal override void datumChanged()
        {
            base.datumChanged();

            setValidity(FParameters.CentralMeridian, 3.141418120664594,
                        0, 1.570621793869697);
        }

        public DRAROVEL_CSProjKavraisky_V(int _epsg, string _wkt) :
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

             Q_C_x        = .899998670990378;
             Q_C_y        = 1.50488;
             Q_C_p        = 0.7383397691949881;
             Q_tan_mode    = 0;

            datumChanged();
        }

        public override DRAROVEL_CSProjAbstract CreateCopy() 
        {
            DRAROVEL_CSProjAbstract o = new DRAROVEL_CSProjKavraisky_V(
                                           this.EPSG, this.WKT );
            return o;
        }

        public override void Project3D_Ref(
           ref DRAROVEL_Point3D _coords
        )
        {
            double  lam = 0, phi = 0, x, y;
        
            projectPre( _coords, ref lam, ref phi );
            // At phi = 0 every cosine term is 1 and both sine and tangent are 0 in either branch,
            // so the result is x = Q_C_x * lam and y = 0.
            x = Q_C_x * lam * __Global.Cos(phi);
            y = Q_C_y;
            phi *= Q_C_p;
            var  c = __Global.Cos( phi );
            if( Q_tan_mode > 0 ) {
                x = x * c * c;
                y *= __Global.Tan( phi );
            }
            else {
                x /= c;
                y *= __Global.Sin( phi );
            }
            projectPost( ref _coords, x, y );
        }

        public override void Unproject3D_Ref(
           ref DRAROVEL_Point3D _coords
        )
        {
            double  lam, phi, c, x = 0, y = 0;

            unprojectPre( _coords, ref x, ref y );
            // The inverse mirrors the forward steps in reverse. It recovers the scaled phi from y,
            // takes its cosine c, unscales phi, divides x by Q_C_x*cos(phi), and then undoes the c
            // factor that the chosen forward branch applied.
            y /= Q_C_y;
            if( Q_tan_mode > 0 ) {
                phi = __Global.ArcTan( y );
            }
            else {
                phi = utAasin(y);
            }
            c = __Global.Cos( phi );
            phi /= Q_C_p ;
            lam = x / (Q_C_x * __Global.Cos( phi ));
            if( Q_tan_mode > 0 ) {
                lam /= c * c;
            }
            else {
                lam *= c;
            }

            unprojectPost( ref _coords, lam, phi );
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

            public override Type ActualType { get { return typeof(DRAROVEL_CSProjKavraisky_V); } }

            static MetaClass()
            {
                fInstance = new DRAROVEL_CSProjKavraisky_V.MetaClass();
            }

            public override Object @new(int _epsg, string _wkt) { return new DRAROVEL_CSProjKavraisky_V(_epsg, _wkt); }
        }
    }
}
