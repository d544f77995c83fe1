/*
 * Holds the drawing settings for vector shapes: a filter query, lazily created renderer, line,
 * area, marker, label and chart sub-sections, M-coordinate scale and shift, and 3D ground and
 * basement modes. When the section belongs to a shape, each sub-section getter first uses its own
 * object, then falls back to the shape's layer section, and otherwise creates a local one. Setters
 * write through prepareParams, so a shape that shares its layer's settings gets its own copy
 * before the change. Assign, LoadFromIni and SaveToIni copy or serialize the plain values first
 * and then pass the work to each sub-section.
 */
namespace LorlaRel.NDK
{

    /// <summary>
    /// Generic Parameter Section for vector primitives (Shape).
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
    public class DRAROVEL_ParamsSectionVector : DRAROVEL_ParamsSection
    {
        /// <summary>
        /// MetaClass.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public class MetaClass : DRAROVEL_ParamsSection.MetaClass
        {
            /// <summary>
            /// Single shared metaclass object, created once by the static constructor and returned
            /// by Instance.
            /// </summary>
            internal static readonly DRAROVEL_ParamsSectionVector.MetaClass fInstance;

            #region Object interface

            static MetaClass()
            {
                fInstance = new DRAROVEL_ParamsSectionVector.MetaClass();
            }

            public MetaClass() : base() { }

            #endregion Object interface

            #region MetaClass interface

            /// <summary>
            /// Instance of the class.
            /// </summary>
            public static DRAROVEL_ParamsSectionVector.MetaClass Instance
            {
                get
                {
                    return fInstance;
                }
            }

            #endregion MetaClass interface

            #region DynamicClass interface

            /// <summary>
            /// Factory used through the metaclass; it returns a section holding the constructor
            /// defaults.
            /// </summary>
            public override object @new()
            {
                return new DRAROVEL_ParamsSectionVector();
            }

            /// <summary>
            /// Type of the class.
            /// </summary>
            public override System.Type ActualType
            {
                get
                {
                    return typeof(DRAROVEL_ParamsSectionVector);
                }
            }

            #endregion DynamicClass interface
        }

        /// <summary>
        /// Compiled query object; it stays null while no non-empty query has been set, and getQuery
        /// then reports "".
        /// </summary>
        internal DRAROVEL_SqlQuery FQueryObj;
        /// <summary>
        /// Own sub-sections for this object. Each stays null until its getter finds nothing to
        /// borrow from the shape's layer and creates one here, and doDestroy frees whichever of
        /// them exist.
        /// </summary>
        internal DRAROVEL_ParamsRender FRender;
        internal DRAROVEL_ParamsLine FLine;
        internal DRAROVEL_ParamsArea FArea;
        internal DRAROVEL_ParamsMarker FMarker;
        internal DRAROVEL_ParamsLabel FLabels;
        internal DRAROVEL_ParamsChart FChart;
        internal DRAROVEL_3DGroundType FGround;
        internal DRAROVEL_3DBasementType FBasement;
        /// <summary>
        /// M-coordinate scale; the constructor sets it to 1 and the ScaleM getter returns it
        /// unchanged.
        /// </summary>
        internal double FScaleM;
        /// <summary>
        /// Plain M-coordinate shift (default 0). FFalseMEx is read together with it by getFalseM.
        /// </summary>
        internal double FFalseM;
        internal DRAROVEL_ParamsField FFalseMEx;
        #region Property setters/getters
        /// <inheritdoc cref="DRAROVEL_ParamsSectionVector.Query"/>
        protected string getQuery()
        {
            string tmp = default(string);
            if (FQueryObj != null)
                tmp = FQueryObj.Query;
            else
                tmp = "";

            return tmp;
        }
        /// <inheritdoc cref="DRAROVEL_ParamsSectionVector.Query"/>
        protected void setQuery(string _value)
        {
            // An unchanged query leaves the current object and its prepared state alone. Any other
            // value frees the old query object first, so at most one query object is held at a
            // time.
            if (FQueryObj != null && FQueryObj.Query == _value)
                return;

            {
                object t0 = FQueryObj;
                __Global.FreeObject(ref t0);
                FQueryObj = (DRAROVEL_SqlQuery)t0;
            }
            // Only a non-empty value builds and prepares a new query object, and only that branch
            // calls Touch.
            if (!__Global.IsStringEmpty(_value))
            {
                FQueryObj = new DRAROVEL_SqlQuery();
                FQueryObj.Prepare(_value);
                Touch();
            }
        }
        /// <inheritdoc cref="DRAROVEL_ParamsSectionVector.Render"/>
        protected DRAROVEL_ParamsRender getRender()
        {
            DRAROVEL_ParamsSectionVector t0 = this;
            DRAROVEL_ParamsRender stmp = default(DRAROVEL_ParamsRender);
            // Lookup order is this object's own renderer, then the renderer field of the shape's
            // layer section, then a new local renderer. A shape whose layer has no renderer yet
            // gets its own, which later calls then find in FRender.
            if (FRender != null)
                stmp = FRender;
            else if (!(t0.Shape == null) && (t0.Shape as DRAROVEL_Shape).Layer != null)
                stmp = (t0.Shape as DRAROVEL_Shape).Layer.Params.FRender;
            else
                stmp = null;
            if (stmp == null)
            {
                FRender = new DRAROVEL_ParamsRender();
                FRender.Parent = this;
                stmp = FRender;
            }
            // The proxy is set on every call, including when the returned object belongs to the
            // layer, so it points at the section that asked for it most recently.
            stmp.FParentProxy = this;
            return stmp;
        }
        /// <inheritdoc cref="DRAROVEL_ParamsSectionVector.Line"/>
        protected DRAROVEL_ParamsLine getLine()
        {
            DRAROVEL_ParamsSectionVector t0 = this;
            DRAROVEL_ParamsLine stmp = default(DRAROVEL_ParamsLine);
            // Same own, layer, then new local lookup as getRender. A section that has no shape, or
            // whose shape has no layer, always ends up creating and keeping its own line section.
            if (FLine != null)
                stmp = FLine;
            else if (!(t0.Shape == null) && (t0.Shape as DRAROVEL_Shape).Layer != null)
                stmp = (t0.Shape as DRAROVEL_Shape).Layer.Params.FLine;
            else
                stmp = null;
            if (stmp == null)
            {
                FLine = new DRAROVEL_ParamsLine();
                FLine.Parent = this;
                stmp = FLine;
            }
            stmp.FParentProxy = this;
            return stmp;
        }
        /// <inheritdoc cref="DRAROVEL_ParamsSectionVector.Area"/>
        protected DRAROVEL_ParamsArea getArea()
        {
            DRAROVEL_ParamsSectionVector t0 = this;
            DRAROVEL_ParamsArea stmp = default(DRAROVEL_ParamsArea);
            // Same lookup as getRender, applied to the area section.
            if (FArea != null)
                stmp = FArea;
            else if (!(t0.Shape == null) && (t0.Shape as DRAROVEL_Shape).Layer != null)
                stmp = (t0.Shape as DRAROVEL_Shape).Layer.Params.FArea;
            else
                stmp = null;
            if (stmp == null)
            {
                FArea = new DRAROVEL_ParamsArea();
                FArea.Parent = this;
                stmp = FArea;
            }
            stmp.FParentProxy = this;
            return stmp;
        }
        /// <inheritdoc cref="DRAROVEL_ParamsSectionVector.Marker"/>
        protected DRAROVEL_ParamsMarker getMarker()
        {
            DRAROVEL_ParamsSectionVector t0 = this;
            DRAROVEL_ParamsMarker stmp = default(DRAROVEL_ParamsMarker);
            // Unlike the other getters, this one reads the layer section's Marker property rather
            // than its field, so the getter logic of the layer section runs before the proxy is
            // set here.
            if (FMarker != null)
                stmp = FMarker;
            else if (!(t0.Shape == null) && (t0.Shape as DRAROVEL_Shape).Layer != null)
                stmp = (t0.Shape as DRAROVEL_Shape).Layer.Params.Marker;
            else
                stmp = null;
            if (stmp == null)
            {
                FMarker = new DRAROVEL_ParamsMarker();
                FMarker.Parent = this;
                stmp = FMarker;
            }
            stmp.FParentProxy = this;
            return stmp;
        }
        /// <inheritdoc cref="DRAROVEL_ParamsSectionVector.Labels"/>
        protected DRAROVEL_ParamsLabel getLabels()
        {
            DRAROVEL_ParamsSectionVector t0 = this;
            DRAROVEL_ParamsLabel stmp = default(DRAROVEL_ParamsLabel);
            // Same lookup as getRender, applied to the labels section.
            if (FLabels != null)
                stmp = FLabels;
            else if (!(t0.Shape == null) && (t0.Shape as DRAROVEL_Shape).Layer != null)
                stmp = (t0.Shape as DRAROVEL_Shape).Layer.Params.FLabels;
            else
                stmp = null;
            if (stmp == null)
            {
                FLabels = new DRAROVEL_ParamsLabel();
                FLabels.Parent = this;
                stmp = FLabels;
            }
            stmp.FParentProxy = this;
            return stmp;
        }
        /// <inheritdoc cref="DRAROVEL_ParamsSectionVector.Chart"/>
        protected DRAROVEL_ParamsChart getChart()
        {
            DRAROVEL_ParamsSectionVector t0 = this;
            DRAROVEL_ParamsChart stmp = default(DRAROVEL_ParamsChart);
            // Same lookup as getRender, applied to the chart section.
            if (FChart != null)
                stmp = FChart;
            else if (!(t0.Shape == null) && (t0.Shape as DRAROVEL_Shape).Layer != null)
                stmp = (t0.Shape as DRAROVEL_Shape).Layer.Params.FChart;
            else
                stmp = null;
            if (stmp == null)
            {
                FChart = new DRAROVEL_ParamsChart();
                FChart.Parent = this;
                stmp = FChart;
            }
            stmp.FParentProxy = this;
            return stmp;
        }

        /// <inheritdoc/>
        protected override void setScaleZ(double _value)
        {
            // The value is compared against, and written to, the section that prepareParams
            // returns, which may be a new copy owned by the shape and not this object.
            DRAROVEL_ParamsSectionVector tmp_sect = prepareParams();

            // Writing an equal value skips Touch, so nothing is marked changed.
            if (_value == tmp_sect.FScaleZ)
                return;

            tmp_sect.FScaleZ = _value;
            tmp_sect.Touch();
        }

        /// <inheritdoc/>
        protected override void setFalseZ(double _value)
        {
            // Uses the same copy-before-write path as setScaleZ, applied to the Z shift.
            DRAROVEL_ParamsSectionVector tmp_sect = prepareParams();

            if (_value == tmp_sect.FFalseZ)
                return;

            tmp_sect.FFalseZ = _value;
            tmp_sect.Touch();
        }

        /// <inheritdoc cref="DRAROVEL_ParamsSectionVector.ScaleM"/>
        protected void setScaleM(double _value)
        {
            // Example: for a shape sharing its layer's settings, setting ScaleM to 2 makes
            // prepareParams clone this section into the shape. The clone's FScaleM becomes 2 and
            // the clone is touched, while this object keeps 1.
            DRAROVEL_ParamsSectionVector tmp_sect = prepareParams();

            if (_value == tmp_sect.FScaleM)
                return;

            tmp_sect.FScaleM = _value;
            tmp_sect.Touch();
        }

        /// <inheritdoc cref="DRAROVEL_ParamsSectionVector.FalseM"/>
        protected void setFalseM(double _value)
        {
            // Only the plain shift value is written here. FFalseMEx is left unchanged, and
            // getFalseM reads it together with FFalseM.
            DRAROVEL_ParamsSectionVector tmp_sect = prepareParams();

            if (_value == tmp_sect.FFalseM)
                return;

            tmp_sect.FFalseM = _value;
            tmp_sect.Touch();
        }

        /// <inheritdoc cref="DRAROVEL_ParamsSectionVector.Ground"/>
        protected void setGround(DRAROVEL_3DGroundType _value)
        {
            // Enum values are compared directly, so setting the current ground mode again does not
            // touch the section.
            DRAROVEL_ParamsSectionVector tmp_sect = prepareParams();

            if (_value == tmp_sect.FGround)
                return;

            tmp_sect.FGround = _value;
            tmp_sect.Touch();
        }

        /// <inheritdoc cref="DRAROVEL_ParamsSectionVector.Basement"/>
        protected void setBasement(DRAROVEL_3DBasementType _value)
        {
            // Same compare, write and touch sequence as setGround, applied to the basement mode.
            DRAROVEL_ParamsSectionVector tmp_sect = prepareParams();

            if (_value == tmp_sect.FBasement)
                return;

            tmp_sect.FBasement = _value;
            tmp_sect.Touch();
        }

        /// <inheritdoc cref="DRAROVEL_ParamsSectionVector.FalseM"/>
        protected double getFalseM()
        {
            DRAROVEL_ParamsSectionVector tmp_sect = this;
            // The result comes from the base GetParamFalse, given both the plain value and the
            // field descriptor. The ScaleM getter, by contrast, returns its field directly.
            double tmp = tmp_sect.GetParamFalse(FFalseM, FFalseMEx);

            return tmp;
        }
        #endregion

        /// <summary>
        /// Copies vector settings from a source section into this one, followed by the base section
        /// settings. A null source is replaced by a temporary default section, so assigning null
        /// resets the values to the constructor defaults; the temporary is freed in the finally
        /// block.
        /// </summary>
        internal void assignInternal(LorlaRel.RTL.TPersistent _source)
        {
            DRAROVEL_ParamsSectionVector t0 = this;

            // assign start

            LorlaRel.RTL.TPersistent tmp_src = _source ?? new DRAROVEL_ParamsSectionVector();
            // Assigning a section of another type skips the vector-specific block and only copies
            // the base section settings.
            try
            {

                // copy only specific vector params
                if (tmp_src is DRAROVEL_ParamsSectionVector)
                {
                    // do not copy query and renderer if is within a shape
                    if (FShape == null)
                    {
                        // The target of each sub-section copy is whatever the getter resolves, so
                        // it can be a newly created local section or the layer's shared one.
                        t0.Query = (tmp_src as DRAROVEL_ParamsSectionVector).Query;
                        t0.Render.assignInternal((tmp_src as DRAROVEL_ParamsSectionVector).Render);
                    }
                    t0.Line.assignInternal((tmp_src as DRAROVEL_ParamsSectionVector).Line);
                    t0.Area.assignInternal((tmp_src as DRAROVEL_ParamsSectionVector).Area);
                    t0.Marker.assignInternal((tmp_src as DRAROVEL_ParamsSectionVector).Marker);
                    t0.Labels.assignInternal((tmp_src as DRAROVEL_ParamsSectionVector).Labels);
                    t0.Chart.assignInternal((tmp_src as DRAROVEL_ParamsSectionVector).Chart);
                    // Plain values are stored straight into the fields, so no Touch happens and
                    // prepareParams is not involved.
                    FScaleM = (tmp_src as DRAROVEL_ParamsSectionVector).ScaleM;
                    FFalseM = (tmp_src as DRAROVEL_ParamsSectionVector).FalseM;
                    FGround = (tmp_src as DRAROVEL_ParamsSectionVector).Ground;
                    FBasement = (tmp_src as DRAROVEL_ParamsSectionVector).Basement;
                    // FFalseMEx is created in the constructor, so this target is normally present,
                    // and its own Assign copies the field definition.
                    FFalseMEx.Assign((tmp_src as DRAROVEL_ParamsSectionVector).FalseMEx);
                }

                // copy basic params also
                base.Assign(tmp_src);
            }
            finally
            {
                // assign end

                if (!__Global.ReferenceEquals(tmp_src, _source))
                {
                    {
                        object t1 = tmp_src;
                        __Global.FreeObject(ref t1);
                        tmp_src = (LorlaRel.RTL.TPersistent)t1;
                    }
                }
            }
        }

        /// <summary>
        /// Returns the section that a setter must change. Free-standing sections and shapes with
        /// local params are changed in place. Otherwise the shape is given a fresh copy of this
        /// section and the copy is returned, so the shared layer settings stay as they were.
        /// </summary>
        internal DRAROVEL_ParamsSectionVector prepareParams()
        {
            DRAROVEL_ParamsSectionVector res = default(DRAROVEL_ParamsSectionVector);
            if (FShape == null)
            {
                res = this;
            }
            else if ((FShape as DRAROVEL_Shape).LocalParams)
            {
                res = this;
            }
            else
            {
                // update copy of params into Shape
                res = new DRAROVEL_ParamsSectionVector();
                // FShape is set before copying, which makes assignInternal skip Query and Render.
                // The shape's copy therefore keeps the default empty query and no renderer of its
                // own.
                res.FShape = FShape;
                res.assignInternal(this);

                (FShape as DRAROVEL_Shape).SetParamsInternal(res);
            }

            return res;
        }

        /// <inheritdoc />
        protected override void doDestroy()
        {

            {
                // Frees the owned objects one by one before the base teardown. Borrowed layer
                // sub-sections are never stored in these fields, so they are not freed here.
                object t0 = FQueryObj;
                __Global.FreeObject(ref t0);
                FQueryObj = (DRAROVEL_SqlQuery)t0;
            }
            {
                object t1 = FRender;
                __Global.FreeObject(ref t1);
                FRender = (DRAROVEL_ParamsRender)t1;
            }
            {
                object t2 = FLine;
                __Global.FreeObject(ref t2);
                FLine = (DRAROVEL_ParamsLine)t2;
            }
            {
                object t3 = FArea;
                __Global.FreeObject(ref t3);
                FArea = (DRAROVEL_ParamsArea)t3;
            }
            {
                object t4 = FMarker;
                __Global.FreeObject(ref t4);
                FMarker = (DRAROVEL_ParamsMarker)t4;
            }
            {
                object t5 = FLabels;
                __Global.FreeObject(ref t5);
                FLabels = (DRAROVEL_ParamsLabel)t5;
            }
            {
                object t6 = FChart;
                __Global.FreeObject(ref t6);
                FChart = (DRAROVEL_ParamsChart)t6;
            }
            {
                object t7 = FFalseMEx;
                __Global.FreeObject(ref t7);
                FFalseMEx = (DRAROVEL_ParamsField)t7;
            }
            base.doDestroy();
        }

        #region DRAROVEL_ParamsAbstract

        /// <summary>
        ///   Initialize subsection parameters.
        /// </summary>
        public DRAROVEL_ParamsSectionVector()
            : base()
        {
            // All sub-sections start as null and are created on first access. ScaleM starts at 1
            // and FalseM at 0, so by default M values are unscaled and unshifted.
            FQueryObj = null;
            FRender = null;
            FLine = null;
            FArea = null;
            FMarker = null;
            FLabels = null;
            FChart = null;
            FScaleM = 1;
            FFalseM = 0;
            // The FalseM field descriptor is the one sub-object created eagerly; it receives this
            // section as its owner.
            FFalseMEx = new DRAROVEL_ParamsField(this);
            FGround = DRAROVEL_3DGroundType.gis3DGroundTypeOnDem;
            FBasement = DRAROVEL_3DBasementType.gis3DBasementTypeOff;
        }

        /// <inheritdoc />
        public override void Assign(LorlaRel.RTL.TPersistent _source)
        {
            DRAROVEL_ParamsSectionVector t0 = this;

            // The line section's prepareParamsVector chooses the target. A non-null result gets
            // the copy; otherwise the copy goes into this object.
            DRAROVEL_ParamsSectionVector tmp_sect = t0.Line.prepareParamsVector();
            // copy only specific params
            if (tmp_sect != null)
                tmp_sect.assignInternal(_source);
            else
                t0.assignInternal(_source);
        }

        /// <inheritdoc />
        public override void LoadFromIni(DRAROVEL_Ini _ini)
        {
            DRAROVEL_ParamsSectionVector t0 = this;

            // Ini-context setup must come before base.LoadFromIni and the readers added below, and
            // the finally block always closes it again.
            __Global.prepareIniContext(_ini);
            try
            {
                base.LoadFromIni(_ini);

                // Each entry pairs a key with a setter delegate and the current value. Query is
                // applied through setQuery, while FalseM, ScaleM, Ground and Basement go through
                // setters that use prepareParams.
                t0.getIniContext(_ini).Add("Query", new T_readString(
                                                   new T_setString(this.setQuery),
                                                   t0.Query
                                                   ));
                t0.getIniContext(_ini).Add("FalseM", new T_readFloat(
                                                   new T_setFloat(this.setFalseM),
                                                   t0.FalseM
                                                   ));
                t0.getIniContext(_ini).Add("ScaleM", new T_readFloat(
                                                   new T_setFloat(this.setScaleM),
                                                   t0.ScaleM
                                                   ));
                t0.getIniContext(_ini).Add("Ground", new T_readGround(
                                                   new T_setGround(this.setGround),
                                                   t0.Ground
                                                   ));
                t0.getIniContext(_ini).Add("Basement", new T_readBasement(
                                                   new T_setBasement(this.setBasement),
                                                   t0.Basement
                                                   ));
                // The FalseM field descriptor is passed both as the target and as the current
                // value, so the ini can fill it in directly.
                t0.getIniContext(_ini).Add("FalseMEx", new T_readField(
                                                   _ini,
                                                   t0.FalseMEx,
                                                   t0.FalseMEx
                                                   ));

                // Sub-sections load after the plain values, each through its getter, which may
                // create a local sub-section if none exists yet.
                t0.Render.LoadFromIni(_ini);

                t0.Line.LoadFromIni(_ini);
                t0.Area.LoadFromIni(_ini);
                t0.Marker.LoadFromIni(_ini);
                t0.Labels.LoadFromIni(_ini);
                t0.Chart.LoadFromIni(_ini);
            }
            finally
            {
                __Global.finalizeIniContext(_ini);
            }
        }

        /// <inheritdoc />
        public override void SaveToIni(DRAROVEL_Ini _ini)
        {
            DRAROVEL_ParamsSectionVector t0 = this;
            // A throwaway default section supplies the default value for each write and is freed
            // in the finally block.
            DRAROVEL_ParamsSectionVector p = new DRAROVEL_ParamsSectionVector();
            try
            {
                base.SaveToIni(_ini);

                _ini.WriteString("Query",
                              t0.Query,
                              ""
                           );

                _ini.WriteFloat("ScaleM",
                                t0.ScaleM,
                                p.ScaleM
                             );
                _ini.WriteFloat("FalseM",
                                t0.FalseM,
                                p.FalseM
                             );

                // For the AboveZero ground mode the current value itself is passed as the default,
                // instead of the fresh section's OnDem default used for every other mode.
                if (t0.Ground == DRAROVEL_3DGroundType.gis3DGroundTypeAboveZero)
                  _ini.WriteGround("Ground", t0.Ground, DRAROVEL_3DGroundType.gis3DGroundTypeAboveZero);
                else
                  _ini.WriteGround("Ground", t0.Ground,  p.Ground);

                _ini.WriteBasement("Basement", t0.Basement, p.Basement);

                // The field descriptor writes itself, compared against the descriptor of the
                // default section.
                t0.FalseMEx.WriteToIni(_ini, "FalseMEx", p.FalseMEx);

                // Sub-sections are saved in the same order as LoadFromIni reads them, and reaching
                // them through the getters can create local sub-sections as a side effect.
                t0.Render.SaveToIni(_ini);

                t0.Line.SaveToIni(_ini);
                t0.Area.SaveToIni(_ini);
                t0.Marker.SaveToIni(_ini);
                t0.Labels.SaveToIni(_ini);
                t0.Chart.SaveToIni(_ini);
            }
            finally
            {
                {
                    object t1 = p;
                    __Global.FreeObject(ref t1);
                    p = (DRAROVEL_ParamsSectionVector)t1;
                }
            }
        }

        /// <inheritdoc />
        public override DRAROVEL_ParamsAbstract.MetaClass GetMetaClass()
        {
            // Every instance reports the one shared metaclass created by the static constructor.
            return DRAROVEL_ParamsSectionVector.MetaClass.Instance;
        }

        #endregion DRAROVEL_ParamsAbstract

        #region Properties
        /// <summary>
        /// SQL query that will be used to decide which features should be masked.
        /// </summary>
        public string Query
        {
            // Returns "" rather than null when no query object exists.
            get
            {
                DRAROVEL_ParamsSectionVector t0 = this;
                string tmp = t0.getQuery();

                return tmp;
            }
            // Unlike the numeric setters, setQuery changes this object directly and does not go
            // through prepareParams.
            set
            {
                DRAROVEL_ParamsSectionVector t0 = this;
                t0.setQuery(value);
            }
        }

        /// <summary>
        /// Actual SQL query object. If no query was set, then it will be null.
        /// </summary>
        public DRAROVEL_SqlQuery QueryObj
        {
            // Exposes the compiled query object, which setQuery replaces each time the query text
            // changes.
            get
            {
                return FQueryObj;
            }
        }

        /// <summary>
        /// <para>
        /// Params section for renderer.<br />
        /// </para>
        /// <para>
        /// References to Line/Area/Marker/Labels/Chart params.
        /// </para>
        /// <para>
        /// Note that if any new property is added into Line/Area/Marker/Labels, also
        /// new method must be added as a part of this interface.
        /// </para>
        /// <para>
        /// IMPORTANT: Render should be manipulated only when Layer is inside
        /// Viewer, Map or GIS. Otherwise Renderer will be not effective.
        /// </para>
        /// </summary>
        public DRAROVEL_ParamsRender Render
        {
            // Read-only property: the getter can return the layer's renderer or create a local
            // one, but it never returns null.
            get
            {
                DRAROVEL_ParamsSectionVector t0 = this;
                DRAROVEL_ParamsRender tmp = t0.getRender();

                return tmp;
            }
        }

        /// <summary>
        /// Params section for line drawing.
        /// </summary>
        public DRAROVEL_ParamsLine Line
        {
            // Read-only; the returned object follows the own, layer, then new local lookup in
            // getLine.
            get
            {
                DRAROVEL_ParamsSectionVector t0 = this;
                DRAROVEL_ParamsLine tmp = t0.getLine();

                return tmp;
            }
        }

        /// <summary>
        /// Params section for area drawing.
        /// </summary>
        public DRAROVEL_ParamsArea Area
        {
            // Read-only; the returned object follows the lookup in getArea.
            get
            {
                DRAROVEL_ParamsSectionVector t0 = this;
                DRAROVEL_ParamsArea tmp = t0.getArea();

                return tmp;
            }
        }

        /// <summary>
        /// Params section for marker drawing.
        /// </summary>
        public DRAROVEL_ParamsMarker Marker
        {
            // Read-only; the returned object follows the lookup in getMarker, which uses the
            // layer's Marker property.
            get
            {
                DRAROVEL_ParamsSectionVector t0 = this;
                DRAROVEL_ParamsMarker tmp = t0.getMarker();

                return tmp;
            }
        }

        /// <summary>
        /// Params section for shape labels.
        /// </summary>
        public DRAROVEL_ParamsLabel Labels
        {
            // Read-only; the returned object follows the lookup in getLabels.
            get
            {
                DRAROVEL_ParamsSectionVector t0 = this;
                DRAROVEL_ParamsLabel tmp = t0.getLabels();

                return tmp;
            }
        }

        /// <summary>
        /// Params section for chart.
        /// </summary>
        public DRAROVEL_ParamsChart Chart
        {
            // Read-only; the returned object follows the lookup in getChart.
            get
            {
                DRAROVEL_ParamsSectionVector t0 = this;
                DRAROVEL_ParamsChart tmp = t0.getChart();

                return tmp;
            }
        }

        /// <summary>
        /// M coordinate scaling value.
        /// </summary>
        /// <seealso cref="FalseM"/>
        public double ScaleM
        {
            // Returns the stored scale as is; writes go through setScaleM and may land in a shape
            // copy rather than here.
            get
            {
                return FScaleM;
            }
            set
            {
                DRAROVEL_ParamsSectionVector t0 = this;
                t0.setScaleM(value);
            }
        }

        /// <summary>
        /// M coordinate shift value.
        /// </summary>
        /// <seealso cref="ScaleM"/>
        public double FalseM
        {
            // Reads go through getFalseM, so the result may depend on FalseMEx and not only on the
            // value that was set.
            get
            {
                DRAROVEL_ParamsSectionVector t0 = this;
                double tmp = t0.getFalseM();

                return tmp;
            }
            set
            {
                DRAROVEL_ParamsSectionVector t0 = this;
                t0.setFalseM(value);
            }
        }

        /// <summary>
        /// Can be use to read the field value if it is defined instead of the value.
        /// </summary>
        public DRAROVEL_ParamsField FalseMEx
        {
            // Returns the descriptor created in the constructor; Assign and LoadFromIni fill it in
            // place and never replace it.
            get
            {
                return FFalseMEx;
            }
        }

        /// <summary>
        /// Ground for 3D visualization.
        /// </summary>
        public DRAROVEL_3DGroundType Ground
        {
            // The constructor default is OnDem; SaveToIni handles AboveZero as its own case.
            get
            {
                return FGround;
            }
            set
            {
                DRAROVEL_ParamsSectionVector t0 = this;
                t0.setGround(value);
            }
        }

        /// <summary>
        /// 3D basement mode; it starts as Off, and writes use the same copy-before-write path as
        /// Ground.
        /// </summary>
        public DRAROVEL_3DBasementType Basement
        {
            get
            {
                return FBasement;
            }
            set
            {
                DRAROVEL_ParamsSectionVector t0 = this;
                t0.setBasement(value);
            }
        }
        #endregion

        private LorlaRel.RTL.TDictionary<string, T_read> getIniContext(DRAROVEL_Ini _ini)
        {
            // An "as" cast is used here, so this returns null when the ini's internal context is
            // not a string-to-reader dictionary.
            LorlaRel.RTL.TDictionary<string, T_read> tmp = _ini.InternalContext as LorlaRel.RTL.TDictionary<string, T_read>;
            return tmp;
        }

    }

}
//==================================== END =====================================
