namespace LorlaRel.NDK
{
    using System ;
    using System.Runtime.InteropServices;

    using LorlaRel.RTL;

    #region DRAROVEL_CSProjTissot
    /// <summary>
    /// Class to handle Tissot projection on populated ellipsoids.
    /// </summary>
    [StructLayout( LayoutKind.Auto, CharSet = CharSet.Auto)]
    public class DRAROVEL_CSProjTissot : DRAROVEL_CSProjEuler
    {
        #region public

        #region protected internal methods


            /// <summary>
            /// Recomputes the validity window from the current parameters; besides the constructor,
            /// any caller that changes the standard parallels or central meridian must run this
            /// again, or the window keeps the old midpoint.
            /// </summary>
            protected internal override void datumChanged()
            {
                // The base recalculation runs first, so whatever it derives is in place before
                // this class sets its own validity.
                base.datumChanged() ;
                // The window is keyed to the midpoint of the two standard parallels; with the
                // constructor defaults of 29.5 and 45.5 degrees the midpoint corresponds to 37.5
                // degrees.
                double sp = (FParameters.StandardParallel_1 + FParameters.StandardParallel_2) * 0.5 ;
                // The sign of the midpoint picks the call, but for Tissot both calls pass the same
                // six values, so the window is the same for either hemisphere; the first argument
                // follows the current central meridian.
                if (sp >= 0)
                    setValidity( FParameters.CentralMeridian,
                                 3.141418120664594,
                                 sp,
                                 3.141418120664594,
                                 -1.570621793869697,
                                 1.570621793869697);
                else
                    setValidity( FParameters.CentralMeridian,
                                 3.141418120664594,
                                 sp,
                                 3.141418120664594,
                                 -1.570621793869697,
                                 1.570621793869697);
            }

        #endregion protected internal methods

        #region public methods

            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="_epsg">
            /// epsg value
            /// </param>
            /// <param name="_wkt">
            /// wkt name
            /// </param>
            public DRAROVEL_CSProjTissot( int     _epsg,
                                      string  _wkt
                                      ) : base( _epsg,
                                                _wkt
                                                )
            {
                // The base constructor has already run with the EPSG code and WKT name, so every
                // value set below overrides whatever the base left in these fields.
                FSubtype = DRAROVEL_CSProjType.gisProjectionTypeConic ;
                // Bit flags naming the six parameters this projection accepts: central meridian,
                // latitude of origin, false easting and northing, and both standard parallels.
                FParametersSet = DRAROVEL_CSProjParameter.gppCentralMeridian |
                                 DRAROVEL_CSProjParameter.gppLatitudeOfOrigin |
                                 DRAROVEL_CSProjParameter.gppFalseEasting |
                                 DRAROVEL_CSProjParameter.gppFalseNorthing |
                                 DRAROVEL_CSProjParameter.gppStandardParallel_1 |
                                 DRAROVEL_CSProjParameter.gppStandardParallel_2
                                 ;
                // Marks the projection as invertible and as usable on a spheroid but not on an
                // ellipsoid; these flags are only stored here.
                FIsRevertible = true ;
                FIsEllipsoid  = false ;
                FIsSpheroid   = true ;
                FDescription  = "" ;
                // Default parallels of 29.5 and 45.5 degrees, stored through DegToRad; they must
                // be set before datumChanged, which reads them.
                FParameters.StandardParallel_1 = LorlaRel.RTL.__Global.DegToRad( 29.5 ) ;
                FParameters.StandardParallel_2 = LorlaRel.RTL.__Global.DegToRad( 45.5 ) ;

                // Q_mode 5 is what sets Tissot apart from its siblings in this file, which store
                // 1, 2, 3, 6 and 4.
                Q_mode = 5 ;

                // Called last, after the parallels and Q_mode are in place, so the validity window
                // reflects the defaults above.
                datumChanged() ;
            }

            /// <summary>
            /// <see cref="LorlaRel.NDK.DRAROVEL_CSProjAbstract.CreateCopy"/>
            /// </summary>
            public override DRAROVEL_CSProjAbstract CreateCopy()
            {
                var o = this;
                DRAROVEL_CSProjAbstract oPrj ;
                    // The copy is built only from EPSG and WKT, so its constructor resets the
                    // standard parallels to 29.5 and 45.5 degrees; parameter changes made on this
                    // instance after construction are not carried over.
                    oPrj = new DRAROVEL_CSProjTissot( o.EPSG, o.WKT ) ;

                return oPrj ;
            }

            /// <summary>
            /// Metaclass of this object.
            /// </summary>
            public override DRAROVEL_CSProjAbstract.MetaClass GetMetaClass()
            {
                // Returns the nested MetaClass singleton, not the base class's, so metaclass
                // lookups resolve to DRAROVEL_CSProjTissot.
                return MetaClass.fInstance ;
            }
        #endregion public methods
        #endregion public

        #region MetaFactory
        /// <summary>
        /// Metaclass hiding the base MetaClass with new; LayoutKind.Auto lets the runtime order
        /// fields freely, so the type cannot be marshaled by layout.
        /// </summary>
        [StructLayout( LayoutKind.Auto, CharSet = CharSet.Auto)]
        new public class MetaClass : DRAROVEL_CSProjEuler.MetaClass
        {
            /// <summary>
            /// Metaclass instance.
            /// </summary>
            internal static readonly MetaClass fInstance = new MetaClass() ;

            /// <summary>
            /// Singleton constructor.
            /// </summary>
            public MetaClass( ) : base( )
            {
            }

            /// <summary>
            /// <see cref="LorlaRel.RTL.DRAROVEL_Object.Instance"/>
            /// </summary>
            public static new  MetaClass Instance
            {
                get
                {
                    // Returns the same static instance that GetMetaClass hands out, even though
                    // the public constructor allows other instances to be made.
                    return fInstance ;
                }
            }
            #region non-static ---------------------------------
            /// <summary>
            /// Regular factory. For delphi compatibility ONLY!
            /// Do not use in user code. Use new() instead
            /// </summary>
            /// <param name="_epsg">epsg code</param>
            /// <param name="_wkt">projection name</param>
            /// <returns>Object of DRAROVEL_CSProjTissot.</returns>
            public override object @new(int         _epsg,
                                        string      _wkt
                                        )
            {
                 // Each call builds a new projection, running the full constructor with its
                 // defaults and its datumChanged call.
                 return new DRAROVEL_CSProjTissot(
                                  _epsg,
                                  _wkt
                                  ) ;
            }

            /// <summary>
            /// <see cref="LorlaRel.RTL.DRAROVEL_ObjectMeta.ActualType"/>
            /// </summary>
            public override Type ActualType
            {
                get
                {
                    // Reports the concrete projection type this metaclass creates, matching what
                    // @new returns.
                    return typeof(DRAROVEL_CSProjTissot) ;
                }
            }
            #endregion non-static ------------------------------
        }
        #endregion MetaFactory
    }
    #endregion DRAROVEL_CSProjTissot

    #region DRAROVEL_CSProjMurdoch_I
    /// <summary>
    /// Class to handle Murdoch_I projection on populated ellipsoids.
    /// </summary>
    [StructLayout( LayoutKind.Auto, CharSet = CharSet.Auto)]
    public class DRAROVEL_CSProjMurdoch_I : DRAROVEL_CSProjEuler
    {
        #region public

        #region protected internal methods


            protected internal override void datumChanged()
            {
                // Base recalculation first, then this class's validity call, so its limits are set
                // after anything the base derives.
                base.datumChanged() ;
                // For the defaults of 29.5 and 45.5 degrees the midpoint corresponds to 37.5
                // degrees, which is positive, so the first branch runs.
                double sp = (FParameters.StandardParallel_1 + FParameters.StandardParallel_2) * 0.5 ;
                // Both branches pass identical values for Murdoch I, so only the central meridian
                // and the midpoint change the result.
                if (sp >= 0)
                    setValidity( FParameters.CentralMeridian,
                                 3.141418120664594,
                                 sp,
                                 3.141418120664594,
                                 -1.570621793869697,
                                 1.570621793869697);
                else
                    setValidity( FParameters.CentralMeridian,
                                 3.141418120664594,
                                 sp,
                                 3.141418120664594,
                                 -1.570621793869697,
                                 1.570621793869697);
            }

        #endregion protected internal methods

        #region public methods

            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="_epsg">
            /// epsg value
            /// </param>
            /// <param name="_wkt">
            /// wkt name
            /// </param>
            public DRAROVEL_CSProjMurdoch_I( int     _epsg,
                                         string  _wkt
                                         ) : base( _epsg,
                                                   _wkt
                                                   )
            {
                // Runs after the base constructor has handled EPSG and WKT; the assignments below
                // replace the base values.
                FSubtype = DRAROVEL_CSProjType.gisProjectionTypeConic ;
                FParametersSet = DRAROVEL_CSProjParameter.gppCentralMeridian |
                                 DRAROVEL_CSProjParameter.gppLatitudeOfOrigin |
                                 DRAROVEL_CSProjParameter.gppFalseEasting |
                                 DRAROVEL_CSProjParameter.gppFalseNorthing |
                                 DRAROVEL_CSProjParameter.gppStandardParallel_1 |
                                 DRAROVEL_CSProjParameter.gppStandardParallel_2
                                 ;
                // Invertible, spheroid-only configuration, the same flags as the other classes in
                // this file.
                FIsRevertible = true ;
                FIsEllipsoid  = false ;
                FIsSpheroid   = true ;
                FDescription  = "" ;
                // Same defaults as Tissot, 29.5 and 45.5 degrees, needed before datumChanged reads
                // them.
                FParameters.StandardParallel_1 = LorlaRel.RTL.__Global.DegToRad( 29.5 ) ;
                FParameters.StandardParallel_2 = LorlaRel.RTL.__Global.DegToRad( 45.5 ) ;

                Q_mode = 1 ;

                // Must stay after the Q_mode and parallel assignments so the first validity window
                // uses them.
                datumChanged() ;
            }

            /// <summary>
            /// <see cref="LorlaRel.NDK.DRAROVEL_CSProjAbstract.CreateCopy"/>
            /// </summary>
            public override DRAROVEL_CSProjAbstract CreateCopy()
            {
                var o = this;
                DRAROVEL_CSProjAbstract oPrj ;
                    // A fresh object from EPSG and WKT alone; the copy gets the default parallels,
                    // not this instance's current ones.
                    oPrj = new DRAROVEL_CSProjMurdoch_I( o.EPSG, o.WKT ) ;

                return oPrj ;
            }

            /// <summary>
            /// Metaclass of this object.
            /// </summary>
            public override DRAROVEL_CSProjAbstract.MetaClass GetMetaClass()
            {
                return MetaClass.fInstance ;
            }
        #endregion public methods
        #endregion public

        #region MetaFactory
        [StructLayout( LayoutKind.Auto, CharSet = CharSet.Auto)]
        new public class MetaClass : DRAROVEL_CSProjEuler.MetaClass
        {
            /// <summary>
            /// Metaclass instance.
            /// </summary>
            internal static readonly MetaClass fInstance = new MetaClass() ;

            /// <summary>
            /// Singleton constructor.
            /// </summary>
            public MetaClass( ) : base( )
            {
            }

            /// <summary>
            /// <see cref="LorlaRel.RTL.DRAROVEL_Object.Instance"/>
            /// </summary>
            public static new  MetaClass Instance
            {
                get
                {
                    // Shared singleton, created once when the nested type is initialized.
                    return fInstance ;
                }
            }
            #region non-static ---------------------------------
            /// <summary>
            /// Regular factory. For delphi compatibility ONLY!
            /// Do not use in user code. Use new() instead
            /// </summary>
            /// <param name="_epsg">epsg code</param>
            /// <param name="_wkt">projection name</param>
            /// <returns>Object of DRAROVEL_CSProjMurdoch_I.</returns>
            public override object @new(int         _epsg,
                                        string      _wkt
                                        )
            {
                 return new DRAROVEL_CSProjMurdoch_I(
                                  _epsg,
                                  _wkt
                                  ) ;
            }

            /// <summary>
            /// <see cref="LorlaRel.RTL.DRAROVEL_ObjectMeta.ActualType"/>
            /// </summary>
            public override Type ActualType
            {
                get
                {
                    // Concrete type produced by @new above.
                    return typeof(DRAROVEL_CSProjMurdoch_I) ;
                }
            }
            #endregion non-static ------------------------------
        }
        #endregion MetaFactory
    }
    #endregion DRAROVEL_CSProjMurdoch_I

    #region DRAROVEL_CSProjMurdoch_II
    /// <summary>
    /// Class to handle Murdoch_II projection on populated ellipsoids.
    /// </summary>
    [StructLayout( LayoutKind.Auto, CharSet = CharSet.Auto)]
    public class DRAROVEL_CSProjMurdoch_II : DRAROVEL_CSProjEuler
    {
        #region public

        #region protected internal methods


            /// <summary>
            /// Recomputes the Murdoch II window; unlike most classes here, the two branches set
            /// different limits depending on the hemisphere of the parallels.
            /// </summary>
            protected internal override void datumChanged()
            {
                // Runs the base recalculation before this class fixes its own limits.
                base.datumChanged() ;
                // Midpoint of the parallels; with the defaults of 29.5 and 45.5 degrees it
                // corresponds to 37.5 degrees, so the non-negative branch is taken.
                double sp = (FParameters.StandardParallel_1 + FParameters.StandardParallel_2) * 0.5 ;
                // A zero midpoint counts as non-negative; the non-negative branch passes
                // -0.610690705272816 and 1.570621793869697 as the last two values, while the
                // negative branch passes -1.570621793869697 and 0.610690705272816, mirroring the
                // limit.
                if (sp >= 0)
                    setValidity( FParameters.CentralMeridian,
                                 3.141418120664594,
                                 sp,
                                 1.570621793869697,
                                 -0.610690705272816,
                                 1.570621793869697);
                else
                    setValidity( FParameters.CentralMeridian,
                                 3.141418120664594,
                                 sp,
                                 1.570621793869697,
                                 -1.570621793869697,
                                 0.610690705272816);
            }

        #endregion protected internal methods

        #region public methods

            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="_epsg">
            /// epsg value
            /// </param>
            /// <param name="_wkt">
            /// wkt name
            /// </param>
            public DRAROVEL_CSProjMurdoch_II( int     _epsg,
                                          string  _wkt
                                          ) : base( _epsg,
                                                    _wkt
                                                    )
            {
                // Base constructor has run; these assignments configure Murdoch II on top of it.
                FSubtype = DRAROVEL_CSProjType.gisProjectionTypeConic ;
                FParametersSet = DRAROVEL_CSProjParameter.gppCentralMeridian |
                                 DRAROVEL_CSProjParameter.gppLatitudeOfOrigin |
                                 DRAROVEL_CSProjParameter.gppFalseEasting |
                                 DRAROVEL_CSProjParameter.gppFalseNorthing |
                                 DRAROVEL_CSProjParameter.gppStandardParallel_1 |
                                 DRAROVEL_CSProjParameter.gppStandardParallel_2
                                 ;
                // Invertible and spheroid-only, like every class in this file.
                FIsRevertible = true ;
                FIsEllipsoid  = false ;
                FIsSpheroid   = true ;
                FDescription  = "" ;
                // Default parallels 29.5 and 45.5 degrees, whose positive midpoint selects the
                // first validity branch.
                FParameters.StandardParallel_1 = LorlaRel.RTL.__Global.DegToRad( 29.5 ) ;
                FParameters.StandardParallel_2 = LorlaRel.RTL.__Global.DegToRad( 45.5 ) ;

                Q_mode = 2 ;

                // Sets the first validity window from the defaults just stored.
                datumChanged() ;
            }

            /// <summary>
            /// <see cref="LorlaRel.NDK.DRAROVEL_CSProjAbstract.CreateCopy"/>
            /// </summary>
            public override DRAROVEL_CSProjAbstract CreateCopy()
            {
                var o = this;
                DRAROVEL_CSProjAbstract oPrj ;
                    // The copy is rebuilt from EPSG and WKT, so it starts from the default
                    // parallels and the positive-midpoint validity branch.
                    oPrj = new DRAROVEL_CSProjMurdoch_II( o.EPSG, o.WKT ) ;

                return oPrj ;
            }

            /// <summary>
            /// Metaclass of this object.
            /// </summary>
            public override DRAROVEL_CSProjAbstract.MetaClass GetMetaClass()
            {
                // Returns the Murdoch II metaclass singleton.
                return MetaClass.fInstance ;
            }
        #endregion public methods

        #endregion public

        #region MetaFactory
        /// <summary>
        /// Nested metaclass that hides the base one, with a single static instance.
        /// </summary>
        [StructLayout( LayoutKind.Auto, CharSet = CharSet.Auto)]
        new public class MetaClass : DRAROVEL_CSProjEuler.MetaClass
        {
            /// <summary>
            /// Metaclass instance.
            /// </summary>
            internal static readonly MetaClass fInstance = new MetaClass() ;

            /// <summary>
            /// Singleton constructor.
            /// </summary>
            public MetaClass( ) : base( )
            {
            }

            /// <summary>
            /// <see cref="LorlaRel.RTL.DRAROVEL_Object.Instance"/>
            /// </summary>
            public static new  MetaClass Instance
            {
                get
                {
                    // Always the same instance that GetMetaClass returns.
                    return fInstance ;
                }
            }
            #region non-static ---------------------------------
            /// <summary>
            /// Regular factory. For delphi compatibility ONLY!
            /// Do not use in user code. Use new() instead
            /// </summary>
            /// <param name="_epsg">epsg code</param>
            /// <param name="_wkt">projection name</param>
            /// <returns>Object of DRAROVEL_CSProjMurdoch_II.</returns>
            public override object @new(int         _epsg,
                                        string      _wkt
                                        )
            {
                 // Builds a new Murdoch II projection with its constructor defaults.
                 return new DRAROVEL_CSProjMurdoch_II(
                                  _epsg,
                                  _wkt
                                  ) ;
            }

            /// <summary>
            /// <see cref="LorlaRel.RTL.DRAROVEL_ObjectMeta.ActualType"/>
            /// </summary>
            public override Type ActualType
            {
                get
                {
                    // Concrete type that @new produces.
                    return typeof(DRAROVEL_CSProjMurdoch_II) ;
                }
            }
            #endregion non-static ------------------------------
        }
        #endregion MetaFactory
    }
    #endregion DRAROVEL_CSProjMurdoch_II

    #region DRAROVEL_CSProjMurdoch_III
    /// <summary>
    /// Class to handle Murdoch_III projection on populated ellipsoids.
    /// </summary>
    [StructLayout( LayoutKind.Auto, CharSet = CharSet.Auto)]
    public class DRAROVEL_CSProjMurdoch_III : DRAROVEL_CSProjEuler
    {
        #region public

        #region protected internal methods


            /// <summary>
            /// Validity recalculation for Murdoch III, driven by the mean of the two standard
            /// parallels.
            /// </summary>
            protected internal override void datumChanged()
            {
                // Base work first so this class's setValidity comes after it.
                base.datumChanged() ;
                // Defaults of 29.5 and 45.5 degrees give a midpoint corresponding to 37.5 degrees.
                double sp = (FParameters.StandardParallel_1 + FParameters.StandardParallel_2) * 0.5 ;
                // As with Tissot and Murdoch I, both branches pass the same six values, so the
                // midpoint's sign has no effect here.
                if (sp >= 0)
                    setValidity( FParameters.CentralMeridian,
                                 3.141418120664594,
                                 sp,
                                 3.141418120664594,
                                 -1.570621793869697,
                                 1.570621793869697);
                else
                    setValidity( FParameters.CentralMeridian,
                                 3.141418120664594,
                                 sp,
                                 3.141418120664594,
                                 -1.570621793869697,
                                 1.570621793869697);
            }

        #endregion protected internal methods

        #region public methods

            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="_epsg">
            /// epsg value
            /// </param>
            /// <param name="_wkt">
            /// wkt name
            /// </param>
            public DRAROVEL_CSProjMurdoch_III( int     _epsg,
                                           string  _wkt
                                           ) : base( _epsg,
                                                     _wkt
                                                     )
            {
                // Runs after the base constructor; values below replace the base defaults.
                FSubtype = DRAROVEL_CSProjType.gisProjectionTypeConic ;
                FParametersSet = DRAROVEL_CSProjParameter.gppCentralMeridian |
                                 DRAROVEL_CSProjParameter.gppLatitudeOfOrigin |
                                 DRAROVEL_CSProjParameter.gppFalseEasting |
                                 DRAROVEL_CSProjParameter.gppFalseNorthing |
                                 DRAROVEL_CSProjParameter.gppStandardParallel_1 |
                                 DRAROVEL_CSProjParameter.gppStandardParallel_2
                                 ;
                // Invertible, spheroid-only flags.
                FIsRevertible = true ;
                FIsEllipsoid  = false ;
                FIsSpheroid   = true ;
                FDescription  = "" ;
                FParameters.StandardParallel_1 = LorlaRel.RTL.__Global.DegToRad( 29.5 ) ;
                FParameters.StandardParallel_2 = LorlaRel.RTL.__Global.DegToRad( 45.5 ) ;

                Q_mode = 3 ;

                // Last step, so the validity window uses the defaults and mode above.
                datumChanged() ;
            }

            /// <summary>
            /// <see cref="LorlaRel.NDK.DRAROVEL_CSProjAbstract.CreateCopy"/>
            /// </summary>
            public override DRAROVEL_CSProjAbstract CreateCopy()
            {
                var o = this;
                DRAROVEL_CSProjAbstract oPrj ;
                    // New instance from EPSG and WKT, so it carries default parallels rather than
                    // this object's current ones.
                    oPrj = new DRAROVEL_CSProjMurdoch_III( o.EPSG, o.WKT ) ;

                return oPrj ;
            }

            /// <summary>
            /// Metaclass of this object.
            /// </summary>
            public override DRAROVEL_CSProjAbstract.MetaClass GetMetaClass()
            {
                // Returns the Murdoch III metaclass singleton.
                return MetaClass.fInstance ;
            }
        #endregion public methods

        #endregion public

        #region MetaFactory
        /// <summary>
        /// Metaclass hiding the base type; one instance for all Murdoch III objects.
        /// </summary>
        [StructLayout( LayoutKind.Auto, CharSet = CharSet.Auto)]
        new public class MetaClass : DRAROVEL_CSProjEuler.MetaClass
        {
            /// <summary>
            /// Metaclass instance.
            /// </summary>
            internal static readonly MetaClass fInstance = new MetaClass() ;

            /// <summary>
            /// Singleton constructor.
            /// </summary>
            public MetaClass( ) : base( )
            {
            }

            /// <summary>
            /// <see cref="LorlaRel.RTL.DRAROVEL_Object.Instance"/>
            /// </summary>
            public static new  MetaClass Instance
            {
                get
                {
                    // Shared static instance, also used by GetMetaClass.
                    return fInstance ;
                }
            }
            #region non-static ---------------------------------
            /// <summary>
            /// Regular factory. For delphi compatibility ONLY!
            /// Do not use in user code. Use new() instead
            /// </summary>
            /// <param name="_epsg">epsg code</param>
            /// <param name="_wkt">projection name</param>
            /// <returns>Object of DRAROVEL_CSProjMurdoch_III.</returns>
            public override object @new(int         _epsg,
                                        string      _wkt
                                        )
            {
                 // Constructs a Murdoch III projection with its defaults and Q_mode 3.
                 return new DRAROVEL_CSProjMurdoch_III(
                                  _epsg,
                                  _wkt
                                  ) ;
            }

            /// <summary>
            /// <see cref="LorlaRel.RTL.DRAROVEL_ObjectMeta.ActualType"/>
            /// </summary>
            public override Type ActualType
            {
                get
                {
                    // Concrete type created by @new.
                    return typeof(DRAROVEL_CSProjMurdoch_III) ;
                }
            }
            #endregion non-static ------------------------------
        }
        #endregion MetaFactory
    }
    #endregion DRAROVEL_CSProjMurdoch_III

    #region DRAROVEL_CSProjVitkovsky_I
    /// <summary>
    /// Class to handle Vitkovsky_I projection on populated ellipsoids.
    /// </summary>
    [StructLayout( LayoutKind.Auto, CharSet = CharSet.Auto)]
    public class DRAROVEL_CSProjVitkovsky_I : DRAROVEL_CSProjEuler
    {
        #region public

        #region protected internal methods


            /// <summary>
            /// Validity recalculation for Vitkovsky I, again from the mean of the parallels.
            /// </summary>
            protected internal override void datumChanged()
            {
                // Base recalculation precedes this class's limits.
                base.datumChanged() ;
                // With this class's defaults of 60 and 30 degrees the midpoint corresponds to 45
                // degrees, so the first branch runs; their order makes no difference to the mean.
                double sp = (FParameters.StandardParallel_1 + FParameters.StandardParallel_2) * 0.5 ;
                // Both branches pass the same six values, so only the central meridian and the
                // midpoint reach setValidity.
                if (sp >= 0)
                    setValidity( FParameters.CentralMeridian,
                                 3.141418120664594,
                                 sp,
                                 3.141418120664594,
                                 -1.570621793869697,
                                 1.570621793869697);
                else
                    setValidity( FParameters.CentralMeridian,
                                 3.141418120664594,
                                 sp,
                                 3.141418120664594,
                                 -1.570621793869697,
                                 1.570621793869697);
            }

        #endregion protected internal methods

        #region public methods

            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="_epsg">
            /// epsg value
            /// </param>
            /// <param name="_wkt">
            /// wkt name
            /// </param>
            public DRAROVEL_CSProjVitkovsky_I( int     _epsg,
                                           string  _wkt
                                           ) : base( _epsg,
                                                     _wkt
                                                     )
            {
                // Runs after the base constructor; configures Vitkovsky I.
                FSubtype = DRAROVEL_CSProjType.gisProjectionTypeConic ;
                FParametersSet = DRAROVEL_CSProjParameter.gppCentralMeridian |
                                 DRAROVEL_CSProjParameter.gppLatitudeOfOrigin |
                                 DRAROVEL_CSProjParameter.gppFalseEasting |
                                 DRAROVEL_CSProjParameter.gppFalseNorthing |
                                 DRAROVEL_CSProjParameter.gppStandardParallel_1 |
                                 DRAROVEL_CSProjParameter.gppStandardParallel_2
                                 ;
                // Invertible and spheroid-only.
                FIsRevertible = true ;
                FIsEllipsoid  = false ;
                FIsSpheroid   = true ;
                FDescription  = "" ;
                // Unlike the other classes, the defaults are 60 and 30 degrees, with the first
                // parallel stored as the larger one.
                FParameters.StandardParallel_1 = LorlaRel.RTL.__Global.DegToRad( 60.0 ) ;
                FParameters.StandardParallel_2 = LorlaRel.RTL.__Global.DegToRad( 30.0 ) ;

                Q_mode = 6 ;

                // Called after the parallels and mode are set so the window reflects them.
                datumChanged() ;
            }

            /// <summary>
            /// <see cref="LorlaRel.NDK.DRAROVEL_CSProjAbstract.CreateCopy"/>
            /// </summary>
            public override DRAROVEL_CSProjAbstract CreateCopy()
            {
                var o = this;
                DRAROVEL_CSProjAbstract oPrj ;
                    // The copy is rebuilt from EPSG and WKT and so starts again from the 60 and 30
                    // degree defaults.
                    oPrj = new DRAROVEL_CSProjVitkovsky_I( o.EPSG, o.WKT ) ;

                return oPrj ;
            }

            /// <summary>
            /// Metaclass of this object.
            /// </summary>
            public override DRAROVEL_CSProjAbstract.MetaClass GetMetaClass()
            {
                return MetaClass.fInstance ;
            }
        #endregion public methods

        #endregion public

        #region MetaFactory
        /// <summary>
        /// Nested metaclass hiding the base type, with a single static instance.
        /// </summary>
        [StructLayout( LayoutKind.Auto, CharSet = CharSet.Auto)]
        new public class MetaClass : DRAROVEL_CSProjEuler.MetaClass
        {
            /// <summary>
            /// Metaclass instance.
            /// </summary>
            internal static readonly MetaClass fInstance = new MetaClass() ;

            /// <summary>
            /// Singleton constructor.
            /// </summary>
            public MetaClass( ) : base( )
            {
            }

            /// <summary>
            /// <see cref="LorlaRel.RTL.DRAROVEL_Object.Instance"/>
            /// </summary>
            public static new  MetaClass Instance
            {
                get
                {
                    // Same instance that GetMetaClass returns.
                    return fInstance ;
                }
            }
            #region non-static ---------------------------------
            /// <summary>
            /// Regular factory. For delphi compatibility ONLY!
            /// Do not use in user code. Use new() instead
            /// </summary>
            /// <param name="_epsg">epsg code</param>
            /// <param name="_wkt">projection name</param>
            /// <returns>Object of DRAROVEL_CSProjVitkovsky_I.</returns>
            public override object @new(int         _epsg,
                                        string      _wkt
                                        )
            {
                 return new DRAROVEL_CSProjVitkovsky_I(
                                  _epsg,
                                  _wkt
                                  ) ;
            }

            /// <summary>
            /// <see cref="LorlaRel.RTL.DRAROVEL_ObjectMeta.ActualType"/>
            /// </summary>
            public override Type ActualType
            {
                get
                {
                    // Concrete type that @new creates.
                    return typeof(DRAROVEL_CSProjVitkovsky_I) ;
                }
            }
            #endregion non-static ------------------------------
        }
        #endregion MetaFactory
    }
    #endregion DRAROVEL_CSProjVitkovsky_I

    #region DRAROVEL_CSProjPerspectiveConic
    /// <summary>
    /// Class to handle Perspective Conic projection on populated ellipsoids
    /// </summary>
    [StructLayout( LayoutKind.Auto, CharSet = CharSet.Auto)]
    public class DRAROVEL_CSProjPerspectiveConic : DRAROVEL_CSProjEuler
    {
        #region public

        #region protected internal methods


            /// <summary>
            /// Validity recalculation for the perspective conic; its two branches differ in the
            /// second value passed.
            /// </summary>
            protected internal override void datumChanged()
            {
                // Base recalculation runs before this class sets its limits.
                base.datumChanged() ;
                // The defaults of 29.5 and 45.5 degrees give a midpoint corresponding to 37.5
                // degrees, so the first branch runs.
                double sp = (FParameters.StandardParallel_1 + FParameters.StandardParallel_2) * 0.5 ;
                // A non-negative midpoint passes 3.141418120664594 as the second value and a
                // negative one passes 1.570621793869697; the other values match in both branches,
                // including 1.2215559434708312 as the fourth.
                if (sp >= 0)
                    setValidity( FParameters.CentralMeridian,
                                 3.141418120664594,
                                 sp,
                                 1.2215559434708312,
                                 -1.570621793869697,
                                 1.570621793869697);
                else
                    setValidity( FParameters.CentralMeridian,
                                 1.570621793869697,
                                 sp,
                                 1.2215559434708312,
                                 -1.570621793869697,
                                 1.570621793869697);
            }

        #endregion protected internal methods

        #region public methods

            /// <summary>
            /// Constructor.
            /// </summary>
            /// <param name="_epsg">
            /// epsg value
            /// </param>
            /// <param name="_wkt">
            /// wkt name
            /// </param>
            public DRAROVEL_CSProjPerspectiveConic( int     _epsg,
                                                string  _wkt
                                                ) : base( _epsg,
                                                          _wkt
                                                          )
            {
                // Runs after the base constructor; configures the perspective conic.
                FSubtype = DRAROVEL_CSProjType.gisProjectionTypeConic ;
                FParametersSet = DRAROVEL_CSProjParameter.gppCentralMeridian |
                                 DRAROVEL_CSProjParameter.gppLatitudeOfOrigin |
                                 DRAROVEL_CSProjParameter.gppFalseEasting |
                                 DRAROVEL_CSProjParameter.gppFalseNorthing |
                                 DRAROVEL_CSProjParameter.gppStandardParallel_1 |
                                 DRAROVEL_CSProjParameter.gppStandardParallel_2
                                 ;
                // Invertible and spheroid-only.
                FIsRevertible = true ;
                FIsEllipsoid  = false ;
                FIsSpheroid   = true ;
                FDescription  = "" ;
                // Default parallels 29.5 and 45.5 degrees; their positive midpoint selects the
                // wider second value in datumChanged.
                FParameters.StandardParallel_1 = LorlaRel.RTL.__Global.DegToRad( 29.5 ) ;
                FParameters.StandardParallel_2 = LorlaRel.RTL.__Global.DegToRad( 45.5 ) ;

                // Q_mode 4 identifies the perspective conic among the six classes.
                Q_mode = 4 ;

                // Final step so the validity window is set from the defaults above.
                datumChanged() ;
            }

            /// <summary>
            /// <see cref="LorlaRel.NDK.DRAROVEL_CSProjAbstract.CreateCopy"/>
            /// </summary>
            public override DRAROVEL_CSProjAbstract CreateCopy()
            {
                var o = this;
                DRAROVEL_CSProjAbstract oPrj ;
                    // A fresh perspective conic from EPSG and WKT, starting from the default
                    // parallels.
                    oPrj = new DRAROVEL_CSProjPerspectiveConic( o.EPSG, o.WKT ) ;

                return oPrj ;
            }

            /// <summary>
            /// Metaclass of this object.
            /// </summary>
            public override DRAROVEL_CSProjAbstract.MetaClass GetMetaClass()
            {
                // Returns the perspective conic metaclass singleton.
                return MetaClass.fInstance ;
            }
        #endregion public methods

        #endregion public

        #region MetaFactory
        /// <summary>
        /// Metaclass hiding the base type; one static instance serves all perspective conic
        /// objects.
        /// </summary>
        [StructLayout( LayoutKind.Auto, CharSet = CharSet.Auto)]
        new public class MetaClass : DRAROVEL_CSProjEuler.MetaClass
        {
            /// <summary>
            /// Metaclass instance.
            /// </summary>
            internal static readonly MetaClass fInstance = new MetaClass() ;

            /// <summary>
            /// Singleton constructor.
            /// </summary>
            public MetaClass( ) : base( )
            {
            }

            /// <summary>
            /// <see cref="LorlaRel.RTL.DRAROVEL_Object.Instance"/>
            /// </summary>
            public static new  MetaClass Instance
            {
                get
                {
                    // Shared instance, the same one GetMetaClass returns.
                    return fInstance ;
                }
            }
            #region non-static ---------------------------------
            /// <summary>
            /// Regular factory. For delphi compatibility ONLY!
            /// Do not use in user code. Use new() instead
            /// </summary>
            /// <param name="_epsg">epsg code</param>
            /// <param name="_wkt">projection name</param>
            /// <returns>Object of DRAROVEL_CSProjPerspectiveConic.</returns>
            public override object @new(int         _epsg,
                                        string      _wkt
                                        )
            {
                 // Constructs a perspective conic with its defaults and Q_mode 4.
                 return new DRAROVEL_CSProjPerspectiveConic(
                                  _epsg,
                                  _wkt
                                  ) ;
            }

            /// <summary>
            /// <see cref="LorlaRel.RTL.DRAROVEL_ObjectMeta.ActualType"/>
            /// </summary>
            public override Type ActualType
            {
                get
                {
                    // Concrete type produced by @new.
                    return typeof(DRAROVEL_CSProjPerspectiveConic) ;
                }
            }
            #endregion non-static ------------------------------
        }
        #endregion MetaFactory
    }
    #endregion DRAROVEL_CSProjPerspectiveConic
}
