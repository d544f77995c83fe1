/*
 * Defines six spherical pseudocylindrical projections that share one pattern. Each constructor
 * sets the subtype, accepted parameters and flags, then calls datumChanged. Project3D_Ref passes a
 * point through projectPre, a forward formula and projectPost, and Unproject3D_Ref runs the
 * inverse between unprojectPre and unprojectPost. DRAROVEL_CSProjEckert_III keeps its four
 * coefficients in fields, and three subclasses reuse its formulas by overwriting those fields in
 * their own constructors. Each class has a nested MetaClass singleton whose @new builds an
 * instance from an EPSG code and a WKT string, which is also how CreateCopy works.
 */
namespace LorlaRel.NDK
{
    using System;
    
    using System.Xml.Serialization ;
    using LorlaRel.RTL;

    //!
    //! Eckert III Projection.
    //!

    public class DRAROVEL_CSProjEckert_III : DRAROVEL_CSProjAbstract
    {
        /// <summary>
        /// Scale on the forward x formula x = Q_C_x·l·(Q_A + utAsqrt(1 − Q_B·sp²)); subclasses
        /// overwrite this and the other three coefficients, so the formulas below must read only
        /// these fields, never literals.
        /// </summary>
        protected double Q_C_x;

        /// <summary>
        /// Scale on the forward y formula y = Q_C_y·sp; the inverse divides it out first.
        /// </summary>
        protected double Q_C_y;

        /// <summary>
        /// Offset added to the utAsqrt term in x, so it shifts the whole bracket that multiplies l.
        /// </summary>
        protected double Q_A;

        protected double Q_B;

        /// <summary>
        /// Virtual and also called from the base constructor, so in subclasses this override runs
        /// before their constructor bodies have set their fields; it reads only
        /// FParameters.CentralMeridian.
        /// </summary>
        protected internal override void datumChanged()
        {
            base.datumChanged();
            // Every class in this file passes these same literal bounds, so all six share one
            // validity setting keyed on the central meridian.
            setValidity( FParameters.CentralMeridian, 3.141418120664594, 0, 1.570621793869697
                         ) ;
        }

        public DRAROVEL_CSProjEckert_III( int _epsg, string _wkt )
            : base( _epsg, _wkt )
        {
            unchecked
            {
                FSubtype = DRAROVEL_CSProjType.gisProjectionTypePseudoCylindrical;
                FParametersSet = DRAROVEL_CSProjParameter.gppCentralMeridian
                                 | DRAROVEL_CSProjParameter.gppFalseEasting | DRAROVEL_CSProjParameter.gppFalseNorthing;
                FIsRevertible = true;
                FIsEllipsoid = false;
                FIsSpheroid = true;
                FDescription = "";
                // Coefficients are assigned before datumChanged so they are in place whenever that
                // call runs.
                Q_C_x = 0.4222382003157712;
                Q_C_y = 0.8444764006315424;
                Q_A = 1.0;
                Q_B = 0.4052847345693511;
                datumChanged();
            }
        }

        public override DRAROVEL_CSProjAbstract CreateCopy()
        {
            unchecked
            {
                // The copy is rebuilt from EPSG and WKT alone, so its coefficients come again from
                // the constructor; each subclass overrides this to keep its own type and values.
                return new DRAROVEL_CSProjEckert_III( EPSG, WKT );
            }
        }

        public override void Project3D_Ref( ref DRAROVEL_Point3D _coords )
        {
            unchecked
            {
                double _x, _y, l, sp;

                // Zeroed because C# requires ref arguments to be definitely assigned; projectPre
                // fills both from _coords.
                l = 0;
                sp = 0;
                projectPre( _coords, ref l, ref sp );
                // y depends only on sp, so it can be inverted on its own in Unproject3D_Ref.
                _y = Q_C_y * sp;
                // For a fixed sp the bracket is constant, so x is linear in l; only Q_A and Q_B
                // change the bracket's shape between subclasses.
                _x = (Q_C_x * l) * (Q_A + utAsqrt( 1 - Q_B * sp * sp ));
                projectPost( ref _coords, _x, _y );
            }
        }

        public override void Unproject3D_Ref( ref DRAROVEL_Point3D _coords )
        {
            unchecked
            {
                double x, y, lp, sp;

                lp = 0;
                sp = 0;
                unprojectPre( _coords, ref lp, ref sp );
                // The angle is recovered first because the x divisor on the next line depends on
                // it; after this line y holds that angle, not the projected value.
                y = sp / Q_C_y;
                // The divisor repeats the forward bracket with the same fields, so forward and
                // inverse stay paired for every subclass.
                x = lp / (Q_C_x * (Q_A + utAsqrt( 1 - Q_B * y * y )));
                unprojectPost( ref _coords, x, y );
            }
        }

        public override DRAROVEL_CSProjAbstract.MetaClass GetMetaClass()
        {
            // Returns this class's own singleton; each subclass overrides this so its own nested
            // MetaClass is found.
            return MetaClass.fInstance;
        }

        /// <summary>
        /// Declared with new to hide the base nested type; it describes the projection class and
        /// builds instances of it.
        /// </summary>
        public new class MetaClass : DRAROVEL_CSProjAbstract.MetaClass
        {
            /// <summary>
            /// Created once during type initialization and shared; both GetMetaClass and Instance
            /// return this same object.
            /// </summary>
            internal static readonly DRAROVEL_CSProjEckert_III.MetaClass fInstance = new DRAROVEL_CSProjEckert_III.
                MetaClass();

            public MetaClass()
            {
                unchecked
                {
                }
            }

            public static DRAROVEL_CSProjEckert_III.MetaClass Instance
            {
                get { return fInstance; }
            }

            public override Type ActualType
            {
                get { return typeof( DRAROVEL_CSProjEckert_III ); }
            }

            /// <summary>
            /// Factory that builds a projection from an EPSG code and a WKT string, the same pair
            /// CreateCopy passes.
            /// </summary>
            public override object @new( int _epsg, string _wkt )
            {
                return new DRAROVEL_CSProjEckert_III( _epsg, _wkt );
            }
        }
    }

    //!
    //! Putnins P1 Projection.
    //!

    public class DRAROVEL_CSProjPutnins_P1 : DRAROVEL_CSProjEckert_III
    {
        protected internal override void datumChanged()
        {
            // base here is DRAROVEL_CSProjEckert_III.datumChanged, which already makes this
            // setValidity call, so it runs twice with identical arguments.
            base.datumChanged();
            setValidity( FParameters.CentralMeridian, 3.141418120664594, 0, 1.570621793869697
                         ) ;
        }

        /// <summary>
        /// The base constructor runs first, setting the DRAROVEL_CSProjEckert_III coefficients and
        /// calling datumChanged; this body then overwrites the flags and all four coefficients and
        /// calls datumChanged again.
        /// </summary>
        public DRAROVEL_CSProjPutnins_P1( int _epsg, string _wkt )
            : base( _epsg, _wkt )
        {
            unchecked
            {
                FSubtype = DRAROVEL_CSProjType.gisProjectionTypePseudoCylindrical;
                FParametersSet = DRAROVEL_CSProjParameter.gppCentralMeridian
                                 | DRAROVEL_CSProjParameter.gppFalseEasting | DRAROVEL_CSProjParameter.gppFalseNorthing;
                FIsRevertible = true;
                FIsEllipsoid = false;
                FIsSpheroid = true;
                FDescription = "";
                // Q_C_x is exactly twice Q_C_y (1.8949 = 2 × 0.94745), and Q_A = -0.5 makes the
                // bracket utAsqrt(...) − 0.5; Project3D_Ref and Unproject3D_Ref are inherited
                // unchanged.
                Q_C_x = 1.8949;
                Q_C_y = 0.94745;
                Q_A = -0.5;
                Q_B = 0.3039635509270133;
                datumChanged();
            }
        }

        public override DRAROVEL_CSProjAbstract CreateCopy()
        {
            unchecked
            {
                return new DRAROVEL_CSProjPutnins_P1( EPSG, WKT );
            }
        }

        public override DRAROVEL_CSProjAbstract.MetaClass GetMetaClass()
        {
            return MetaClass.fInstance;
        }

        public new class MetaClass : DRAROVEL_CSProjEckert_III.MetaClass
        {
            internal static readonly DRAROVEL_CSProjPutnins_P1.MetaClass fInstance = new DRAROVEL_CSProjPutnins_P1.
                MetaClass();

            public MetaClass()
            {
                unchecked
                {
                }
            }

            public static DRAROVEL_CSProjPutnins_P1.MetaClass Instance
            {
                get { return fInstance; }
            }

            public override Type ActualType
            {
                get { return typeof( DRAROVEL_CSProjPutnins_P1 ); }
            }

            public override object @new( int _epsg, string _wkt )
            {
                return new DRAROVEL_CSProjPutnins_P1( _epsg, _wkt );
            }
        }
    }

    //!
    //! Wagner VI Projection.
    //!

    public class DRAROVEL_CSProjWagner_VI : DRAROVEL_CSProjEckert_III
    {
        protected internal override void datumChanged()
        {
            base.datumChanged();
            setValidity( FParameters.CentralMeridian, 3.141418120664594, 0, 1.570621793869697
                         ) ;
        }

        public DRAROVEL_CSProjWagner_VI( int _epsg, string _wkt )
            : base( _epsg, _wkt )
        {
            unchecked
            {
                FSubtype = DRAROVEL_CSProjType.gisProjectionTypePseudoCylindrical;
                FParametersSet = DRAROVEL_CSProjParameter.gppCentralMeridian
                                 | DRAROVEL_CSProjParameter.gppFalseEasting | DRAROVEL_CSProjParameter.gppFalseNorthing;
                FIsRevertible = true;
                FIsEllipsoid = false;
                FIsSpheroid = true;
                FDescription = "";
                // With Q_A = 0 the forward x reduces to 0.94745·l·utAsqrt(1 − Q_B·sp²); Q_B
                // matches DRAROVEL_CSProjPutnins_P1.
                Q_C_x = 0.94745;
                Q_C_y = 0.94745;
                Q_A = 0.0;
                Q_B = 0.3039635509270133;
                datumChanged();
            }
        }

        public override DRAROVEL_CSProjAbstract CreateCopy()
        {
            unchecked
            {
                return new DRAROVEL_CSProjWagner_VI( EPSG, WKT );
            }
        }

        public override DRAROVEL_CSProjAbstract.MetaClass GetMetaClass()
        {
            return MetaClass.fInstance;
        }

        public new class MetaClass : DRAROVEL_CSProjEckert_III.MetaClass
        {
            internal static readonly DRAROVEL_CSProjWagner_VI.MetaClass fInstance = new DRAROVEL_CSProjWagner_VI.
                MetaClass();

            public MetaClass()
            {
                unchecked
                {
                }
            }

            public static DRAROVEL_CSProjWagner_VI.MetaClass Instance
            {
                get { return fInstance; }
            }

            public override Type ActualType
            {
                get { return typeof( DRAROVEL_CSProjWagner_VI ); }
            }

            public override object @new( int _epsg, string _wkt )
            {
                return new DRAROVEL_CSProjWagner_VI( _epsg, _wkt );
            }
        }
    }

    //!
    //! Kavraisky VII Projection.
    //!

    public class DRAROVEL_CSProjKavraisky_VII : DRAROVEL_CSProjEckert_III
    {
        protected internal override void datumChanged()
        {
            base.datumChanged();
            setValidity( FParameters.CentralMeridian, 3.141418120664594, 0, 1.570621793869697
                         ) ;
        }

        public DRAROVEL_CSProjKavraisky_VII( int _epsg, string _wkt )
            : base( _epsg, _wkt )
        {
            unchecked
            {
                FSubtype = DRAROVEL_CSProjType.gisProjectionTypePseudoCylindrical;
                FParametersSet = DRAROVEL_CSProjParameter.gppCentralMeridian
                                 | DRAROVEL_CSProjParameter.gppFalseEasting | DRAROVEL_CSProjParameter.gppFalseNorthing;
                FIsRevertible = true;
                FIsEllipsoid = false;
                FIsSpheroid = true;
                FDescription = "";
                // Q_C_y = 1.0 leaves y equal to sp and the inverse angle equal to the input y; Q_A
                // = 0 as in DRAROVEL_CSProjWagner_VI.
                Q_C_x = 0.866025403784400;
                Q_C_y = 1.0;
                Q_A = 0.0;
                Q_B = 0.3039635509270133;
                datumChanged();
            }
        }

        public override DRAROVEL_CSProjAbstract CreateCopy()
        {
            unchecked
            {
                return new DRAROVEL_CSProjKavraisky_VII( EPSG, WKT );
            }
        }

        public override DRAROVEL_CSProjAbstract.MetaClass GetMetaClass()
        {
            return MetaClass.fInstance;
        }

        public new class MetaClass : DRAROVEL_CSProjEckert_III.MetaClass
        {
            internal static readonly DRAROVEL_CSProjKavraisky_VII.MetaClass fInstance = new DRAROVEL_CSProjKavraisky_VII
                .MetaClass();

            public MetaClass()
            {
                unchecked
                {
                }
            }

            public static DRAROVEL_CSProjKavraisky_VII.MetaClass Instance
            {
                get { return fInstance; }
            }

            public override Type ActualType
            {
                get { return typeof( DRAROVEL_CSProjKavraisky_VII ); }
            }

            public override object @new( int _epsg, string _wkt )
            {
                return new DRAROVEL_CSProjKavraisky_VII( _epsg, _wkt );
            }
        }
    }

    //!
    //! Eckert IV Projection.
    //!

    public class DRAROVEL_CSProjEckert_IV : DRAROVEL_CSProjAbstract
    {
        /// <summary>
        /// Keeps no coefficient fields; its constants are written into the formulas below.
        /// </summary>
        protected internal override void datumChanged()
        {
            base.datumChanged();
            setValidity( FParameters.CentralMeridian, 3.141418120664594, 0, 1.570621793869697
                         ) ;
        }

        public DRAROVEL_CSProjEckert_IV( int _epsg, string _wkt )
            : base( _epsg, _wkt )
        {
            unchecked
            {
                FSubtype = DRAROVEL_CSProjType.gisProjectionTypePseudoCylindrical;
                FParametersSet = DRAROVEL_CSProjParameter.gppCentralMeridian
                                 | DRAROVEL_CSProjParameter.gppFalseEasting | DRAROVEL_CSProjParameter.gppFalseNorthing;
                FIsRevertible = true;
                FIsEllipsoid = false;
                FIsSpheroid = true;
                FDescription = "";
                datumChanged();
            }
        }

        public override DRAROVEL_CSProjAbstract CreateCopy()
        {
            unchecked
            {
                return new DRAROVEL_CSProjEckert_IV( EPSG, WKT );
            }
        }

        public override void Project3D_Ref( ref DRAROVEL_Point3D _coords )
        {
            unchecked
            {
                double l, sp, x, y;
                int k;
                double c, s, v;

                l = 0;
                sp = 0;
                projectPre( _coords, ref l, ref sp );
                // v is the target value: the loop looks for an angle t with t + sin t·(cos t + 2)
                // = v.
                v = 3.5707963267948966 * Math.Sin( sp );
                // y is scratch here, holding sp² for the polynomial starting guess; it is reused
                // below as the Newton step.
                y = sp * sp;
                sp *= 0.895168 + y * (0.0218849 + y * 0.00826809);
                // k counts the passes left, so the loop runs at most six Newton steps.
                k = 6;
                while( k > 0 )
                {
                    --k;
                    c = LorlaRel.RTL.__Global.Cos( sp );
                    s = LorlaRel.RTL.__Global.Sin( sp );
                    // Newton step: numerator is t + s(c + 2) − v, denominator its derivative 1 +
                    // c(c + 2) − s².
                    y = (sp + s * (c + 2) - v) / (1 + c * (c + 2) - s * s);
                    sp -= y;
                    // Example: for sp = 0, v = 0 and the guess is 0, so the first step is 0 and
                    // the loop breaks with k = 5, giving x = 2·0.4222382003157712·l and y = 0.
                    if( Math.Abs( y ) < 1e-007 )
                        break;
                }
                // If k ends at zero, x drops the (1 + cos) factor and y is pinned to the positive
                // or negative constant by the sign of sp.
                if( k == 0 )
                {
                    {
                        x = 0.4222382003157712 * l;
                        if( sp < 0 )
                            y = -1.3265004281770023;
                        else
                            y = 1.3265004281770023;
                    }
                }
                else
                {
                    // Normal path: both coordinates come from the solved angle, and x uses the
                    // same (1 + cos) factor the inverse divides by.
                    x = 0.4222382003157712 * l * (1 + LorlaRel.RTL.__Global.Cos( sp ));
                    y = 1.3265004281770023 * LorlaRel.RTL.__Global.Sin( sp );
                }
                projectPost( ref _coords, x, y );
            }
        }

        public override void Unproject3D_Ref( ref DRAROVEL_Point3D _coords )
        {
            unchecked
            {
                double lp, sp;
                double c;

                lp = 0;
                sp = 0;
                unprojectPre( _coords, ref lp, ref sp );
                // The inverse needs no iteration: it recovers the solved angle from y, then
                // longitude from its cosine, then latitude from the relation the forward loop
                // solved.
                sp = utAasin( sp / 1.3265004281770023 );
                c = LorlaRel.RTL.__Global.Cos( sp );
                // Computed before sp is replaced, because it needs the cosine of the recovered
                // angle, not of the final latitude.
                lp = lp / (0.4222382003157712 * (1 + c));
                sp = utAasin( (sp + LorlaRel.RTL.__Global.Sin( sp ) * (c + 2)) / 3.5707963267948966 );
                unprojectPost( ref _coords, lp, sp );
            }
        }

        public override DRAROVEL_CSProjAbstract.MetaClass GetMetaClass()
        {
            return MetaClass.fInstance;
        }

        public new class MetaClass : DRAROVEL_CSProjAbstract.MetaClass
        {
            internal static readonly DRAROVEL_CSProjEckert_IV.MetaClass fInstance = new DRAROVEL_CSProjEckert_IV.
                MetaClass();

            public MetaClass()
            {
                unchecked
                {
                }
            }

            public static DRAROVEL_CSProjEckert_IV.MetaClass Instance
            {
                get { return fInstance; }
            }

            public override Type ActualType
            {
                get { return typeof( DRAROVEL_CSProjEckert_IV ); }
            }

            public override object @new( int _epsg, string _wkt )
            {
                return new DRAROVEL_CSProjEckert_IV( _epsg, _wkt );
            }
        }
    }

    //!
    //! Eckert V Projection.
    //!

    public class DRAROVEL_CSProjEckert_V : DRAROVEL_CSProjAbstract
    {
        /// <summary>
        /// Same validity bounds as every class in this file.
        /// </summary>
        protected internal override void datumChanged()
        {
            base.datumChanged();
            setValidity( FParameters.CentralMeridian, 3.141418120664594, 0, 1.570621793869697
                         ) ;
        }

        public DRAROVEL_CSProjEckert_V( int _epsg, string _wkt )
            : base( _epsg, _wkt )
        {
            unchecked
            {
                FSubtype = DRAROVEL_CSProjType.gisProjectionTypePseudoCylindrical;
                FParametersSet = DRAROVEL_CSProjParameter.gppCentralMeridian
                                 | DRAROVEL_CSProjParameter.gppFalseEasting | DRAROVEL_CSProjParameter.gppFalseNorthing;
                FIsRevertible = true;
                FIsEllipsoid = false;
                FIsSpheroid = true;
                FDescription = "";
                datumChanged();
            }
        }

        public override DRAROVEL_CSProjAbstract CreateCopy()
        {
            unchecked
            {
                return new DRAROVEL_CSProjEckert_V( EPSG, WKT );
            }
        }

        public override void Project3D_Ref( ref DRAROVEL_Point3D _coords )
        {
            unchecked
            {
                double lamb, phi, x, y;

                lamb = 0;
                phi = 0;
                projectPre( _coords, ref lamb, ref phi );
                // Closed form with no iteration; example: lamb = 1, phi = 0 gives x =
                // 2·0.4410127717245515 = 0.882025543449103 and y = 0.
                x = 0.4410127717245515 * (1 + Math.Cos( phi )) * lamb;
                y = 0.882025543449103 * phi;
                projectPost( ref _coords, x, y );
            }
        }

        public override void Unproject3D_Ref( ref DRAROVEL_Point3D _coords )
        {
            unchecked
            {
                double lp, phi;

                lp = 0;
                phi = 0;
                unprojectPre( _coords, ref lp, ref phi );
                // The two inverse constants are reciprocals of the forward ones
                // (1.133754013619113·0.882025543449103 ≈ 1 and
                // 2.267508027238226·0.4410127717245515 ≈ 1), so the round trip restores the input.
                phi = 1.133754013619113 * phi;
                // phi is recovered first because the divisor needs its cosine; continuing the
                // example, x = 0.882025543449103 gives phi = 0 and lp ≈
                // 2.267508027238226·0.882025543449103/2 ≈ 1.
                lp = 2.267508027238226 * lp / (1 + Math.Cos( phi ));
                unprojectPost( ref _coords, lp, phi );
            }
        }

        public override DRAROVEL_CSProjAbstract.MetaClass GetMetaClass()
        {
            return MetaClass.fInstance;
        }

        /// <summary>
        /// Derives straight from the abstract descriptor, like DRAROVEL_CSProjEckert_IV, because
        /// this class has no Eckert III coefficients.
        /// </summary>
        public new class MetaClass : DRAROVEL_CSProjAbstract.MetaClass
        {
            internal static readonly DRAROVEL_CSProjEckert_V.MetaClass fInstance = new DRAROVEL_CSProjEckert_V.MetaClass();

            public MetaClass()
            {
                unchecked
                {
                }
            }

            public static DRAROVEL_CSProjEckert_V.MetaClass Instance
            {
                get { return fInstance; }
            }

            public override Type ActualType
            {
                get { return typeof( DRAROVEL_CSProjEckert_V ); }
            }

            public override object @new( int _epsg, string _wkt )
            {
                return new DRAROVEL_CSProjEckert_V( _epsg, _wkt );
            }
        }
    }
}
