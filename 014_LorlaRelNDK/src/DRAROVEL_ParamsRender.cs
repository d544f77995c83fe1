/*
 * Holds render-style settings for a vector parameter set: an expression text kept as a prepared
 * DRAROVEL_SqlQuery, a colon-separated chart string split into one prepared query per segment, two
 * value ranges with zone counts, and start, end and default sizes and colors. Each protected set
 * method first calls prepareParams, so when this object sits under a section proxy that has a
 * shape, the write lands on the section's own FRender copy, created on first use, instead of on
 * this instance. The set methods call Touch only when the stored value actually changes. Colors
 * are kept as integers through __Global.ConvertColor and converted back on read. LoadFromIni
 * registers one reader per key whose callback is the matching set method, SaveToIni writes the
 * same keys against a fresh default instance, and doDestroy releases the owned query objects.
 */
namespace LorlaRel.NDK
{
    using System;
    using LorlaRel.RTL;
    using System.Drawing;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Specialized DRAROVEL_ParamsRender class that store information about render style parameters.
    /// </summary>
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
     public partial class DRAROVEL_ParamsRender
        : DRAROVEL_ParamsVector
     {
        /// <summary>
        /// Prepared query for Expression; getExpression returns an empty string whenever this is
        /// null.
        /// </summary>
        private DRAROVEL_SqlQuery FExprObject;
        /// <summary>
        /// Chart string as last accepted by setChart: the full input when at least one segment was
        /// non-empty, otherwise an empty string.
        /// </summary>
        private String        FChart;

        /// <summary>
        /// One entry per colon-separated chart segment, built by prepareChart; setChart and
        /// doDestroy release the entries and then the list, and an entry can be an empty-query
        /// object or null.
        /// </summary>
        private DRAROVEL_List     FCharts;
        /// <summary>
        /// First value range with its zone count; the Ex fields below form a second, independent
        /// set of range, zones, sizes and colors.
        /// </summary>
        private double        FMinValue;
        private double        FMaxValue;
        private int           FZones;
        private double        FMinValueEx;
        private double        FMaxValueEx;
        private int           FZonesEx;
        private int           FDefaultSize;
        /// <summary>
        /// Color fields hold the integer form produced by __Global.ConvertColor, so the setters
        /// compare integers, not Color values.
        /// </summary>
        private int           FDefaultColor;
        private int           FStartSize;
        private int           FEndSize;
        private int           FStartColor;
        private int           FEndColor;
        private int           FStartSizeEx;
        private int           FEndSizeEx;
        private int           FStartColorEx;
        private int           FEndColorEx;
        private int           FRound;

        /// <summary>
        /// Returns the query text of the prepared expression, or an empty string when no query is
        /// held.
        /// </summary>
        protected String getExpression(
        )
        {
            if (FExprObject != null )
                return FExprObject.Query;
            else
                return "";
        }

        protected void setExpression(
            String _value
        )
        {
            // Writes go to the object chosen by prepareParams, which can be a section-owned copy
            // rather than this instance.
            DRAROVEL_ParamsRender @params = prepareParams() as DRAROVEL_ParamsRender ;

            // Two no-op cases: the same text as the current query, or an empty text when no query
            // exists yet; both return without releasing anything or calling Touch.
            if ( @params.FExprObject != null )
            {
                if ( _value == @params.FExprObject.Query )
                {
                    return;
                }
             }
            else
                if ( __Global.IsStringEmpty( _value ) )
            {
                return ;
            }

            // The old query is passed to FreeObject and the field takes back whatever FreeObject
            // leaves in the reference, before any replacement is built.
            object obj = @params.FExprObject;
            __Global.FreeObject( ref obj );
            @params.FExprObject = obj as DRAROVEL_SqlQuery;
            // Only non-empty text gets a new query; an exception from Prepare is not caught here,
            // so it reaches the caller of the Expression setter.
            if ( !__Global.IsStringEmpty( _value ) )
            {
                @params.FExprObject =new DRAROVEL_SqlQuery();
                @params.FExprObject.Prepare ( _value );
            }

            @params.Touch();
        }

        protected void setChart(
            String _value
        )
        {
            int i;
            String inChart;
            char c ;
            bool good ;
            DRAROVEL_SqlQuery exp = null;
            DRAROVEL_ParamsRender @params ;
            object obj;

            // Parses a colon-separated chart list into FCharts, one prepared query per segment,
            // and records the string only if some segment was non-empty.
            @params = prepareParams() as DRAROVEL_ParamsRender ;

            // Same string as stored: return before the old chart queries are released, so they
            // stay in use and Touch is not called.
            if ( @params.FChart == _value )
            {
                return;
            }

            // Old queries are released one by one and then their list, so a non-empty value starts
            // parsing into a brand-new list.
            if ( @params.FCharts != null )
            {
                // destroy internal expressions
                for (i = 0; i < @params.FCharts.Count; ++i )
                {
                    obj = @params.FCharts[i] as DRAROVEL_SqlQuery;
                    __Global.FreeObject( ref obj );
                }

                obj = @params.FCharts;
                __Global.FreeObject( ref obj );
                @params.FCharts = obj as DRAROVEL_List;
            }

            // good gathers with |= whether any call to prepareChart saw a non-empty segment.
            good = false;
            // An empty value creates no new list and leaves good false, so FChart becomes an empty
            // string.
            if (!__Global.IsStringEmpty(_value))
            {
                @params.FCharts = new DRAROVEL_List();
                inChart = "";
                // Each ':' closes the segment gathered so far, even an empty one; other characters
                // are appended to inChart. Trace for "a::b": "a" is added and returns true, the
                // empty middle segment is added as an empty query because the list holds fewer
                // than two entries, and "b" is added after the loop, giving three entries and good
                // true.
                for (i = __Global.StringFirst(); i <= __Global.StringLast(_value); ++i)
                {
                    c = _value[i];
                    if (c == ':')
                    {
                        good |= prepareChart(@params, ref exp, ref inChart);
                    }   
                    else
                       {
                         inChart += (new string(c,1));
                    }
                }

                // A trailing segment has no closing ':' so it is flushed here; a value ending in
                // ':' adds nothing more.
                if (inChart.Length > 0)
                {
                    good |= prepareChart(@params, ref exp, ref inChart);
                }
            }

            // Example: ":" leaves one empty query in FCharts but good stays false, so Chart reads
            // back as an empty string while ChartObj still holds that entry.
            if (good )
            {
                @params.FChart = _value;
            }
            else
            {
                @params.FChart = "";
            }

            @params.Touch();
        }

        protected void setMinVal(
            double _value
        )
        {
            // The simple setters from here on share one pattern: resolve the target with
            // prepareParams, return early on an equal value so Touch is skipped, otherwise store
            // and Touch.
            DRAROVEL_ParamsRender @params = prepareParams() as DRAROVEL_ParamsRender ;

            // Exact double comparison; NaN never equals itself, so setting NaN always stores and
            // calls Touch.
            if ( @params.FMinValue == _value )
                return ;

            @params.FMinValue = _value;
            @params.Touch();
        }

        protected void setMaxVal(
            double _value
        )
        {
            DRAROVEL_ParamsRender @params = prepareParams() as DRAROVEL_ParamsRender ;

            if ( @params.FMaxValue == _value )
                return ;

            @params.FMaxValue = _value;
            @params.Touch();
        }

        protected void setZones(
            int _value
        )
        {
            DRAROVEL_ParamsRender @params = prepareParams() as DRAROVEL_ParamsRender ;

            if ( @params.FZones == _value )
                return ;

            @params.FZones = _value;
            @params.Touch();
        }

        protected void setMinValEx(
            double _value
        )
        {
            DRAROVEL_ParamsRender @params = prepareParams() as DRAROVEL_ParamsRender ;

            if ( @params.FMinValueEx == _value )
                return ;

            @params.FMinValueEx = _value;
            @params.Touch();
        }

        protected void setMaxValEx(
            double _value
        )
        {
            DRAROVEL_ParamsRender @params = prepareParams() as DRAROVEL_ParamsRender ;

            if ( @params.FMaxValueEx == _value )
                return ;

            @params.FMaxValueEx = _value;
            @params.Touch();
        }

        protected void setZonesEx(
            int _value
        )
        {
            DRAROVEL_ParamsRender @params = prepareParams() as DRAROVEL_ParamsRender ;

            if ( @params.FZonesEx == _value )
                return ;

            @params.FZonesEx = _value;
            @params.Touch();
        }

        protected void setSizeDefault(
            int _value
        )
        {
            DRAROVEL_ParamsRender @params = prepareParams() as DRAROVEL_ParamsRender;

            if (@params.FDefaultSize == _value)
                return;

            @params.FDefaultSize = _value;
            @params.Touch();
        }

        protected Color getColorDefault()
        {
            // Converts the stored integer back to a Color; this reads this instance's field, not
            // the object prepareParams would pick.
            Color result = __Global.ConvertColor(FDefaultColor);
            return result;
        }

        protected void setColorDefault(
            Color _value
        )
        {
            DRAROVEL_ParamsRender @params = prepareParams() as DRAROVEL_ParamsRender;
            // The incoming Color is converted first so the equality check uses the stored integer
            // form; two Color values that convert to the same integer count as equal and cause no
            // Touch.
            int cc = __Global.ConvertColor(_value);

            if (@params.FDefaultColor == cc)
                return;

            @params.FDefaultColor = cc;
            @params.Touch();
        }

        protected void setStartSize(
            int _value
        )
        {
            DRAROVEL_ParamsRender @params = prepareParams() as DRAROVEL_ParamsRender ;

            if ( @params.FStartSize == _value )
                return ;

            @params.FStartSize = _value;
            @params.Touch();
        }

        protected void setEndSize(
            int _value
        )
        {
            DRAROVEL_ParamsRender @params = prepareParams() as DRAROVEL_ParamsRender ;

            if ( @params.FEndSize == _value )
                return ;

            @params.FEndSize = _value;
            @params.Touch();
        }

        protected Color getStartColor()
        {
            Color result = __Global.ConvertColor(FStartColor);
            return result;
        }

        protected void setStartColor(
            Color _value
        )
        {
            DRAROVEL_ParamsRender @params = prepareParams() as DRAROVEL_ParamsRender ;
            int cc = __Global.ConvertColor(_value );

            if ( @params.FStartColor == cc )
                return ;

            @params.FStartColor = cc;
            @params.Touch();
        }

        protected Color getEndColor()
        {
            Color result = __Global.ConvertColor(FEndColor);
            return result;
        }

        protected void setEndColor(
            Color _value
        )
        {
            DRAROVEL_ParamsRender @params = prepareParams() as DRAROVEL_ParamsRender ;
            int cc = __Global.ConvertColor(_value );

            if ( @params.FEndColor == cc )
                return ;

            @params.FEndColor = cc;
            @params.Touch();
        }

        protected void setStartSizeEx(
            int _value
        )
        {
            DRAROVEL_ParamsRender @params = prepareParams() as DRAROVEL_ParamsRender ;

            if ( @params.FStartSizeEx == _value )
                return ;

            @params.FStartSizeEx = _value;
            @params.Touch();
        }

        protected void setEndSizeEx(
            int _value
        )
        {
            DRAROVEL_ParamsRender @params = prepareParams() as DRAROVEL_ParamsRender ;

            if ( @params.FEndSizeEx == _value )
                return ;

            @params.FEndSizeEx = _value;
            @params.Touch();
        }

        protected Color getStartColorEx()
        {
            Color result = __Global.ConvertColor(FStartColorEx);
            return result;
        }

        protected void setStartColorEx(
            Color _value
        )
        {
            DRAROVEL_ParamsRender @params = prepareParams() as DRAROVEL_ParamsRender ;
            int cc = __Global.ConvertColor(_value );

            if ( @params.FStartColorEx == cc )
                return ;

            @params.FStartColorEx = cc;
            @params.Touch();
        }

        protected Color getEndColorEx()
        {
            Color result = __Global.ConvertColor(FEndColorEx);
            return result;
        }

        protected void setEndColorEx(
            Color _value
        )
        {
            DRAROVEL_ParamsRender @params = prepareParams() as DRAROVEL_ParamsRender ;
            int cc = __Global.ConvertColor(_value );

            if ( @params.FEndColorEx == cc )
                return ;

            @params.FEndColorEx = cc;
            @params.Touch();
        }

        protected void setRound(
            int _value
        )
        {
            DRAROVEL_ParamsRender @params = prepareParams() as DRAROVEL_ParamsRender ;

            if ( @params.FRound == _value )
                return ;

            @params.FRound = _value;
            @params.Touch();
        }

        /// <summary>
        /// Picks the object that writes should go to. With a parent proxy whose FShape is set, it
        /// returns the section's FRender, creating it on the first call as a copy of this instance
        /// parented to the section; later calls reuse that copy. Otherwise it returns this.
        /// </summary>
        internal override DRAROVEL_ParamsVector prepareParams()
        {
            DRAROVEL_ParamsSectionVector section ;
            DRAROVEL_ParamsVector result;
            if ( FParentProxy != null && (FParentProxy as DRAROVEL_ParamsSectionVector).FShape != null )
            {
                section = prepareParamsVector() ;
                // Storing the copy in section.FRender is what makes later calls return the same
                // object, so successive writes accumulate on one copy instead of each starting
                // from a fresh one.
                if ( section.FRender == null )
                {
                    result = this.CreateCopy() as DRAROVEL_ParamsRender ;
                    result.Parent = section ;
                    section.FRender = result as DRAROVEL_ParamsRender ;
                }
                else
                result = section.FRender ;
            }
            else
               result = this ;

            return result;
        }

        internal override void assignInternal(TPersistent _source)
        {
            TPersistent source;
            DRAROVEL_ParamsRender @params;

            // A null source means resetting: a freshly constructed default instance is used as the
            // source.
            if (_source == null)
                source = new DRAROVEL_ParamsRender();
            else
                source = _source;

            try
            {
                if (source is DRAROVEL_ParamsRender)
                {
                    @params = source as DRAROVEL_ParamsRender;

                    // Expression and Chart go through their property setters, so new query objects
                    // are prepared rather than taken from the source; the numeric and color fields
                    // below are written directly and cause no Touch.
                    this.Expression = @params.Expression;
                    this.Chart = @params.Chart;

                    FMinValue = @params.MinVal;
                    FMaxValue = @params.MaxVal;
                    FZones = @params.Zones;
                    FMinValueEx = @params.MinValEx;
                    FMaxValueEx = @params.MaxValEx;
                    FZonesEx = @params.ZonesEx;
                    FDefaultSize = @params.SizeDefault;
                    // Colors are read through the source's Color properties and converted back to
                    // integers, a round trip through __Global.ConvertColor.
                    FDefaultColor = __Global.ConvertColor(@params.ColorDefault);
                    FStartSize = @params.StartSize;
                    FEndSize = @params.EndSize;
                    FStartColor = __Global.ConvertColor(@params.StartColor);
                    FEndColor = __Global.ConvertColor(@params.EndColor);

                    FStartSizeEx = @params.StartSizeEx;
                    FEndSizeEx = @params.EndSizeEx;
                    FStartColorEx = __Global.ConvertColor(@params.StartColorEx);
                    FEndColorEx = __Global.ConvertColor(@params.EndColorEx);
                    FRound = @params.Round;
                }

                // The base values are assigned whether or not the source is a DRAROVEL_ParamsRender,
                // so a plain vector source copies only the base settings.
                base.assignInternal(source);
            }
            finally
            {
                // Only the temporary default built for a null source is released; a source passed
                // in by the caller is left alone.
                if (source != _source)
                {
                    object obj = source;
                    __Global.FreeObject( ref obj );
                }
            }
        }

        // Free internal objects.
        protected override void doDestroy(
            )
        {
            int i;
            object obj;

             // Chart queries are released one by one before the list that holds them, then the
             // expression query; base cleanup runs last.
             if ( FCharts != null )
            {
                // destroy internal expressions
                for (i = 0; i < FCharts.Count; ++i)
                {
                    obj = FCharts[i] as DRAROVEL_SqlQuery;
                    __Global.FreeObject( ref obj );
                }
            }

            obj = FCharts;
            __Global.FreeObject( ref obj );
            FCharts = obj as DRAROVEL_List;
            obj = FExprObject;
            __Global.FreeObject( ref obj );
            FExprObject = obj as DRAROVEL_SqlQuery;

            base.doDestroy();
        }

        // Build a chart expression from the collected text and add it to the chart list.
        private bool prepareChart(
            DRAROVEL_ParamsRender _params,
            ref DRAROVEL_SqlQuery _expr,
            ref String        _chart
        )
        {
            // Appends one prepared query for the text in _chart to _params.FCharts and returns
            // true for non-empty text. Empty text yields an empty query while the list holds fewer
            // than two entries; from two entries on the method returns false early, and because
            // the finally block still runs, _expr, which is null at that point, is appended.
            DRAROVEL_List charts = _params.FCharts;
            bool result;

            // _expr is a ref variable shared across calls from setChart; resetting it keeps the
            // previous segment's query from being appended a second time on the early-return path.
            _expr = null;
            try
            {
                if ( __Global.IsStringEmpty( _chart ) )
                {
                    result = false;
                    if ( charts.Count >= 2 )
                        return result;

                    _chart = "";
                }
                else
                    result = true;

                _expr = new DRAROVEL_SqlQuery();
                // Text that Prepare rejects with an exception falls back to an empty query, so a
                // bad segment still takes a slot and still counts as non-empty in the result.
                try
                {
                    _expr.Prepare( _chart );
                }
                catch ( Exception )
                {
                    _expr.Prepare( "" );
                }
            }
            finally
            {
                // Runs on every path, including the early return and an exception from the
                // fallback Prepare, so each call adds one entry and empties _chart for the next
                // segment.
                charts.Add( _expr );
                _chart = "";
            }

            return result;
        }

        private TDictionary<String, T_read> getContext(
            DRAROVEL_Ini _ini
        )
        {
            // LoadFromIni depends on prepareIniContext having put such a dictionary into
            // InternalContext; otherwise this cast yields null.
            TDictionary<String, T_read> result = _ini.InternalContext as TDictionary<String, T_read>;
            return result;
        }

        #region fDRAROVEL_ParamsRender

        /// <inheritdoc/>
        public override void Assign(
            TPersistent _source
        )
        {
            // Assignment targets the object chosen by prepareParams, so assigning to a proxied
            // instance fills the section's render copy.
            DRAROVEL_ParamsRender @params = prepareParams() as DRAROVEL_ParamsRender ;

            @params.assignInternal( _source );
        }

        /// <inheritdoc/>
        public override void LoadFromIni(
            DRAROVEL_Ini _ini
        )
        {
            DRAROVEL_ParamsRender @params = this;

            // Readers are registered between prepareIniContext and finalizeIniContext; the finally
            // block makes sure the context is finalized even if a registration throws.
            __Global.prepareIniContext(_ini);

            try
            {
                TDictionary<String, T_read> d = getContext(_ini);

                // Each key is paired with the set method that stores it and the current value as
                // its default; these keys must stay identical to the ones SaveToIni writes.
                d.Add("EXPRESSION", new T_readString(setExpression, @params.Expression));
                d.Add("CHART", new T_readString(setChart, @params.Chart));
                d.Add("MINVALUE", new T_readFloat(setMinVal, @params.MinVal));
                d.Add("MAXVALUE", new T_readFloat(setMaxVal, @params.MaxVal));
                d.Add("ZONES", new T_readInteger(setZones, @params.Zones));
                d.Add("MINVALUEEX", new T_readFloat(setMinValEx, @params.MinValEx));
                d.Add("MAXVALUEEX", new T_readFloat(setMaxValEx, @params.MaxValEx));
                d.Add("ZONESEX", new T_readInteger(setZonesEx, @params.ZonesEx));
                d.Add("DEFAULTSIZE", new T_readInteger(setSizeDefault, @params.SizeDefault));
                d.Add("DEFAULTCOLOR", new T_readColor(setColorDefault, @params.ColorDefault));
                d.Add("STARTSIZE", new T_readInteger(setStartSize, @params.StartSize));
                d.Add("ENDSIZE", new T_readInteger(setEndSize, @params.EndSize));
                d.Add("STARTCOLOR", new T_readColor(setStartColor, @params.StartColor));
                d.Add("ENDCOLOR", new T_readColor(setEndColor, @params.EndColor));
                d.Add("STARTSIZEEX", new T_readInteger(setStartSizeEx, @params.StartSizeEx));
                d.Add("ENDSIZEEX", new T_readInteger(setEndSizeEx, @params.EndSizeEx));
                d.Add("STARTCOLOREX", new T_readColor(setStartColorEx, @params.StartColorEx));
                d.Add("ENDCOLOREX", new T_readColor(setEndColorEx, @params.EndColorEx));
                d.Add("ROUND", new T_readInteger(setRound, @params.Round));
            }
            finally
            {
                __Global.finalizeIniContext(_ini);
            }
        }

        /// <inheritdoc/>
        public override void SaveToIni(
            DRAROVEL_Ini _ini
        )
        {
            DRAROVEL_ParamsRender @params = this;
            // A freshly constructed instance supplies the default passed with each key, and is
            // released in the finally block whatever the writes do.
            DRAROVEL_ParamsRender def = new DRAROVEL_ParamsRender();

            try
            {
                // Values are read through the public properties, so colors are converted back from
                // their integer form before WriteColor.
                _ini.WriteString("EXPRESSION", @params.Expression, def.Expression);
                _ini.WriteString("CHART", @params.Chart, def.Chart);
                _ini.WriteFloat("MINVALUE", @params.MinVal, def.MinVal);
                _ini.WriteFloat("MAXVALUE", @params.MaxVal, def.MaxVal);
                _ini.WriteInteger("ZONES", @params.Zones, def.Zones);
                _ini.WriteFloat("MINVALUEEX", @params.MinValEx, def.MinValEx);
                _ini.WriteFloat("MAXVALUEEX", @params.MaxValEx, def.MaxValEx);
                _ini.WriteInteger("ZONESEX", @params.ZonesEx, def.ZonesEx);
                _ini.WriteInteger("DEFAULTSIZE", @params.SizeDefault, def.SizeDefault);
                _ini.WriteColor("DEFAULTCOLOR", @params.ColorDefault, def.ColorDefault);
                _ini.WriteInteger("STARTSIZE", @params.StartSize, def.StartSize);
                _ini.WriteInteger("ENDSIZE", @params.EndSize, def.EndSize);
                _ini.WriteColor("STARTCOLOR", @params.StartColor, def.StartColor);
                _ini.WriteColor("ENDCOLOR", @params.EndColor, def.EndColor);
                _ini.WriteInteger("STARTSIZEEX", @params.StartSizeEx, def.StartSizeEx);
                _ini.WriteInteger("ENDSIZEEX", @params.EndSizeEx, def.EndSizeEx);
                _ini.WriteColor("STARTCOLOREX", @params.StartColorEx, def.StartColorEx);
                _ini.WriteColor("ENDCOLOREX", @params.EndColorEx, def.EndColorEx);
                _ini.WriteInteger("ROUND", @params.Round, def.Round);
            }
            finally
            {
                object obj = def;
                __Global.FreeObject( ref obj );
                def = obj as DRAROVEL_ParamsRender;
            }
        }

        /// <inheritdoc/>
        public String Expression
        {
            get
            {
                // Reading and writing both go through the protected helpers; the write can land on
                // a section copy via prepareParams.
                DRAROVEL_ParamsRender @params = this;
                String result = @params.getExpression();

                return result;
            }
            set
            {
                DRAROVEL_ParamsRender @params = this;
                @params.setExpression(value);
            }
        }

        /// <inheritdoc/>
        public DRAROVEL_SqlQuery ExpressionObj
        {
            get
            {
                // Returns the held query itself, null when the expression is empty; setExpression
                // and doDestroy release it, so a caller must not keep it across an Expression
                // change.
                return FExprObject;
            }
        }

        /// <inheritdoc/>
        public DRAROVEL_List ChartObj
        {
            get
            {
                // Returns the live list from the last setChart; it can be null, and its entries
                // are released when Chart changes or the object is destroyed.
                return FCharts;
            }
        }

        /// <inheritdoc/>
        public String Chart
        {
            get
            {
                // Either the full string last accepted or an empty string; the per-segment queries
                // are in ChartObj.
                return FChart;
            }
            set
            {
                DRAROVEL_ParamsRender @params = this;
                @params.setChart(value);
            }
        }

        /// <inheritdoc/>
        public double MinVal
        {
            get
            {
                // Getters read this instance's fields directly, while setters route through
                // prepareParams; once a section copy exists the two can refer to different
                // objects.
                return FMinValue;
            }
            set
            {
                DRAROVEL_ParamsRender @params = this;
                @params.setMinVal(value);
            }
        }

        /// <inheritdoc/>
        public double MaxVal
        {
            get
            {
                return FMaxValue;
            }
            set
            {
                DRAROVEL_ParamsRender @params = this;
                @params.setMaxVal(value);
            }
        }

        /// <inheritdoc/>
        public int Zones
        {
            get
            {
                return FZones;
            }
            set
            {
                DRAROVEL_ParamsRender @params = this;
                @params.setZones(value);
            }
        }

        /// <inheritdoc/>
        public double MinValEx
        {
            get
            {
                return FMinValueEx;
            }
            set
            {
                DRAROVEL_ParamsRender @params = this;
                @params.setMinValEx(value);
            }
        }

        /// <inheritdoc/>
        public double MaxValEx
        {
            get
            {
                return FMaxValueEx;
            }
            set
            {
                DRAROVEL_ParamsRender @params = this;
                @params.setMaxValEx(value);
            }
        }

        /// <inheritdoc/>
        public int ZonesEx
        {
            get
            {
                return FZonesEx;
            }
            set
            {
                DRAROVEL_ParamsRender @params = this;
                @params.setZonesEx(value);
            }
        }

        /// <inheritdoc/>
        public int SizeDefault
        {
            get
            {
                return FDefaultSize;
            }
            set
            {
                DRAROVEL_ParamsRender @params = this;
                @params.setSizeDefault(value);
            }
        }

        /// <inheritdoc/>
        public Color ColorDefault
        {
            get
            {
                DRAROVEL_ParamsRender @params = this;
                Color result = @params.getColorDefault();

                return result;
            }
            set
            {
                DRAROVEL_ParamsRender @params = this;
                @params.setColorDefault(value);
            }
        }

        /// <inheritdoc/>
        public int StartSize
        {
            get
            {
                return FStartSize;
            }
            set
            {
                DRAROVEL_ParamsRender @params = this;
                @params.setStartSize(value);
            }
        }

        /// <inheritdoc/>
        public int EndSize
        {
            get
            {
                return FEndSize;
            }
            set
            {
                DRAROVEL_ParamsRender @params = this;
                @params.setEndSize(value);
            }
        }

        /// <inheritdoc/>
        public Color StartColor
        {
            get
            {
                DRAROVEL_ParamsRender @params = this;
                Color result = @params.getStartColor();

                return result;
            }
            set
            {
                DRAROVEL_ParamsRender @params = this;
                @params.setStartColor(value);
            }
        }

        /// <inheritdoc/>
        public Color EndColor
        {
            get
            {
                DRAROVEL_ParamsRender @params = this;
                Color result = @params.getEndColor();

                return result;
            }
            set
            {
                DRAROVEL_ParamsRender @params = this;
                @params.setEndColor(value);
            }
        }

        /// <inheritdoc/>
        public int StartSizeEx
        {
            get
            {
                return FStartSizeEx;
            }
            set
            {
                DRAROVEL_ParamsRender @params = this;
                @params.setStartSizeEx(value);
            }
        }

        /// <inheritdoc/>
        public int EndSizeEx
        {
            get
            {
                return FEndSizeEx;
            }
            set
            {
                DRAROVEL_ParamsRender @params = this;
                @params.setEndSizeEx(value);
            }
        }

        /// <inheritdoc/>
        public Color StartColorEx
        {
            get
            {
                DRAROVEL_ParamsRender @params = this;
                Color result = @params.getStartColorEx();

                return result;
            }
            set
            {
                DRAROVEL_ParamsRender @params = this;
                @params.setStartColorEx(value);
            }
        }

        /// <inheritdoc/>
        public Color EndColorEx
        {
            get
            {
                DRAROVEL_ParamsRender @params = this;
                Color result = @params.getEndColorEx();

                return result;
            }
            set
            {
                DRAROVEL_ParamsRender @params = this;
                @params.setEndColorEx(value);
            }
        }

        /// <inheritdoc/>
        public int Round
        {
            get
            {
                return FRound;
            }
            set
            {
                DRAROVEL_ParamsRender @params = this;
                @params.setRound(value);
            }
        }

        #endregion // fDRAROVEL_ParamsRender

        /// <inheritdoc/>
        public override DRAROVEL_ParamsAbstract.MetaClass GetMetaClass()
        {
            // Returns the shared singleton, so every DRAROVEL_ParamsRender reports the same
            // metaclass.
            return MetaClass.Instance;
        }

        /// <summary>
        /// MetaClass as singleton.
        /// </summary>
        [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
         public class MetaClass : DRAROVEL_ParamsVector.MetaClass
        {
            /// <summary>
            /// Single instance, built once by the static constructor and handed out by Instance.
            /// </summary>
            internal static readonly DRAROVEL_ParamsRender.MetaClass fInstance;

            static MetaClass()
            {
                fInstance = new DRAROVEL_ParamsRender.MetaClass();
            }

            /// <summary>
            /// Singleton.
            /// </summary>
            public static new DRAROVEL_ParamsRender.MetaClass Instance
            {
                get
                {
                    // Instance is declared new to hide the base MetaClass.Instance, so access
                    // through this type yields the render metaclass.
                    return fInstance;
                }
            }

            /// <inheritdoc/>
            public override Type ActualType
            {
                get
                {
                    // Reports DRAROVEL_ParamsRender as the type this metaclass stands for.
                    return typeof(DRAROVEL_ParamsRender);
                }
            }

            /// <inheritdoc/>
            public override object @new()
            {
                // Creates an instance with default settings, the same kind that assignInternal and
                // SaveToIni build as defaults.
                return new DRAROVEL_ParamsRender();
            }
        }
    }
}
