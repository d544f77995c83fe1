/*
 * Implements an equirectangular mapping in which latitude passes through unchanged and longitude
 * is multiplied by the cosine of the first standard parallel. datumChanged stores that factor in
 * Q_rc; Project3D_Ref multiplies by it and Unproject3D_Ref divides by it. datumChanged therefore
 * has to run whenever StandardParallel_1 changes. Both transforms are framed by the base class's
 * pre and post steps, which hand over working coordinates and write results back into the point. A
 * nested MetaClass singleton reports the type and creates instances from an EPSG code and WKT
 * text.
 */
namespace LorlaRel.NDK
{
    using System;
    using System.Runtime.InteropServices;

    using LorlaRel.RTL;

    #pragma warning disable 1591

    /// <summary>
    ///   Plate Carree projection parameters.
    /// </summary>
    [StructLayout( LayoutKind.Auto, CharSet=CharSet.Auto )]
    public class DRAROVEL_CSProjPlateCarree : DRAROVEL_CSProjAbstract
    {
        /// <summary>
        /// East-west scale, cos(StandardParallel_1); it is 1 when that parallel is the equator.
        /// </summary>
        protected double Q_rc;

        protected override internal void datumChanged()
        {
            base.datumChanged();

            Q_rc = __Global.Cos(FParameters.StandardParallel_1);
            // A negative cosine means the parallel lies more than 90° from the equator. FError is
            // set to 101, yet Q_rc keeps the negative value and the validity range is still set.
            if (Q_rc < 0)
            {
                FError = 101;
            }

            setValidity(
                            FParameters.CentralMeridian,
                            3.14141812066459349555,
                            0,
                            1.5706217938696968889);
        }
        public DRAROVEL_CSProjPlateCarree(
            int _epsg,
            string _wkt
        )
            : base(
                 _epsg,
                 _wkt
            )
        {
            FSubtype = DRAROVEL_CSProjType.gisProjectionTypeCylindrical;
            FParametersSet =  DRAROVEL_CSProjParameter.gppCentralMeridian
                            | DRAROVEL_CSProjParameter.gppFalseEasting
                            | DRAROVEL_CSProjParameter.gppFalseNorthing
                            | DRAROVEL_CSProjParameter.gppStandardParallel_1
                            ;
            FIsRevertible = true;
            FIsEllipsoid  = false;
            FIsSpheroid   = true;
            FDescription  = "WGS 84 / Plate Carree";

            // Computes Q_rc from whatever StandardParallel_1 holds once the parameter set is in
            // place.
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
                    return typeof( DRAROVEL_CSProjPlateCarree );
                }
            }
            #endregion

            #region override new

                public override Object @new(
                                                int _epsg,
                                                string _wkt
                                            )
                {
                    return new DRAROVEL_CSProjPlateCarree(
                                                        _epsg,
                                                        _wkt
                                                     );
                }

            #endregion
        }

        #region Public

        public override DRAROVEL_CSProjAbstract CreateCopy()
        {
            // The copy runs the constructor again from EPSG and WKT.
            return new DRAROVEL_CSProjPlateCarree(EPSG, WKT);
        }

        public override void Project3D_Ref(
            ref DRAROVEL_Point3D _coords
        )
        {
            double x  = 0.0 ;
            double y  = 0.0;

            projectPre( _coords, ref x, ref y );

            // Example: with StandardParallel_1 at 60°, Q_rc = 0.5, so x = 1.0 projects to X = 0.5
            // while Y equals y.
            double X = Q_rc * x;
            double Y = y;

            projectPost(ref _coords, X, Y );
        }
        public override void Unproject3D_Ref(
                                                ref DRAROVEL_Point3D _coords
                                            )
        {
            double x, y  ;
            double X = 0.0;
            double Y = 0.0;

            unprojectPre( _coords, ref X, ref Y );

            y = Y;
            // Undoes the forward scaling. Q_rc must be nonzero for the division to give a finite
            // longitude.
            x = X / Q_rc;

            unprojectPost( ref _coords, x, y );
        }

        public override DRAROVEL_CSProjAbstract.MetaClass GetMetaClass()
        {
            return DRAROVEL_CSProjPlateCarree.MetaClass.Instance;
        }
        #endregion
    }
    #pragma warning restore 1591
}
