/*
 * Holds the label settings of a vector layer section. These cover visibility, text source,
 * placement, font, size and rotation, plus the fill, outline, smart-size and legend settings it
 * serializes alongside them. Every setter first calls prepareParams, which may redirect the write
 * to a per-shape copy kept in the parent section's FLabels; an unchanged value returns early, and
 * otherwise the value is stored on that target and Touch is called. The font colour and rotation
 * getters resolve the stored value through their matching Ex field objects. Font size carries an
 * internal-leading flag, written to the ini as a negative size, which AssignSizeToFont,
 * RestoreSizeFromFont and LoadFromIni keep consistent.
 */
namespace LorlaRel.NDK {

    using System;
    using System.Drawing;
    using LorlaRel.RTL;


    #pragma warning disable 1591

    /// <summary>
    ///   Unit (ShapeLabelParams) params for labeling.
    /// </summary>
    public partial class DRAROVEL_ParamsLabel : DRAROVEL_ParamsFeature {
            private bool FVisible;
            private bool FAllocator;
            private bool FDuplicates;
            private string FField;
            private string FValue;
            private DRAROVEL_LabelAlignment FAlignment;
            private DRAROVEL_LabelPositions FPosition;
            /// <summary>
            /// Copied by assignInternal and persisted by SaveToIni and LoadFromIni, but the
            /// Position getter returns FPosition without consulting it.
            /// </summary>
            private DRAROVEL_ParamsField FPositionEx;
            /// <summary>
            /// Owned by this instance: setFont, assignInternal and doDestroy free it before
            /// replacing or discarding it, and every store puts a newly constructed Font here
            /// rather than the caller's object.
            /// </summary>
            private Font FFont;
            /// <summary>
            /// Raw colour as set; the FontColor getter does not return it directly but passes it
            /// with FFontColorEx through GetParamColor.
            /// </summary>
            private Color FFontColor;
            private DRAROVEL_ParamsField FFontColorEx;
            private int FHeight;
            private int FWidth;
            /// <summary>
            /// Raw angle as set; the Rotate getter resolves it with FRotateEx through
            /// GetParamRotate.
            /// </summary>
            private double FRotate;
            private DRAROVEL_ParamsField FRotateEx;
            /// <summary>
            /// True when the font size was last given as a negative number; the Font itself always
            /// holds the positive size, and RestoreSizeFromFont turns the sign back on.
            /// </summary>
            private bool FInternalLeading;

        #region Properties

            /// <summary>
            ///   Visibility of the label.
            /// </summary>
            public bool Visible {
                // Getters here read this instance's fields, while setters write to whatever
                // prepareParams returns, so after a write redirected to a per-shape copy this
                // getter still shows this instance's value.
                get       { return FVisible; }
                set { setVisible( value ); }
            }

            /// <summary>
            ///   Locked labels are allocated before other.
            /// </summary>
            public bool Allocator {
                get       { return FAllocator; }
                set { setAllocator( value ); }
            }

            /// <summary>
            ///   Duplicate labels are allowed?
            /// </summary>
            public bool Duplicates {
                get       { return FDuplicates; }
                set { setDuplicates( value ); }
            }

            /// <summary>
            ///   Source field of the label.
            /// </summary>
            public string Field {
                get       { return FField; }
                set { setField( value );      }
            }

            /// <summary>
            ///   Value of a label.
            /// </summary>
            /// <remarks>
            ///   If field is set also, value will be ignored.
            /// </remarks>
            public string Value {
                get       { return FValue; }
                set { setValue( value );      }
            }

            /// <summary>
            ///   Alignment of the label relatively to the shape.
            /// </summary>
            public DRAROVEL_LabelAlignment Alignment {
                get       { return FAlignment; }
                set { setAlignment( value );  }
            }

            /// <summary>
            ///   Position of the label relatively to the shape.
            /// </summary>
            public DRAROVEL_LabelPositions Position {
                get       { return FPosition; }
                set { setPosition( value );      }
            }

            /// <summary>
            ///   If set, this field contains the position of the layer that defined label position.
            /// </summary>
            public DRAROVEL_ParamsField PositionEx {
                // Read-only reference; its contents change only through Assign on the field
                // object, as assignInternal does.
                get       { return FPositionEx; }
            }

            /// <summary>
            ///   Font of the label.
            /// </summary>
            public Font Font {
                get {
                                    // Returns the owned FFont itself, not a copy, so the instance
                                    // may later be freed by setFont, assignInternal or doDestroy.
                                    return getFont();
                }
                set { setFont( value ); }
            }

            /// <summary>
            ///   Color of the text.
            /// </summary>
            public Color FontColor {
                get        {
                                    return getFontColor();
                }
                set {
                                    // Same target, compare and Touch sequence as the protected
                                    // setters, written inline because no setFontColor exists in
                                    // this class.
                                    DRAROVEL_ParamsLabel self = (DRAROVEL_ParamsLabel)prepareParams() ;
                    if ( self.FFontColor == value ) return ;
                    self.FFontColor = value ;
                    self.Touch();
                }
            }

            /// <summary>
            ///   If set, this field contains the layers that defined font color.
            /// </summary>
            public DRAROVEL_ParamsField FontColorEx {
                get       { return FFontColorEx; }
            }

            /// <summary>
            ///   Height of the label (in pixels).
            /// </summary>
            public int Height {
                get       { return FHeight; }
                set { setHeight( value );      }
            }

            /// <summary>
            ///   Width of the label (in pixels).
            /// </summary>
            public int Width {
                get       { return FWidth; }
                set { setWidth( value );      }
            }

            /// <summary>
            ///   Rotation angle of the label.
            /// </summary>
            public double Rotate {
                get        {
                                    return getRotate();
                }
                set { setRotate( value );     }
            }

            /// <summary>
            ///   If set, this field contains the layers that defined rotation angle.
            /// </summary>
            public DRAROVEL_ParamsField RotateEx {
                get       { return FRotateEx; }
            }

        #endregion // Properties

        #region Private

            /// <summary>
            ///   Visibility of the label.
            /// </summary>
            /// <param name="_value">
            ///   value
            /// </param>
            protected void setVisible( bool _value ) {
                                // Pattern used by every setter in this class: prepareParams picks
                                // the target (this or the per-shape copy), an equal value returns
                                // before Touch so no change is signalled, and otherwise the field
                                // is stored on that target and Touch marks it changed.
                                DRAROVEL_ParamsLabel self = (DRAROVEL_ParamsLabel)prepareParams() ;
                if ( self.FVisible == _value ) return ;

                self.FVisible = _value ;
                self.Touch();
            }

            /// <summary>
            ///   Locked labels are allocated before other.
            /// </summary>
            /// <param name="_value">
            ///   value
            /// </param>
            protected void setAllocator( bool _value ) {
                                DRAROVEL_ParamsLabel self = (DRAROVEL_ParamsLabel)prepareParams() ;
                if ( self.FAllocator == _value ) return ;

                self.FAllocator = _value ;
                self.Touch();
            }

            /// <summary>
            ///   Duplicate labels are allowed?
            /// </summary>
            /// <param name="_value">
            ///   value
            /// </param>
            protected void setDuplicates( bool _value ) {
                                DRAROVEL_ParamsLabel self = (DRAROVEL_ParamsLabel)prepareParams() ;
                if ( self.FDuplicates == _value ) return ;

                self.FDuplicates = _value ;
                self.Touch();
            }

            /// <summary>
            ///   Source field of the label.
            /// </summary>
            /// <param name="_value">
            ///   value
            /// </param>
            protected void setField( string _value ) {
                                DRAROVEL_ParamsLabel self = (DRAROVEL_ParamsLabel)prepareParams() ;
                // The comparison uses the value after DeNormalizedSQLName, so an input that
                // converts to the already stored name returns early without calling Touch.
                string newVal = __Global.DeNormalizedSQLName( _value);
                if ( self.FField == newVal ) return ;

                self.FField = newVal;
                self.Touch();
            }

            /// <summary>
            ///   Value of a label.
            /// </summary>
            /// <param name="_value">
            ///   value
            /// </param>
            protected void setValue( string _value ) {
                                DRAROVEL_ParamsLabel self = (DRAROVEL_ParamsLabel)prepareParams() ;
                if ( self.FValue == _value ) return ;

                self.FValue = _value ;
                self.Touch();
            }

            /// <summary>
            ///   Alignment of the label relatively to the shape.
            /// </summary>
            /// <param name="_value">
            ///   value
            /// </param>
            protected void setAlignment( DRAROVEL_LabelAlignment _value ) {
                                DRAROVEL_ParamsLabel self = (DRAROVEL_ParamsLabel)prepareParams() ;
                if ( self.FAlignment == _value ) return ;

                self.FAlignment = _value ;
                self.Touch();
            }

            /// <summary>
            ///   Position of the label relatively to the shape.
            /// </summary>
            /// <param name="_value">
            ///   value
            /// </param>
            protected void setPosition( DRAROVEL_LabelPositions _value ) {
                                DRAROVEL_ParamsLabel self = (DRAROVEL_ParamsLabel)prepareParams() ;
                if ( self.FPosition == _value ) return ;

                self.FPosition = _value ;
                self.Touch();
            }

            /// <summary>
            ///   Font of the label.
            /// </summary>
            /// <param name="_value">
            ///   value
            /// </param>
            protected void setFont( Font _value ) {
                // The font is compared property by property rather than by reference, because the
                // stored font is always a separate copy and a reference test would never match.
                DRAROVEL_ParamsLabel self = (DRAROVEL_ParamsLabel)prepareParams() ;
                // When no font is stored yet, the comparison is skipped, so the old font is freed
                // and Touch runs even if _value is null.
                if ( self.FFont != null ) {
                if ( ( _value != null ) &&
                     ( self.FFont.Name == _value.Name ) &&
                     ( self.FFont.Size == _value.Size ) &&
                     ( self.FFont.Style == _value.Style ) &&
                     ( self.FFont.Unit == _value.Unit ) &&
                     ( self.FFont.GdiCharSet == _value.GdiCharSet ) &&
                     ( self.FFont.GdiVerticalFont == _value.GdiVerticalFont )
                   ) return ;
                }

                    {
                        // The previous font is freed before the new one is stored, since FFont
                        // owns its instance.
                        object __ojb = self.FFont;
                        __Global.FreeObject( ref __ojb ) ;
                        self.FFont = (Font)__ojb ;
                    }
                    if ( _value != null ) {
                        // A new Font is built from the six compared properties, so the caller
                        // keeps its own instance and may free it afterwards, as AssignSizeToFont
                        // does.
                        self.FFont = new Font( _value.Name, _value.Size, _value.Style,
                                                    _value.Unit, _value.GdiCharSet,_value.GdiVerticalFont );
                    }

                self.Touch();
            }

            /// <summary>
            ///   Font of the label.
            /// </summary>
            /// <returns>
            ///   value
            /// </returns>
            protected Font getFont(

            ) {
                                                Font result_ = FFont;
                return result_;
            }

            /// <summary>
            ///   Color of the text.
            /// </summary>
            /// <returns>
            ///   value
            /// </returns>
            protected Color getFontColor(

            ) {
                DRAROVEL_ParamsLabel self = (DRAROVEL_ParamsLabel)this;
                                                // The value resolved through FontColorEx is
                                                // returned; the stored colour stays as it is.
                                                Color result_ = self.GetParamColor( FFontColor, FFontColorEx );
                return result_;
            }

            /// <summary>
            ///   Height of the label (in pixels).
            /// </summary>
            /// <param name="_value">
            ///   value
            /// </param>
            protected void setHeight( int _value ) {
                                DRAROVEL_ParamsLabel self = (DRAROVEL_ParamsLabel)prepareParams() ;
                if ( self.FHeight == _value ) return ;

                self.FHeight = _value ;
                self.Touch();
            }

            /// <summary>
            ///   Width of the label (in pixels).
            /// </summary>
            /// <param name="_value">
            ///   value
            /// </param>
            protected void setWidth( int _value ) {
                                DRAROVEL_ParamsLabel self = (DRAROVEL_ParamsLabel)prepareParams() ;
                if ( self.FWidth == _value ) return ;

                self.FWidth = _value ;
                self.Touch();
            }

            /// <summary>
            ///   Rotation angle of the label.
            /// </summary>
            /// <param name="_value">
            ///   value
            /// </param>
            protected void setRotate( double _value ) {
                                DRAROVEL_ParamsLabel self = (DRAROVEL_ParamsLabel)prepareParams() ;
                if ( self.FRotate == _value ) return ;

                self.FRotate = _value ;
                self.Touch();
            }

            /// <summary>
            ///   Rotation angle of the label.
            /// </summary>
            /// <returns>
            ///   value
            /// </returns>
            protected double getRotate(

            ) {
                DRAROVEL_ParamsLabel self = (DRAROVEL_ParamsLabel)this;
                                                // Returns the resolved angle, not FRotate itself;
                                                // assignInternal copies through this getter, so a
                                                // copy receives the resolved value in its FRotate.
                                                double result_ = self.GetParamRotate( FRotate, FRotateEx );
                return result_;
            }
        #endregion

        /// <summary>
        /// Picks the object that setters and Assign write to. When the parent proxy is a section
        /// whose FShape is set, it returns the label params held by prepareParamsVector's result,
        /// creating them on first use as a copy of this instance; otherwise it returns this.
        /// </summary>
        internal override DRAROVEL_ParamsVector prepareParams()
        {
                DRAROVEL_ParamsLabel self = (DRAROVEL_ParamsLabel)this;
            DRAROVEL_ParamsSectionVector paramObj;
            DRAROVEL_ParamsVector result;
            // Both tests are needed: without a parent proxy, or for a section not bound to a
            // shape, writes stay on this instance.
            if ( ( FParentProxy != null ) && ((DRAROVEL_ParamsSectionVector)FParentProxy).FShape != null
               )
            {
                paramObj = self.prepareParamsVector() ;
                // First write for this shape: the copy starts with all current settings, is
                // parented to the per-shape section and is stored there, so later calls return the
                // same object from the else branch.
                if (paramObj.FLabels == null) {
                    result  = self.CreateCopy() as DRAROVEL_ParamsLabel ;
                    result.Parent = paramObj;
                    paramObj.FLabels = result as DRAROVEL_ParamsLabel;
                }
                else {
                    result = paramObj.FLabels;
                }
            }
            else
            {
                // No shape context, so the label writes to its own fields and getters and setters
                // refer to the same object.
                result = self;
            }
            return result;
        }

        /// <summary>
        /// Copies every label setting from _source into this instance's fields directly, bypassing
        /// setters and Touch, then lets the base class copy the inherited settings.
        /// </summary>
        internal override void assignInternal(LorlaRel.RTL.TPersistent _source) {
                    LorlaRel.RTL.TPersistent __src = _source ;
            // A null source means reset to defaults: a fresh instance supplies the values and is
            // freed in the finally block.
            if ( _source == null ) {
                __src = new DRAROVEL_ParamsLabel()  ;
            }
            try {
                // A source of another TPersistent type skips the label fields, and only
                // base.assignInternal sees it.
                if ( __src is DRAROVEL_ParamsLabel ) {
                    FVisible = ( __src as DRAROVEL_ParamsLabel ).Visible;
                    FAllocator = ( __src as DRAROVEL_ParamsLabel ).Allocator;
                    FDuplicates = ( __src as DRAROVEL_ParamsLabel ).Duplicates;
                    FField = ( __src as DRAROVEL_ParamsLabel ).Field;
                    FValue = ( __src as DRAROVEL_ParamsLabel ).Value;
                    FAlignment = ( __src as DRAROVEL_ParamsLabel ).Alignment;
                    FPosition = ( __src as DRAROVEL_ParamsLabel ).Position;
                    FPositionEx.Assign( ( __src as DRAROVEL_ParamsLabel ).PositionEx ) ;
                    // Read through the Rotate getter, so the resolved angle, not the source's raw
                    // FRotate, becomes this instance's FRotate.
                    FRotate = ( __src as DRAROVEL_ParamsLabel ).Rotate;
                    FRotateEx.Assign( ( __src as DRAROVEL_ParamsLabel ).RotateEx ) ;
                    // Font colour and internal-leading flag are copied only inside this branch, so
                    // a source without a font leaves this instance's font, colour and flag
                    // unchanged.
                    if( ( __src as DRAROVEL_ParamsLabel ).Font != null ) {
                        var _font = new Font( ( __src as DRAROVEL_ParamsLabel ).Font.Name, ( __src as DRAROVEL_ParamsLabel ).Font.Size,
                            ( __src as DRAROVEL_ParamsLabel ).Font.Style, ( __src as DRAROVEL_ParamsLabel ).Font.Unit,
                            ( __src as DRAROVEL_ParamsLabel ).Font.GdiCharSet, ( __src as DRAROVEL_ParamsLabel ).Font.GdiVerticalFont ) ;
                        // The new font is built first and the old one freed afterwards, so FFont
                        // is replaced in one step once the copy exists.
                        if ( FFont != null ) {
                            {
                                object __ojb = FFont ;
                                __Global.FreeObject( ref __ojb ) ;
                                FFont = (Font)__ojb ;
                            }
                        }
                        FFont = _font ;
                        // Reads the source's raw FFontColor rather than the FontColor getter, so
                        // the unresolved colour is copied and FFontColorEx is copied separately
                        // below.
                        FFontColor = ( __src as DRAROVEL_ParamsLabel ).FFontColor;
                        FInternalLeading = ( __src as DRAROVEL_ParamsLabel ).RestoreInternalLeadingFlag() ;
                    }
                    FFontColorEx.Assign( ( __src as DRAROVEL_ParamsLabel ).FontColorEx ) ;
                    FHeight = ( __src as DRAROVEL_ParamsLabel ).Height;
                    FWidth = ( __src as DRAROVEL_ParamsLabel ).Width;
                }
                // Runs for any source, including non-label ones, so the inherited settings are
                // always assigned.
                base.assignInternal( __src ) ;
            }
            finally {
                // Only the temporary default instance made for a null source is freed; a caller's
                // source is never freed here.
                if ( __src != _source ) {
                    {
                        object __ojb = __src ;
                        __Global.FreeObject( ref __ojb ) ;
                        __src = (LorlaRel.RTL.TPersistent)__ojb ;
                    }
                }
            }
        }
        /// <inheritdoc/>
        protected override void doDestroy(

        ) {
            // Releases the owned font and the three Ex field objects, each through FreeObject by
            // reference so the field takes whatever value FreeObject leaves, then lets the base
            // class release its own resources.
            object __obj;
            __obj = FFont;
            __Global.FreeObject( ref __obj);
            FFont = (Font)__obj;
            __obj = FFontColorEx;
            __Global.FreeObject( ref __obj);
            FFontColorEx = (DRAROVEL_ParamsField)__obj;
            __obj = FPositionEx;
            __Global.FreeObject( ref __obj);
            FPositionEx = (DRAROVEL_ParamsField)__obj;
            __obj = FRotateEx;
            __Global.FreeObject( ref __obj);
            FRotateEx = (DRAROVEL_ParamsField)__obj;
            base.doDestroy();
        }

        /// <inheritdoc/>
        public override void Assign(

            LorlaRel.RTL.TPersistent         _source
        ) {
                                // Assign goes through prepareParams like the setters, so in a
                                // shape context the copy receives the assigned settings and this
                                // instance is left unchanged.
                                DRAROVEL_ParamsLabel self = (DRAROVEL_ParamsLabel)prepareParams() ;
          self.assignInternal(_source);
        }

        /// <inheritdoc/>
        public override void LoadFromIni(

            DRAROVEL_Ini         _ini
        ) {
                    // Reads the settings back under the keys SaveToIni writes. Font name, size,
                    // style and colour are read and applied at once; every other key is registered
                    // in the ini context with its setter and the current value as default.
                    DRAROVEL_ParamsLabel self = (DRAROVEL_ParamsLabel)this ;
                    __Global.prepareIniContext( _ini );
                    try {
                        // readFromCtx takes the dictionary from the ini's internal context after
                        // prepareIniContext, and each later Add needs it to be non-null.
                        TDictionary<string, T_read> ctx = readFromCtx( _ini );
                        ctx.Add( "Visible", new T_readBoolean( new T_setBoolean( setVisible ), self.Visible  )  ) ;
                        ctx.Add( "Allocator", new T_readBoolean( new T_setBoolean( setAllocator ), self.Allocator  )  ) ;
                        ctx.Add( "Duplicates", new T_readBoolean( new T_setBoolean( setDuplicates ), self.Duplicates  )  ) ;
                        ctx.Add( "Field", new T_readString( new T_setString( setField ), self.Field  )  ) ;
                        ctx.Add( "Value", new T_readString( new T_setString( setValue ), self.Value  )  ) ;
                        // Needs Font to be non-null here, because its Name supplies the default;
                        // AssignNameToFont then rebuilds the font only if the name differs.
                        self.AssignNameToFont( _ini.ReadString( "FontName", self.Font.Name)  ) ;
                        // The default must carry the same sign SaveToIni wrote. With the flag set
                        // and a 12 point font, the default is -12, and AssignSizeToFont(-12) keeps
                        // the flag and the size of 12.
                        if( FInternalLeading ) {
                            self.AssignSizeToFont( _ini.ReadInteger( "FontSize", (int)LorlaRel.RTL.__Global.Round( -self.Font.Size )) ) ;
                        }
                        else {
                            self.AssignSizeToFont( _ini.ReadInteger( "FontSize", (int)LorlaRel.RTL.__Global.Round(  self.Font.Size)) ) ;
                        }
                        self.AssignStyleToFont( _ini.ReadFontStyle( "FontStyle", self.Font.Style)  ) ;
                        // Goes through the FontColor property, so the default is the resolved
                        // colour and the result passes through prepareParams and Touch.
                        self.FontColor = _ini.ReadColor( "FontColor", self.FontColor )  ;
                        // Field entries get the Ex object itself to read into, together with the
                        // same object as default.
                        ctx.Add( "FontColorEx", new T_readField( _ini, self.FontColorEx, self.FontColorEx ) ) ;
                        ctx.Add( "Width", new T_readInteger( new T_setInteger( setWidth ), self.Width  )  ) ;
                        ctx.Add( "Height", new T_readInteger( new T_setInteger( setHeight ), self.Height  )  ) ;
                        ctx.Add( "Position", new T_readPosition( new T_setPosition( setPosition ), self.Position  )  ) ;
                        ctx.Add( "PositionEx", new T_readField( _ini, self.PositionEx, self.PositionEx ) ) ;
                        ctx.Add( "Alignment", new T_readAlignment( new T_setAlignment( setAlignment ), self.Alignment  )  ) ;
                        ctx.Add( "Rotate", new T_readFloat( new T_setFloat( setRotate ), self.Rotate  )  ) ;
                        ctx.Add( "RotateEx", new T_readField( _ini, self.RotateEx, self.RotateEx ) ) ;
                        // From here on the keys belong to the inherited feature settings, whose
                        // setters are the base class's.
                        ctx.Add( "Color", new T_readColor( new T_setColor( setColor ), self.Color  )  ) ;
                        ctx.Add( "ColorEx", new T_readField( _ini, self.ColorEx, self.ColorEx ) ) ;
                        // The default for the bitmap comes from RestoreBitmap rather than a
                        // property.
                        ctx.Add( "Bitmap", new T_readBitmapSafe( new T_setBitmapSafe( setBitmapSafe ), self.RestoreBitmap()  )  ) ;
                        ctx.Add( "Pattern", new T_readPattern( new T_setPattern( setPattern ), self.Pattern  )  ) ;
                        ctx.Add( "OutlineStyle", new T_readPen( new T_setPen( setOutlineStyle ), self.OutlineStyle  )  ) ;
                        ctx.Add( "OutlineWidth", new T_readInteger( new T_setInteger( setOutlineWidth ), self.OutlineWidth  )  ) ;
                        ctx.Add( "OutlineWidthEx", new T_readField( _ini, self.OutlineWidthEx, self.OutlineWidthEx ) ) ;
                        ctx.Add( "OutlineColor", new T_readColor( new T_setColor( setOutlineColor ), self.OutlineColor  )  ) ;
                        ctx.Add( "OutlineColorEx", new T_readField( _ini, self.OutlineColorEx, self.OutlineColorEx ) ) ;
                        ctx.Add( "OutlineBitmap", new T_readBitmapSafe( new T_setBitmapSafe( setOutlineBitmapSafe ), self.RestoreOutlineBitmap()  )  ) ;
                        ctx.Add( "OutlinePattern", new T_readPattern( new T_setPattern( setOutlinePattern ), self.OutlinePattern  )  ) ;
                        ctx.Add( "SmartSize", new T_readInteger( new T_setInteger( setSmartSize ), self.SmartSize  )  ) ;
                        ctx.Add( "SmartSizeField", new T_readString( new T_setString( setSmartSizeField ), self.SmartSizeField  )  ) ;
                        ctx.Add( "ShowLegend", new T_readBoolean( new T_setBoolean( setShowLegend ), self.ShowLegend  )  ) ;
                    }
                    finally {
                        // Runs even if a registration throws, so the ini context prepared above is
                        // always finalized.
                        __Global.finalizeIniContext( _ini );
                    }
        }

        /// <inheritdoc/>
        public override void SaveToIni(

            DRAROVEL_Ini         _ini
        ) {
            // Writes each setting with the value of a reference object beside it. When this is the
            // root section's own Labels, the reference is a fresh default instance; otherwise it
            // is the root's Labels, so a per-shape label is compared against the section-wide one.
            DRAROVEL_ParamsLabel self = (DRAROVEL_ParamsLabel)this;

            {
                DRAROVEL_ParamsLabel def;
                if (((DRAROVEL_ParamsSectionVector)self.GetRoot()).Labels == this) {
                    def = new DRAROVEL_ParamsLabel() ;
                }
                else {
                    def  = ((DRAROVEL_ParamsSectionVector)self.GetRoot()).Labels ;
                }
                try {
                    _ini.WriteBoolean( "Visible", self.Visible, def.Visible);
                    _ini.WriteBoolean( "Allocator", self.Allocator, def.Allocator);
                    _ini.WriteBoolean( "Duplicates", self.Duplicates, def.Duplicates);
                    _ini.WriteString( "Field", self.Field, def.Field);
                    _ini.WriteString( "Value", self.Value, def.Value);
                    _ini.WriteString( "FontName", self.Font.Name, def.Font.Name);
                    // Both sizes go through RestoreSizeFromFont and are rounded, so a 12 point
                    // font with the internal-leading flag is written as -12, and 11.6 rounds to
                    // 12.
                    _ini.WriteInteger( "FontSize", (int) LorlaRel.RTL.__Global.Round( self.RestoreSizeFromFont()), (int) LorlaRel.RTL.__Global.Round(  def.RestoreSizeFromFont() ) );
                    _ini.WriteFontStyle( "FontStyle", self.Font.Style, def.Font.Style);
                    _ini.WriteColor( "FontColor", self.FontColor, def.FontColor);
                    self.FontColorEx.WriteToIni( _ini, "FontColorEx", def.FontColorEx);
                    _ini.WriteInteger( "Width", self.Width, def.Width);
                    _ini.WriteInteger( "Height", self.Height, def.Height);
                    _ini.WritePosition( "Position", self.Position, def.Position);
                    self.PositionEx.WriteToIni( _ini, "PositionEx", def.PositionEx);
                    _ini.WriteAlignment( "Alignment", self.Alignment, def.Alignment);
                    _ini.WriteFloat( "Rotate", self.Rotate, def.Rotate);
                    self.RotateEx.WriteToIni( _ini, "RotateEx", def.RotateEx);
                    _ini.WriteColor( "Color", self.Color, def.Color);
                    self.ColorEx.WriteToIni( _ini, "ColorEx", def.ColorEx);
                    _ini.WriteBitmap( "Bitmap", self.RestoreBitmap(), def.RestoreBitmap());
                    _ini.WritePattern( "Pattern", self.Pattern, def.Pattern);
                    _ini.WritePen( "OutlineStyle", self.OutlineStyle, def.OutlineStyle);
                    _ini.WriteInteger( "OutlineWidth", self.OutlineWidth, def.OutlineWidth);
                    self.OutlineWidthEx.WriteToIni( _ini, "OutlineWidthEx", def.OutlineWidthEx);
                    _ini.WriteColor( "OutlineColor", self.OutlineColor, def.OutlineColor);
                    self.OutlineColorEx.WriteToIni( _ini, "OutlineColorEx", def.OutlineColorEx);
                    _ini.WriteBitmap( "OutlineBitmap", self.RestoreOutlineBitmap(), def.RestoreOutlineBitmap());
                    _ini.WritePattern( "OutlinePattern", self.OutlinePattern, def.OutlinePattern);
                    _ini.WriteInteger( "SmartSize", self.SmartSize, def.SmartSize);
                    _ini.WriteString( "SmartSizeField", self.SmartSizeField, def.SmartSizeField);
                    _ini.WriteBoolean( "ShowLegend", self.ShowLegend, def.ShowLegend);
                }
                finally {
                    // Frees the reference object only when it was created above; the root's Labels
                    // belongs to the root section and is left alone.
                    if (((DRAROVEL_ParamsSectionVector)self.GetRoot()).Labels == this) {
                        {
                            object __ojb = def ;
                            __Global.FreeObject( ref __ojb ) ;
                            def = (DRAROVEL_ParamsLabel)__ojb ;
                        }
                    }
                }
            }
        }

        /// <summary>
        ///   Assign Font name.
        /// </summary>
        /// <param name="_name">
        ///   Name
        /// </param>
        public void AssignNameToFont(
            string _name
        ) {
            // Builds a font that differs only in name and hands it to the Font setter, which
            // stores its own copy; with no font stored, nothing happens.
            DRAROVEL_ParamsLabel self = (DRAROVEL_ParamsLabel)this;
            if ( ( FFont != null ) && ( FFont.Name == _name ) ) return ;
            if ( FFont != null ) {
                var _font = new Font( _name, FFont.Size, FFont.Style,
                                        FFont.Unit, FFont.GdiCharSet, FFont.GdiVerticalFont ) ;
                self.Font = _font ;
            }
        }

        /// <summary>
        ///   Assign Font size.
        /// </summary>
        /// <param name="_size">
        ///   Size
        /// </param>
        public void AssignSizeToFont(
            float _size
        ) {
            // Rebuilds the font with a new size in points. A negative size sets the
            // internal-leading flag and stores its absolute value; a positive or zero size clears
            // the flag.
            DRAROVEL_ParamsLabel self = (DRAROVEL_ParamsLabel)this;
            if ( FFont != null ) {
                    float __tmp_size;
                GraphicsUnit __tmp_unit;
                // Example: -10 gives a 10 point font and sets FInternalLeading; 10 gives the same
                // font with the flag cleared.
                if ( _size < 0 ) {
                    __tmp_size = -_size;
                    __tmp_unit = GraphicsUnit.Point;
                    // The flag is set on this instance, not on the prepareParams target, and
                    // before the size check, so it changes even when the size itself matches.
                    FInternalLeading = true;
                }
                else {
                    __tmp_size = _size;
                    __tmp_unit = GraphicsUnit.Point;
                    FInternalLeading = false;
                }
                // Only the number is compared, so an existing font of the same numeric size in a
                // unit other than Point is kept without being rebuilt.
                if ( FFont.Size == __tmp_size ) return ;
                var _font = new Font( FFont.Name, __tmp_size, FFont.Style,
                                        __tmp_unit, FFont.GdiCharSet, FFont.GdiVerticalFont ) ;
                try {
                    self.Font = _font ;
                }
                finally {
                    // The temporary can be freed because setFont stored its own new Font built
                    // from it.
                    object __ojb = _font ;
                    __Global.FreeObject( ref __ojb ) ;
                    _font = (Font)__ojb ;
                }
            }
        }

        /// <summary>
        ///   Restore Font size.
        /// </summary>
        /// <returns>
        ///   Size
        /// </returns>
        public float RestoreSizeFromFont(

        ) {
            // Inverse of AssignSizeToFont's sign rule: 12 points with the flag set gives -12.
            // Requires FFont to be non-null.
            float result;
            if ( FInternalLeading == true ) {
                result = -FFont.Size;
            }
            else {
                result = FFont.Size;
            }
            return result;
        }

        /// <summary>
        ///   Restore if a font size is specified in internal leading.
        /// </summary>
        /// <returns>
        ///   Size
        /// </returns>
        public bool RestoreInternalLeadingFlag(

        ) {
                // Read by assignInternal so that a copied font keeps the source's sign convention.
                bool result = FInternalLeading;
                return result ;
        }

        /// <summary>
        ///   Assign Font style.
        /// </summary>
        /// <param name="_style">
        ///   Style
        /// </param>
        public void AssignStyleToFont(
            System.Drawing.FontStyle _style
        ) {
            DRAROVEL_ParamsLabel self = (DRAROVEL_ParamsLabel)this;
            // Same scheme as AssignNameToFont, changing only the style; with no font stored,
            // nothing happens.
            if ( ( FFont != null ) && ( FFont.Style == _style ) ) return ;
            if ( FFont != null ) {
                var _font = new Font( FFont.Name, FFont.Size, _style,
                                        FFont.Unit, FFont.GdiCharSet, FFont.GdiVerticalFont ) ;
                self.Font = _font ;
            }
        }

        /// <inheritdoc/>
        public override DRAROVEL_ParamsAbstract.MetaClass GetMetaClass() {
            // Returns the shared singleton rather than a new metaclass per call.
            return DRAROVEL_ParamsLabel.MetaClass.fInstance;
        }

        /// <inheritdoc/>
        public new class MetaClass : DRAROVEL_ParamsFeature.MetaClass {
            /// <summary>
            /// Created once in the static constructor and returned by both Instance and
            /// GetMetaClass.
            /// </summary>
            internal static readonly DRAROVEL_ParamsLabel.MetaClass fInstance;

            static MetaClass() {
                fInstance = new DRAROVEL_ParamsLabel.MetaClass( );
            }

            static public DRAROVEL_ParamsLabel.MetaClass Instance {
                get { return DRAROVEL_ParamsLabel.MetaClass.fInstance; }
            }

            public MetaClass(

            ) {
            }

            /// <inheritdoc/>
            public override System.Type ActualType {
                get {
                                    return typeof( DRAROVEL_ParamsLabel );
                }
            }
            /// <inheritdoc/>
            public override object @new() {
                    // Creates a default label params object, so code holding only the metaclass
                    // can build instances of this type.
                    return new DRAROVEL_ParamsLabel();
            }
        }

        /// <summary>
        /// Uses "as", so a context that is not this dictionary type yields null instead of throwing
        /// here; LoadFromIni then needs a dictionary before its first Add.
        /// </summary>
        private TDictionary<string, T_read> readFromCtx( DRAROVEL_Ini a ) { return a.InternalContext as TDictionary<string, T_read>; }
    }
    #pragma warning restore 1591
} // namespace
