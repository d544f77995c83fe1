/*
 * Holds the settings for a pixel layer: which raster bands feed the red, green, blue, alpha and
 * grid channels, a page index, grid no-value and shadow settings, color, brightness and contrast
 * corrections, histogram options, and seven string lists of zones. Each public scalar property
 * setter calls a protected set method. That method returns early on an unchanged value, normalizes
 * or clamps the value, then touches the owning section and this object. Assign copies another
 * instance field by field. LoadFromIni registers setter-bound readers in the ini's internal
 * context and reads the zone lists directly. SaveToIni writes every value next to the matching
 * value of a freshly built default instance. The nested MetaClass is a singleton that reports the
 * type and constructs new instances.
 */
using System;

using LorlaRel.NDK;

namespace LorlaRel.NDK
{
    /// <summary>
    /// Class used to store pixel layer parameters.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
    public partial class DRAROVEL_ParamsPixel : DRAROVEL_ParamsSpecific
    {
        #region declaration

        /// <summary>
        /// The seven zone lists are dereferenced without null checks by Assign, LoadFromIni and
        /// SaveToIni, so they must exist before those calls; doDestroy frees all seven before the
        /// base class is destroyed.
        /// </summary>
        private DRAROVEL_StringList FTransparentZones;
        private DRAROVEL_StringList FGrayMapZones;
        private DRAROVEL_StringList FRedMapZones;
        private DRAROVEL_StringList FGreenMapZones;
        private DRAROVEL_StringList FBlueMapZones;
        private DRAROVEL_StringList FFullRGBMapZones;
        private DRAROVEL_StringList FAltitudeMapZones;

        /// <summary>
        /// setGridNoValue compares this field with ==, so a NaN value never counts as unchanged;
        /// assigning NaN again still stores it and touches the parent and this object.
        /// </summary>
        private double FGridNoValue;
        /// <summary>
        /// setPage keeps this field at zero or above: any negative input is stored as 0.
        /// </summary>
        private int FPage;
        private int FGreen;
        /// <summary>
        /// setGreenBand, setBlueBand, setAlphaBand, setGridBand and setRedBand store -1 for every
        /// negative input, so -1 is the only negative band value a setter can leave here.
        /// </summary>
        private int FGreenBand;
        private int FBlueBand;
        private int FAlphaBand;
        private int FGridBand;
        /// <summary>
        /// setBrightness, setContrast, setRed, setGreen and setBlue clamp these corrections to the
        /// closed range -100 to 100.
        /// </summary>
        private int FBrightness;
        private int FContrast;
        private int FRed;
        private int FBlue;
        private int FRedBand;
        private bool FGridShadow;
        private bool FGrayScale;
        private bool FHistogram;
        private bool FInversion;
        /// <summary>
        /// setHistogramPath stores null or any string unchanged; it does not validate the path.
        /// </summary>
        private string FHistogramPath;
        #endregion // declaration

        #region properties internal

        /// <summary>
        /// Page number.
        /// </summary>
        protected void setPage(int _value)
        {
            // The unchanged-value test uses the raw input, not the clamped result. If FPage is 0
            // and the input is -5, the test fails, 0 is stored again, and both Touch calls still
            // run.
            if (FPage == _value) return;

            if (_value < 0)
                FPage = 0;
            else
                FPage = _value;

            // The owning section is notified before this object. If the parent is not a
            // DRAROVEL_ParamsSection, the cast yields null and the Touch call throws.
            if (FParent != null)
                ((FParent as DRAROVEL_ParamsSection)).Touch();
            // The owning section is notified first and this object second, and every scalar set
            // method except setHistogramPath uses this order.
            Touch();
        }

        /// <summary>
        /// Red channel band.
        /// </summary>
        protected void setRedBand(int _value)
        {
            if (FRedBand == _value) return;

            // Example: an input of -7 is stored as -1, while 3 is stored as 3. If FRedBand is
            // already -1, an input of -3 still passes the early return and touches again.
            if (_value < 0)
                FRedBand = -1;
            else
                FRedBand = _value;

            if (FParent != null)
                ((FParent as DRAROVEL_ParamsSection)).Touch();
            Touch();
        }

        /// <summary>
        /// Green channel band.
        /// </summary>
        protected void setGreenBand(int _value)
        {
            if (FGreenBand == _value) return;

            // Same normalization as the red band: every negative input becomes -1.
            if (_value < 0)
                FGreenBand = -1;
            else
                FGreenBand = _value;

            if (FParent != null)
                ((FParent as DRAROVEL_ParamsSection)).Touch();
            Touch();
        }

        /// <summary>
        /// Blue channel band.
        /// </summary>
        protected void setBlueBand(int _value)
        {
            if (FBlueBand == _value) return;

            // Same normalization as the red band: every negative input becomes -1.
            if (_value < 0)
                FBlueBand = -1;
            else
                FBlueBand = _value;

            if (FParent != null)
                ((FParent as DRAROVEL_ParamsSection)).Touch();
            Touch();
        }

        /// <summary>
        /// Alpha channel band.
        /// </summary>
        protected void setAlphaBand(int _value)
        {
            if (FAlphaBand == _value) return;

            // Same normalization as the red band: every negative input becomes -1.
            if (_value < 0)
                FAlphaBand = -1;
            else
                FAlphaBand = _value;

            if (FParent != null)
                ((FParent as DRAROVEL_ParamsSection)).Touch();
            Touch();
        }

        /// <summary>
        /// Grid value channel band.
        /// </summary>
        protected void setGridBand(int _value)
        {
            if (FGridBand == _value) return;

            // Same normalization as the red band: every negative input becomes -1.
            if (_value < 0)
                FGridBand = -1;
            else
                FGridBand = _value;

            if (FParent != null)
                ((FParent as DRAROVEL_ParamsSection)).Touch();
            Touch();
        }

        /// <summary>
        /// Grid value indicator of no value.
        /// </summary>
        protected void setGridNoValue(double _value)
        {
            if (FGridNoValue == _value) return;

            // Any double, including NaN or an infinity, is stored unchanged; no range is enforced.
            FGridNoValue = _value;

            if (FParent != null)
                ((FParent as DRAROVEL_ParamsSection)).Touch();
            Touch();
        }

        /// <summary>
        /// Grid value indicator of shadows.
        /// </summary>
        protected void setGridShadow(bool _value)
        {
            if (FGridShadow == _value) return;

            // Boolean settings have no normalization, so the early return is the only guard
            // against redundant Touch calls.
            FGridShadow = _value;

            if (FParent != null)
                ((FParent as DRAROVEL_ParamsSection)).Touch();
            Touch();
        }

        /// <summary>
        /// Red channel color correction.
        /// </summary>
        protected void setRed(int _value)
        {
            if (FRed == _value) return;

            // Clamping example: 150 becomes 100, -250 becomes -100 and 42 stays 42. With FRed at
            // 100, an input of 150 passes the early return and touches again.
            if (_value > 100)
                FRed = 100;
            else if (_value < -100)
                FRed = -100;
            else
                FRed = _value;

            if (FParent != null)
                ((FParent as DRAROVEL_ParamsSection)).Touch();
            Touch();
        }

        /// <summary>
        /// Green channel color correction.
        /// </summary>
        protected void setGreen(int _value)
        {
            if (FGreen == _value) return;

            // Same clamp as setRed: values outside -100 to 100 are pinned to the nearer bound.
            if (_value > 100)
                FGreen = 100;
            else if (_value < -100)
                FGreen = -100;
            else
                FGreen = _value;

            if (FParent != null)
                ((FParent as DRAROVEL_ParamsSection)).Touch();
            Touch();
        }

        /// <summary>
        /// Blue channel color correction.
        /// </summary>
        protected void setBlue(int _value)
        {
            if (FBlue == _value) return;

            // Same clamp as setRed: values outside -100 to 100 are pinned to the nearer bound.
            if (_value > 100)
                FBlue = 100;
            else if (_value < -100)
                FBlue = -100;
            else
                FBlue = _value;

            if (FParent != null)
                ((FParent as DRAROVEL_ParamsSection)).Touch();
            Touch();
        }

        /// <summary>
        /// Brightness correction.
        /// </summary>
        protected void setBrightness(int _value)
        {
            if (FBrightness == _value) return;

            // Same clamp as setRed: an input of 500 is stored as 100.
            if (_value > 100)
                FBrightness = 100;
            else if (_value < -100)
                FBrightness = -100;
            else
                FBrightness = _value;

            if (FParent != null)
                ((FParent as DRAROVEL_ParamsSection)).Touch();
            Touch();
        }

        /// <summary>
        /// Contrast correction.
        /// </summary>
        protected void setContrast(int _value)
        {
            if (FContrast == _value) return;

            // Same clamp as setRed: an input of -101 is stored as -100.
            if (_value > 100)
                FContrast = 100;
            else if (_value < -100)
                FContrast = -100;
            else
                FContrast = _value;

            if (FParent != null)
                ((FParent as DRAROVEL_ParamsSection)).Touch();
            Touch();
        }

        /// <summary>
        /// Inversion correction.
        /// </summary>
        protected void setInversion(bool _value)
        {
            if (FInversion == _value) return;

            // No normalization applies; only the early return prevents repeated Touch calls.
            FInversion = _value;

            if (FParent != null)
                ((FParent as DRAROVEL_ParamsSection)).Touch();
            Touch();
        }

        /// <summary>
        /// GrayScale correction.
        /// </summary>
        protected void setGrayScale(bool _value)
        {
            if (FGrayScale == _value) return;

            // No normalization applies; only the early return prevents repeated Touch calls.
            FGrayScale = _value;

            if (FParent != null)
                ((FParent as DRAROVEL_ParamsSection)).Touch();
            Touch();
        }

        /// <summary>
        /// Enable drawing Histogram.
        /// </summary>
        protected void setHistogram(bool _value)
        {
            if (FHistogram == _value) return;

            // No normalization applies; only the early return prevents repeated Touch calls.
            FHistogram = _value;

            if (FParent != null)
                ((FParent as DRAROVEL_ParamsSection)).Touch();
            Touch();
        }

        /// <summary>
        /// Path to styles files for Histogram.
        /// </summary>
        protected void setHistogramPath(string _value)
        {
            // String == compares contents, so assigning an equal string held in a different
            // instance does not touch anything; null compared with null also returns early.
            if (FHistogramPath == _value) return;

            FHistogramPath = _value;

            // Unlike the other set methods, this one touches only this object and does not notify
            // the owning section.
            Touch();
        }

        /// <summary>
        /// TransparentZones zone changed.
        /// </summary>
        /// <param name="_sender">
        /// event sender
        /// </param>
        protected void doTransparentZonesChange(
            object _sender
        )
        {
            // This handler ignores the sender and touches only this object; the owning section is
            // not notified, unlike the other zone-change handlers.
            Touch();
        }

        /// <summary>
        /// GrayMapZones zone changed.
        /// </summary>
        /// <param name="_sender">
        /// event sender
        /// </param>
        protected void doGrayMapZonesChange(
            object _sender
        )
        {
            // The sender is ignored: the handler notifies the owning section and then this object,
            // in the same order as the scalar set methods.
            if (FParent != null)
                ((FParent as DRAROVEL_ParamsSection)).Touch();
            Touch();
        }

        /// <summary>
        /// RedMapZones zone changed.
        /// </summary>
        /// <param name="_sender">
        /// event sender
        /// </param>
        protected void doRedMapZonesChange(
            object _sender
        )
        {
            // Same notification order as doGrayMapZonesChange; the sender is ignored.
            if (FParent != null)
                ((FParent as DRAROVEL_ParamsSection)).Touch();
            Touch();
        }

        /// <summary>
        /// GreenMapZones zone changed.
        /// </summary>
        /// <param name="_sender">
        /// event sender
        /// </param>
        protected void doGreenMapZonesChange(
            object _sender
        )
        {
            // Same notification order as doGrayMapZonesChange; the sender is ignored.
            if (FParent != null)
                ((FParent as DRAROVEL_ParamsSection)).Touch();
            Touch();
        }

        /// <summary>
        /// BlueMapZones zone changed.
        /// </summary>
        /// <param name="_sender">
        /// event sender
        /// </param>
        protected void doBlueMapZonesChange(
            object _sender
        )
        {
            // Same notification order as doGrayMapZonesChange; the sender is ignored.
            if (FParent != null)
                ((FParent as DRAROVEL_ParamsSection)).Touch();
            Touch();
        }

        /// <summary>
        /// FullRGBMapZones zone changed.
        /// </summary>
        /// <param name="_sender">
        /// event sender
        /// </param>
        protected void doFullRGBMapZonesChange(
            object _sender
        )
        {
            // Same notification order as doGrayMapZonesChange; the sender is ignored.
            if (FParent != null)
                ((FParent as DRAROVEL_ParamsSection)).Touch();
            Touch();
        }

        /// <summary>
        /// AltitudeMapZones zone changed.
        /// </summary>
        /// <param name="_sender">
        /// event sender
        /// </param>
        protected void doAltitudMapZonesChange(
            object _sender
        )
        {
            // Same notification order as doGrayMapZonesChange; the sender is ignored.
            if (FParent != null)
                ((FParent as DRAROVEL_ParamsSection)).Touch();
            Touch();
        }

        #endregion // properties internal

        #region Protected

        /// <summary>
        /// Clears the data and release the memory.
        /// </summary>
        protected override void doDestroy()
        {
            {
                #region free property TransparentZones
                
                // A C# ref argument must match the parameter type exactly, so each list goes into
                // an Object local, that local is passed by ref to FreeObject, and whatever the
                // local holds afterwards is cast back into the field.
                Object tmp_TransparentZones = FTransparentZones;
                __Global.FreeObject( ref tmp_TransparentZones ) ;
                FTransparentZones = (DRAROVEL_StringList)tmp_TransparentZones;

                #endregion

                #region free property GrayMapZones
                
                Object tmp_GrayMapZones = FGrayMapZones;
                // The same copy, free and write-back pattern repeats for each of the seven lists.
                __Global.FreeObject( ref tmp_GrayMapZones ) ;
                FGrayMapZones = (DRAROVEL_StringList)tmp_GrayMapZones;

                #endregion

                #region free property RedMapZones
                
                Object tmp_RedMapZones = FRedMapZones;
                __Global.FreeObject( ref tmp_RedMapZones ) ;
                FRedMapZones = (DRAROVEL_StringList)tmp_RedMapZones;

                #endregion

                #region free property GreenMapZones
                
                Object tmp_GreenMapZones = FGreenMapZones;
                __Global.FreeObject( ref tmp_GreenMapZones ) ;
                FGreenMapZones = (DRAROVEL_StringList)tmp_GreenMapZones;

                #endregion

                #region free property BlueMapZones
                
                Object tmp_BlueMapZones = FBlueMapZones;
                __Global.FreeObject( ref tmp_BlueMapZones ) ;
                FBlueMapZones = (DRAROVEL_StringList)tmp_BlueMapZones;

                #endregion

                #region free property FullRGBMapZones
                
                Object tmp_FullRGBMapZones = FFullRGBMapZones;
                __Global.FreeObject( ref tmp_FullRGBMapZones ) ;
                FFullRGBMapZones = (DRAROVEL_StringList)tmp_FullRGBMapZones;

                #endregion

                #region free property AltitudeMapZones
                
                Object tmp_AltitudeMapZones = FAltitudeMapZones;
                __Global.FreeObject( ref tmp_AltitudeMapZones ) ;
                FAltitudeMapZones = (DRAROVEL_StringList)tmp_AltitudeMapZones;

                #endregion
            }

            // The base class is destroyed last, after all seven lists owned by this class have
            // been freed.
            base.doDestroy();
        }

        #endregion // Protected

        #region Public

        /// <inheritdoc/>
        public override void Assign(LorlaRel.RTL.TPersistent _source)
        {
            // A null source is replaced by a freshly constructed default instance, so Assign(null)
            // resets this object to defaults. The finally block frees that substitute again.
            LorlaRel.RTL.TPersistent l_Source = (_source == null) ? new DRAROVEL_ParamsPixel() : _source;

            try {
                // When the source is not a DRAROVEL_ParamsPixel, none of these fields change and
                // only base.Assign runs on it.
                if (l_Source is DRAROVEL_ParamsPixel) {
                    // Fields are written directly, so no clamping is applied and no Touch call is
                    // made for these copies; the values come through the source's public getters.
                    FPage = (l_Source as DRAROVEL_ParamsPixel).Page;
                    FRedBand = (l_Source as DRAROVEL_ParamsPixel).RedBand;
                    FGreenBand = (l_Source as DRAROVEL_ParamsPixel).GreenBand;
                    FBlueBand = (l_Source as DRAROVEL_ParamsPixel).BlueBand;
                    FAlphaBand = (l_Source as DRAROVEL_ParamsPixel).AlphaBand;
                    FGridBand = (l_Source as DRAROVEL_ParamsPixel).GridBand;
                    FGridNoValue = (l_Source as DRAROVEL_ParamsPixel).GridNoValue;
                    FGridShadow = (l_Source as DRAROVEL_ParamsPixel).GridShadow;
                    FRed = (l_Source as DRAROVEL_ParamsPixel).Red;
                    FGreen = (l_Source as DRAROVEL_ParamsPixel).Green;
                    FBlue = (l_Source as DRAROVEL_ParamsPixel).Blue;
                    FBrightness = (l_Source as DRAROVEL_ParamsPixel).Brightness;
                    FContrast = (l_Source as DRAROVEL_ParamsPixel).Contrast;
                    FInversion = (l_Source as DRAROVEL_ParamsPixel).Inversion;
                    FGrayScale = (l_Source as DRAROVEL_ParamsPixel).GrayScale;
                    FHistogram = (l_Source as DRAROVEL_ParamsPixel).Histogram;
                    FHistogramPath = (l_Source as DRAROVEL_ParamsPixel).HistogramPath;
                    // Each list's own Assign is called on the existing list, so this object keeps
                    // its own list instances rather than sharing the source's lists.
                    FTransparentZones.Assign((l_Source as DRAROVEL_ParamsPixel).TransparentZones);
                    FGrayMapZones.Assign((l_Source as DRAROVEL_ParamsPixel).GrayMapZones);
                    FRedMapZones.Assign((l_Source as DRAROVEL_ParamsPixel).RedMapZones);
                    FGreenMapZones.Assign((l_Source as DRAROVEL_ParamsPixel).GreenMapZones);
                    FBlueMapZones.Assign((l_Source as DRAROVEL_ParamsPixel).BlueMapZones);
                    FFullRGBMapZones.Assign((l_Source as DRAROVEL_ParamsPixel).FullRGBMapZones);
                    FAltitudeMapZones.Assign((l_Source as DRAROVEL_ParamsPixel).AltitudeMapZones);
                }

                // The base part is copied from l_Source, which is the default substitute when the
                // caller passed null.
                base.Assign(l_Source);
            }
            finally {
                // Only an instance created above for a null source is freed; a source the caller
                // passed in is never freed here.
                if (l_Source != _source) {
                    Object tmp_Source = l_Source;
                    __Global.FreeObject( ref tmp_Source ) ;
                    l_Source = (LorlaRel.RTL.TPersistent)tmp_Source;
                }
            }
        }

        /// <inheritdoc/>
        public override void LoadFromIni(DRAROVEL_Ini _ini)
        {
            #region protection block (may prevent crash due to used of temporary disposed object)

            DRAROVEL_ParamsPixel l_this = this;
            #endregion

            {
                // The context is prepared before any entries are added, and finalizeIniContext
                // runs in the finally block even if an Add or ReadZone call throws.
                __Global.prepareIniContext(_ini);
                try {
                   // Each entry binds a key to a reader that holds a delegate to the protected set
                   // method and the current property value. Values read back therefore go through
                   // the same clamping, normalization and Touch logic as the public setters.
                   ctx_global(_ini).Add( "DRAROVEL_ParamsPixel.Page", new T_readInteger(new T_setInteger(l_this.setPage), l_this.Page));
                   ctx_global(_ini).Add( "DRAROVEL_ParamsPixel.RedBand", new T_readInteger(new T_setInteger(l_this.setRedBand), l_this.RedBand));
                   ctx_global(_ini).Add( "DRAROVEL_ParamsPixel.GreenBand", new T_readInteger(new T_setInteger(l_this.setGreenBand), l_this.GreenBand));
                   ctx_global(_ini).Add( "DRAROVEL_ParamsPixel.BlueBand", new T_readInteger(new T_setInteger(l_this.setBlueBand), l_this.BlueBand));
                   ctx_global(_ini).Add( "DRAROVEL_ParamsPixel.AlphaBand", new T_readInteger(new T_setInteger(l_this.setAlphaBand), l_this.AlphaBand));
                   ctx_global(_ini).Add( "DRAROVEL_ParamsPixel.GridBand", new T_readInteger(new T_setInteger(l_this.setGridBand), l_this.GridBand));
                   // GridNoValue is the only float entry, paired with a float reader and setter;
                   // all other scalars use integer, boolean or string readers.
                   ctx_global(_ini).Add( "DRAROVEL_ParamsPixel.GridNoValue", new T_readFloat(new T_setFloat(l_this.setGridNoValue), l_this.GridNoValue));
                   ctx_global(_ini).Add( "DRAROVEL_ParamsPixel.GridShadow", new T_readBoolean(new T_setBoolean(l_this.setGridShadow), l_this.GridShadow));
                   ctx_global(_ini).Add( "DRAROVEL_ParamsPixel.Red", new T_readInteger(new T_setInteger(l_this.setRed), l_this.Red));
                   ctx_global(_ini).Add( "DRAROVEL_ParamsPixel.Green", new T_readInteger(new T_setInteger(l_this.setGreen), l_this.Green));
                   ctx_global(_ini).Add( "DRAROVEL_ParamsPixel.Blue", new T_readInteger(new T_setInteger(l_this.setBlue), l_this.Blue));
                   ctx_global(_ini).Add( "DRAROVEL_ParamsPixel.Brightness", new T_readInteger(new T_setInteger(l_this.setBrightness), l_this.Brightness));
                   ctx_global(_ini).Add( "DRAROVEL_ParamsPixel.Contrast", new T_readInteger(new T_setInteger(l_this.setContrast), l_this.Contrast));
                   ctx_global(_ini).Add( "DRAROVEL_ParamsPixel.Inversion", new T_readBoolean(new T_setBoolean(l_this.setInversion), l_this.Inversion));
                   ctx_global(_ini).Add( "DRAROVEL_ParamsPixel.GrayScale", new T_readBoolean(new T_setBoolean(l_this.setGrayScale), l_this.GrayScale));
                   ctx_global(_ini).Add( "DRAROVEL_ParamsPixel.Histogram", new T_readBoolean(new T_setBoolean(l_this.setHistogram), l_this.Histogram));
                   // HistogramPath flows back through setHistogramPath, so a loaded path touches
                   // only this object and not the owning section.
                   ctx_global(_ini).Add( "DRAROVEL_ParamsPixel.HistogramPath", new T_readString(new T_setString(l_this.setHistogramPath), l_this.HistogramPath));
                    // Zone lists bypass the context dictionary and are read straight into the
                    // existing list instances by ReadZone.
                    _ini.ReadZone("DRAROVEL_ParamsPixel.TransparentZones", l_this.TransparentZones);
                    _ini.ReadZone("DRAROVEL_ParamsPixel.GrayMapZones", l_this.GrayMapZones);
                    _ini.ReadZone("DRAROVEL_ParamsPixel.RedMapZones", l_this.RedMapZones);
                    _ini.ReadZone("DRAROVEL_ParamsPixel.GreenMapZones", l_this.GreenMapZones);
                    _ini.ReadZone("DRAROVEL_ParamsPixel.BlueMapZones", l_this.BlueMapZones);
                    _ini.ReadZone("DRAROVEL_ParamsPixel.FullRGBMapZones", l_this.FullRGBMapZones);
                    _ini.ReadZone("DRAROVEL_ParamsPixel.AltitudeMapZones", l_this.AltitudeMapZones);
                } finally {
                    // Finalization is unconditional, so the ini context is closed out even when
                    // registration fails partway.
                    __Global.finalizeIniContext(_ini);
                }
            }
        }

        /// <inheritdoc/>
        public override void SaveToIni(DRAROVEL_Ini _ini)
        {
            #region protection block (may prevent crash due to used of temporary disposed object)

            DRAROVEL_ParamsPixel l_this = this;
            #endregion

            {
                // A throwaway default instance supplies the default value written next to each
                // current value. The finally block frees it whether or not a write throws.
                DRAROVEL_ParamsPixel tmp_def = new DRAROVEL_ParamsPixel();try {
                // The keys use the form "DRAROVEL_ParamsPixel.<Property>", matching LoadFromIni
                // exactly; renaming a key on only one side would stop that value from
                // round-tripping.
                _ini.WriteInteger("DRAROVEL_ParamsPixel.Page", l_this.Page, tmp_def.Page);
                _ini.WriteInteger("DRAROVEL_ParamsPixel.RedBand", l_this.RedBand, tmp_def.RedBand);
                _ini.WriteInteger("DRAROVEL_ParamsPixel.GreenBand", l_this.GreenBand, tmp_def.GreenBand);
                _ini.WriteInteger("DRAROVEL_ParamsPixel.BlueBand", l_this.BlueBand, tmp_def.BlueBand);
                _ini.WriteInteger("DRAROVEL_ParamsPixel.AlphaBand", l_this.AlphaBand, tmp_def.AlphaBand);
                _ini.WriteInteger("DRAROVEL_ParamsPixel.GridBand", l_this.GridBand, tmp_def.GridBand);
                // GridNoValue is the only value written with WriteFloat, matching the float reader
                // registered in LoadFromIni.
                _ini.WriteFloat("DRAROVEL_ParamsPixel.GridNoValue", l_this.GridNoValue, tmp_def.GridNoValue);
                _ini.WriteBoolean("DRAROVEL_ParamsPixel.GridShadow", l_this.GridShadow, tmp_def.GridShadow);
                _ini.WriteInteger("DRAROVEL_ParamsPixel.Red", l_this.Red, tmp_def.Red);
                _ini.WriteInteger("DRAROVEL_ParamsPixel.Green", l_this.Green, tmp_def.Green);
                _ini.WriteInteger("DRAROVEL_ParamsPixel.Blue", l_this.Blue, tmp_def.Blue);
                _ini.WriteInteger("DRAROVEL_ParamsPixel.Brightness", l_this.Brightness, tmp_def.Brightness);
                _ini.WriteInteger("DRAROVEL_ParamsPixel.Contrast", l_this.Contrast, tmp_def.Contrast);
                _ini.WriteBoolean("DRAROVEL_ParamsPixel.Inversion", l_this.Inversion, tmp_def.Inversion);
                _ini.WriteBoolean("DRAROVEL_ParamsPixel.GrayScale", l_this.GrayScale, tmp_def.GrayScale);
                _ini.WriteBoolean("DRAROVEL_ParamsPixel.Histogram", l_this.Histogram, tmp_def.Histogram);
                _ini.WriteString("DRAROVEL_ParamsPixel.HistogramPath", l_this.HistogramPath, tmp_def.HistogramPath);
                // Zone lists are written with WriteZone, with the default instance's empty-state
                // lists as the comparison value, mirroring the ReadZone calls in LoadFromIni.
                _ini.WriteZone("DRAROVEL_ParamsPixel.TransparentZones", l_this.TransparentZones, tmp_def.TransparentZones);
                _ini.WriteZone("DRAROVEL_ParamsPixel.GrayMapZones", l_this.GrayMapZones, tmp_def.GrayMapZones);
                _ini.WriteZone("DRAROVEL_ParamsPixel.RedMapZones", l_this.RedMapZones, tmp_def.RedMapZones);
                _ini.WriteZone("DRAROVEL_ParamsPixel.GreenMapZones", l_this.GreenMapZones, tmp_def.GreenMapZones);
                _ini.WriteZone("DRAROVEL_ParamsPixel.BlueMapZones", l_this.BlueMapZones, tmp_def.BlueMapZones);
                _ini.WriteZone("DRAROVEL_ParamsPixel.FullRGBMapZones", l_this.FullRGBMapZones, tmp_def.FullRGBMapZones);
                _ini.WriteZone("DRAROVEL_ParamsPixel.AltitudeMapZones", l_this.AltitudeMapZones, tmp_def.AltitudeMapZones);
                } finally { Object tmp_def_ = tmp_def ; __Global.FreeObject( ref tmp_def_ ) ; tmp_def = (DRAROVEL_ParamsPixel)tmp_def_;}
            }
        }

        #endregion // Public

        #region Public Properties

        /// <summary>
        /// Page number.
        /// </summary>
        public int Page
        {
            get
            {
                return FPage;
            }
            set
            {
                #region protection block (may prevent crash due to used of temporary disposed object)

                DRAROVEL_ParamsPixel l_this = this;
                #endregion

                // Setting Page to -3 goes through setPage, which stores 0 and touches the owning
                // section and this object.
                l_this.setPage(value);
            }
        }

        /// <summary>
        /// Red channel band.
        /// </summary>
        public int RedBand
        {
            get
            {
                return FRedBand;
            }
            set
            {
                #region protection block (may prevent crash due to used of temporary disposed object)

                DRAROVEL_ParamsPixel l_this = this;
                #endregion

                // Assigning any negative band, for example -9, stores -1.
                l_this.setRedBand(value);
            }
        }

        /// <summary>
        /// Green channel band.
        /// </summary>
        public int GreenBand
        {
            get
            {
                return FGreenBand;
            }
            set
            {
                #region protection block (may prevent crash due to used of temporary disposed object)

                DRAROVEL_ParamsPixel l_this = this;
                #endregion

                l_this.setGreenBand(value);
            }
        }

        /// <summary>
        /// Blue channel band.
        /// </summary>
        public int BlueBand
        {
            get
            {
                return FBlueBand;
            }
            set
            {
                #region protection block (may prevent crash due to used of temporary disposed object)

                DRAROVEL_ParamsPixel l_this = this;
                #endregion

                l_this.setBlueBand(value);
            }
        }

        /// <summary>
        /// Alpha channel band.
        /// </summary>
        public int AlphaBand
        {
            get
            {
                return FAlphaBand;
            }
            set
            {
                #region protection block (may prevent crash due to used of temporary disposed object)

                DRAROVEL_ParamsPixel l_this = this;
                #endregion

                l_this.setAlphaBand(value);
            }
        }

        /// <summary>
        /// Grid value channel band.
        /// </summary>
        public int GridBand
        {
            get
            {
                return FGridBand;
            }
            set
            {
                #region protection block (may prevent crash due to used of temporary disposed object)

                DRAROVEL_ParamsPixel l_this = this;
                #endregion

                // GridBand follows the same rule as the color bands: negatives become -1.
                l_this.setGridBand(value);
            }
        }

        /// <summary>
        /// Grid value indicator of no value.
        /// </summary>
        public double GridNoValue
        {
            get
            {
                return FGridNoValue;
            }
            set
            {
                #region protection block (may prevent crash due to used of temporary disposed object)

                DRAROVEL_ParamsPixel l_this = this;
                #endregion

                // No range check applies; see setGridNoValue for the NaN behavior.
                l_this.setGridNoValue(value);
            }
        }

        /// <summary>
        /// Grid value indicator of shadows.
        /// </summary>
        public bool GridShadow
        {
            get
            {
                return FGridShadow;
            }
            set
            {
                #region protection block (may prevent crash due to used of temporary disposed object)

                DRAROVEL_ParamsPixel l_this = this;
                #endregion

                l_this.setGridShadow(value);
            }
        }

        /// <summary>
        /// Red channel color correction.
        /// </summary>
        public int Red
        {
            get
            {
                return FRed;
            }
            set
            {
                #region protection block (may prevent crash due to used of temporary disposed object)

                DRAROVEL_ParamsPixel l_this = this;
                #endregion

                // Assigning 250 stores 100; reading Red afterwards returns 100, not 250.
                l_this.setRed(value);
            }
        }

        /// <summary>
        /// Green channel color correction.
        /// </summary>
        public int Green
        {
            get
            {
                return FGreen;
            }
            set
            {
                #region protection block (may prevent crash due to used of temporary disposed object)

                DRAROVEL_ParamsPixel l_this = this;
                #endregion

                l_this.setGreen(value);
            }
        }

        /// <summary>
        /// Blue channel color correction.
        /// </summary>
        public int Blue
        {
            get
            {
                return FBlue;
            }
            set
            {
                #region protection block (may prevent crash due to used of temporary disposed object)

                DRAROVEL_ParamsPixel l_this = this;
                #endregion

                l_this.setBlue(value);
            }
        }

        /// <summary>
        /// Brightness correction.
        /// </summary>
        public int Brightness
        {
            get
            {
                return FBrightness;
            }
            set
            {
                #region protection block (may prevent crash due to used of temporary disposed object)

                DRAROVEL_ParamsPixel l_this = this;
                #endregion

                // Brightness shares the -100 to 100 clamp with Contrast and the color corrections.
                l_this.setBrightness(value);
            }
        }

        /// <summary>
        /// Contrast correction.
        /// </summary>
        public int Contrast
        {
            get
            {
                return FContrast;
            }
            set
            {
                #region protection block (may prevent crash due to used of temporary disposed object)

                DRAROVEL_ParamsPixel l_this = this;
                #endregion

                l_this.setContrast(value);
            }
        }

        /// <summary>
        /// Inversion correction.
        /// </summary>
        public bool Inversion
        {
            get
            {
                return FInversion;
            }
            set
            {
                #region protection block (may prevent crash due to used of temporary disposed object)

                DRAROVEL_ParamsPixel l_this = this;
                #endregion

                l_this.setInversion(value);
            }
        }

        /// <summary>
        /// GrayScale correction.
        /// </summary>
        public bool GrayScale
        {
            get
            {
                return FGrayScale;
            }
            set
            {
                #region protection block (may prevent crash due to used of temporary disposed object)

                DRAROVEL_ParamsPixel l_this = this;
                #endregion

                l_this.setGrayScale(value);
            }
        }

        /// <summary>
        /// Enable drawing Histogram.
        /// </summary>
        public bool Histogram
        {
            get
            {
                return FHistogram;
            }
            set
            {
                #region protection block (may prevent crash due to used of temporary disposed object)

                DRAROVEL_ParamsPixel l_this = this;
                #endregion

                l_this.setHistogram(value);
            }
        }

        /// <summary>
        /// Path to styles files for Histogram.
        /// </summary>
        public string HistogramPath
        {
            get
            {
                return FHistogramPath;
            }
            set
            {
                #region protection block (may prevent crash due to used of temporary disposed object)

                DRAROVEL_ParamsPixel l_this = this;
                #endregion

                // Because setHistogramPath touches only this object, changing this property does
                // not notify the owning section.
                l_this.setHistogramPath(value);
            }
        }

        /// <summary>
        /// Transparent color - list of values (band: low|high) separated by comma.
        /// </summary>
        public DRAROVEL_StringList TransparentZones
        {
            // There is no setter, so the list instance stays the same until doDestroy frees it;
            // callers change only its contents, and Assign copies into it.
            get
            {
                return FTransparentZones;
            }
        }

        /// <summary>
        /// Gray map color - list of values (band: color|color ...) separated by comma.
        /// </summary>
        public DRAROVEL_StringList GrayMapZones
        {
            get
            {
                return FGrayMapZones;
            }
        }

        /// <summary>
        /// Red map color - list of values (band: color|color ...) separated by comma.
        /// </summary>
        public DRAROVEL_StringList RedMapZones
        {
            get
            {
                return FRedMapZones;
            }
        }

        /// <summary>
        /// Green map color - list of values (band: color|color ...) separated by comma.
        /// </summary>
        public DRAROVEL_StringList GreenMapZones
        {
            get
            {
                return FGreenMapZones;
            }
        }

        /// <summary>
        /// Blue map color - list of values (band: color|color ...) separated by comma.
        /// </summary>
        public DRAROVEL_StringList BlueMapZones
        {
            get
            {
                return FBlueMapZones;
            }
        }

        /// <summary>
        /// Full RGB map color - list of bands.
        /// </summary>
        public DRAROVEL_StringList FullRGBMapZones
        {
            get
            {
                // Like the other zone lists, this one is read-only as a reference, and its
                // contents are saved and loaded with WriteZone and ReadZone.
                return FFullRGBMapZones;
            }
        }

        /// <summary>
        /// Raster as Altitude map - list of bands.
        /// </summary>
        public DRAROVEL_StringList AltitudeMapZones
        {
            get
            {
                return FAltitudeMapZones;
            }
        }

        #endregion

        public override DRAROVEL_ParamsAbstract.MetaClass GetMetaClass()
        {
            // Every call returns the same shared MetaClass object, which is built once by the
            // static constructor.
            return DRAROVEL_ParamsPixel.MetaClass.fInstance;
        }
        
        private LorlaRel.RTL.TDictionary<string, T_read> ctx_global(DRAROVEL_Ini _ini)
        {
            // The "as" cast returns null when InternalContext is not a TDictionary<string,
            // T_read>; the Add calls in LoadFromIni would then throw a NullReferenceException.
            LorlaRel.RTL.TDictionary<string, T_read> ret = _ini.InternalContext as LorlaRel.RTL.TDictionary<string, T_read>;
            return ret ;
        }

        /// <summary>
        /// Class used to get meta information about the class.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)]
        public new class MetaClass : DRAROVEL_ParamsSpecific.MetaClass
        {
            /// <summary>
            /// Singleton object
            /// </summary>
            internal static readonly MetaClass fInstance;

            public MetaClass()
            {
                // The public constructor also calls validate, so creating any MetaClass instance,
                // not only the singleton, runs it.
                GisValidator.validate();
            }

            /// <summary>
            /// Class instance.
            /// </summary>
            public static MetaClass Instance
            {
                get
                {
                    return fInstance;
                }
            }

            /// <summary>
            /// Return Class type.
            /// </summary>
            public override Type ActualType
            {
                get
                {
                    return  typeof(DRAROVEL_ParamsPixel);
                }
            }

            /// <summary>
            /// The static constructor runs once, before the first use of MetaClass. It calls
            /// validate and then the instance constructor, which calls validate again, so the first
            /// access triggers two calls.
            /// </summary>
            static MetaClass()
            {
                GisValidator.validate();
                // fInstance is readonly and assigned only here, so Instance and GetMetaClass
                // always return this single object.
                fInstance = new MetaClass();
            }

            /// <inheritdoc/>
            public override Object @new()
            {
                // The factory uses the same parameterless constructor that Assign(null) and
                // SaveToIni use to obtain default values.
                return new DRAROVEL_ParamsPixel();
            }
        }
    } // end DRAROVEL_ParamsPixel class
} // end namespace LorlaRel.NDK
