/*
 * Holds the area-specific drawing parameters on top of the inherited feature parameters, and moves
 * them to and from an ini store. These parameters are a fill symbol with size, gap and rotation, a
 * free-text outline style, and an outline symbol with gap and rotation. Every setter first calls
 * prepareParams. When this object sits under a section that has a shape, prepareParams sends the
 * write to that section's own area copy, creating the copy if the section has none; the setter
 * then stores the value and calls Touch only if it changed. Assign follows the same redirection
 * before copying. LoadFromIni registers one reader per ini key, and SaveToIni writes each value
 * next to a default taken from the root section's area or from a fresh instance.
 */
namespace LorlaRel.NDK
{
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)] public partial class DRAROVEL_ParamsArea : DRAROVEL_ParamsFeature
    {
        #region private fields
        /// <summary>
        /// Fill symbol. The getter returns this reference directly and assignInternal copies the
        /// reference, so two parameter objects can point at the same symbol instance.
        /// </summary>
        private DRAROVEL_SymbolAbstract FSymbol;
        private int FSymbolSize;
        private double FSymbolRotate;
        /// <summary>
        /// Field-driven rotation paired with FSymbolRotate. This instance owns it: assignInternal
        /// fills it in place with Assign, and doDestroy frees it.
        /// </summary>
        private DRAROVEL_ParamsField FSymbolRotateEx;
        private int FSymbolGap;
        /// <summary>
        /// Outline style kept as free text beside the inherited OutlineStyle pen; this class only
        /// compares, stores, copies and exposes it.
        /// </summary>
        private string FOutlineStyleEx;
        private DRAROVEL_SymbolAbstract FOutlineSymbol;
        private int FOutlineSymbolGap;
        private double FOutlineSymbolRotate;
        #endregion

        #region private methods
        #pragma warning disable 1591
        /// <summary>
        /// All setters share one pattern. prepareParams picks the object to write to: this one, or
        /// the section's own copy. An unchanged value returns early so Touch is not called;
        /// otherwise the field on that target is set and Touch is called on the target. Because the
        /// target can differ from this, reading the property back on the original object can still
        /// show the old value.
        /// </summary>
        protected void setSymbol( DRAROVEL_SymbolAbstract _value )
        {
          var me = prepareParams() as DRAROVEL_ParamsArea ;
          if ( me.FSymbol == _value ) return;
          me.FSymbol = _value;
          me.Touch(  );
        }


        protected void setSymbolSize( int _value )
        {
          var me = prepareParams() as DRAROVEL_ParamsArea ;
          if ( me.FSymbolSize == _value ) return;
          me.FSymbolSize = _value;
          me.Touch(  );
        }


        protected void setSymbolRotate( double _value )
        {
          var me = prepareParams() as DRAROVEL_ParamsArea ;
          // Exact double comparison: 45.0 and 45.0000001 count as different, so the second write
          // still calls Touch.
          if ( me.FSymbolRotate == _value ) return;
          me.FSymbolRotate = _value;
          me.Touch(  );
        }


        /// <summary>
        /// Returns the effective rotation. GetParamRotate combines the stored angle with the
        /// field-driven FSymbolRotateEx, so the result can differ from the value last passed to
        /// setSymbolRotate.
        /// </summary>
        protected double getSymbolRotate(
                                        )
        {
          DRAROVEL_ParamsArea me = this;

          var result = GetParamRotate(
                                      me.FSymbolRotate, me.FSymbolRotateEx
                                     ) ;
          return result;
        }


        protected void setSymbolGap( int _value )
        {
          var me = prepareParams() as DRAROVEL_ParamsArea ;
          if ( me.FSymbolGap == _value ) return;
          me.FSymbolGap = _value;
          me.Touch(  );
        }


        protected void setOutlineStyleEx( string _value )
        {
          var me = prepareParams() as DRAROVEL_ParamsArea ;
          // String == compares content, so an equal string from a different instance returns early
          // without calling Touch.
          if ( me.FOutlineStyleEx == _value) return;
          me.FOutlineStyleEx = _value;
          me.Touch(  );
        }


        protected void setOutlineSymbol( DRAROVEL_SymbolAbstract _value )
        {
          var me = prepareParams() as DRAROVEL_ParamsArea ;
          if ( me.FOutlineSymbol == _value) return;
          me.FOutlineSymbol = _value;
          me.Touch(  );
        }


        protected void setOutlineSymbolGap( int _value )
        {
          var me = prepareParams() as DRAROVEL_ParamsArea ;
          if ( me.FOutlineSymbolGap == _value ) return;
          me.FOutlineSymbolGap = _value;
          me.Touch(  );
        }


        protected void setOutlineSymbolRotate( double _value )
        {
          var me = prepareParams() as DRAROVEL_ParamsArea ;
          if ( me.FOutlineSymbolRotate == _value ) return;
          me.FOutlineSymbolRotate = _value;
          me.Touch(  );
        }

        /// <summary>
        /// Returns the reader table attached to the ini by prepareIniContext. The as-cast yields
        /// null when InternalContext holds an object of another type.
        /// </summary>
        private LorlaRel.RTL.TDictionary<string, T_read> getIniContext( DRAROVEL_Ini _ini )
        {
          var result = _ini.InternalContext as LorlaRel.RTL.TDictionary<string, T_read> ;
          return result;
        }

        #pragma warning restore 1591


        #endregion

        /// <inheritdoc/>
        override internal DRAROVEL_ParamsVector prepareParams(
                                                         )
        {
          // Chooses the object a write should land on. When the parent section has a shape, the
          // section returned by prepareParamsVector gets its own area. The first call clones this
          // object with CreateCopy, parents the clone to the section and stores it in FArea; later
          // calls return the stored copy. With no parent proxy, or a section without a shape, the
          // write goes to this object.
          DRAROVEL_ParamsArea me = this;
          DRAROVEL_ParamsVector result;
          // before changing value
          if ( ( FParentProxy  != null ) &&
               ( ( FParentProxy as DRAROVEL_ParamsSectionVector ) as DRAROVEL_ParamsSectionVector ).FShape != null
             )
          {
            DRAROVEL_ParamsSectionVector section = me.prepareParamsVector();

            if ( section.FArea == null )
            {
              DRAROVEL_ParamsArea newParams = me.CreateCopy() as DRAROVEL_ParamsArea ;
               // Setting Parent ties the clone to the section before it is stored in FArea, so the
               // next call takes the else branch and reuses the clone.
               newParams.Parent = section ;
              section.FArea = newParams as DRAROVEL_ParamsArea ;
              result = newParams ;
            }
            else
              result = section.FArea ;
          }
          else
            result = this ;

          return result ;
        }

        internal override void assignInternal ( LorlaRel.RTL.TPersistent _source )
        {
          // A null source is replaced by a fresh default instance, so assigning null resets these
          // fields to what a new DRAROVEL_ParamsArea holds.
          LorlaRel.RTL.TPersistent source_COPY_3938;if ( _source == null ) source_COPY_3938=new DRAROVEL_ParamsArea () ;else source_COPY_3938=_source;
          try
          {
            if (source_COPY_3938 is DRAROVEL_ParamsArea)
            {
              // Values are read through the source's public properties. SymbolRotate therefore
              // goes through getSymbolRotate and brings the effective rotation, not the source's
              // raw FSymbolRotate.
              FSymbol = ((source_COPY_3938 as DRAROVEL_ParamsArea)).Symbol;
              FSymbolSize = ((source_COPY_3938 as DRAROVEL_ParamsArea)).SymbolSize;
              FSymbolGap = ((source_COPY_3938 as DRAROVEL_ParamsArea)).SymbolGap;
              FSymbolRotate = ((source_COPY_3938 as DRAROVEL_ParamsArea)).SymbolRotate;
              // SymbolRotateEx is copied into the existing field object with Assign instead of
              // taking the source's reference, so each instance keeps owning the object it frees
              // in doDestroy.
              FSymbolRotateEx.Assign(((source_COPY_3938 as DRAROVEL_ParamsArea)).SymbolRotateEx);
              FOutlineStyleEx = ((source_COPY_3938 as DRAROVEL_ParamsArea)).OutlineStyleEx;
              FOutlineSymbol = ((source_COPY_3938 as DRAROVEL_ParamsArea)).OutlineSymbol;
              FOutlineSymbolGap = ((source_COPY_3938 as DRAROVEL_ParamsArea)).OutlineSymbolGap;
              FOutlineSymbolRotate = ((source_COPY_3938 as DRAROVEL_ParamsArea)).OutlineSymbolRotate;
            }
            // Base fields are assigned after the area-specific ones; a source that is not a
            // DRAROVEL_ParamsArea copies only the base part.
            base.assignInternal( source_COPY_3938 );
          }
          finally
          {
            // Only the temporary default created for a null source is freed. Reference inequality
            // tells it apart from the caller's object, which is left untouched.
            if (!object.ReferenceEquals(source_COPY_3938, _source)) { object refTemp_source_COPY_3938 = source_COPY_3938;__Global.FreeObject( ref refTemp_source_COPY_3938 );source_COPY_3938 = (LorlaRel.RTL.TPersistent)refTemp_source_COPY_3938;}
          }
      
        }

        /// <inheritdoc/>

        #region override methods
          protected override void doDestroy()
          {
            // The field is passed to FreeObject through an object-typed temporary because
            // FreeObject takes a ref object. Whatever FreeObject leaves in that reference is
            // written back to the field. The area's own field is released before base.doDestroy
            // releases inherited state.
            object refTemp0 = FSymbolRotateEx;__Global.FreeObject( ref refTemp0 );FSymbolRotateEx = (DRAROVEL_ParamsField)refTemp0;
            base.doDestroy();
          }

        #pragma warning restore 1591
        #endregion

        /// <inheritdoc/>
        public override void Assign(LorlaRel.RTL.TPersistent _source)
        {
          DRAROVEL_ParamsArea me = this;
          // Copies into the object that prepareParams selects. Assigning to an area under a
          // section with a shape therefore fills the section's own copy, which need not be this
          // instance.
          var target = (me.prepareParams()) as DRAROVEL_ParamsArea;
          target.assignInternal( _source );
        }

        /// <inheritdoc/>
        public override void LoadFromIni(DRAROVEL_Ini _ini)
        {
          DRAROVEL_ParamsArea me = this;
          // prepareIniContext must run before getIniContext, which reads the table it sets up. The
          // finally block runs finalizeIniContext even if registering a reader throws.
          __Global.prepareIniContext( _ini );
          try
          {
            // Each entry maps an ini key to a reader that holds a setter delegate and the current
            // value. The keys cover inherited settings (color, bitmap, pattern, outline, smart
            // size, legend) as well as the area's own. Setters such as setSymbol go through
            // prepareParams, so loaded values follow the same redirection as property writes.
            me.getIniContext(_ini).Add(
                "Color", new T_readColor ( new T_setColor(setColor) , me.Color )
               );
            // Field-typed settings such as ColorEx pass the ini and the field object itself
            // instead of a setter delegate.
            me.getIniContext(_ini).Add(
                "ColorEx", new T_readField( _ini, me.ColorEx, me.ColorEx )
               );
            me.getIniContext(_ini).Add(
                "Bitmap", new T_readBitmapSafe ( new T_setBitmapSafe(setBitmapSafe) , me.RestoreBitmap() )
               );
            me.getIniContext(_ini).Add(
                "Pattern", new T_readPattern ( new T_setPattern(setPattern) , me.Pattern )
               );
            me.getIniContext(_ini).Add(
                "Symbol", new T_readSymbol ( new T_setSymbol(setSymbol) , me.Symbol )
               );
            me.getIniContext(_ini).Add(
                "SymbolSize", new T_readInteger ( new T_setInteger(setSymbolSize) , me.SymbolSize )
               );
            me.getIniContext(_ini).Add(
                "SymbolGap", new T_readInteger ( new T_setInteger(setSymbolGap) , me.SymbolGap )
               );
            me.getIniContext(_ini).Add(
                "SymbolRotate", new T_readFloat ( new T_setFloat(setSymbolRotate) , me.SymbolRotate )
               );
            me.getIniContext(_ini).Add(
                "SymbolRotateEx", new T_readField( _ini, me.SymbolRotateEx, me.SymbolRotateEx )
               );
            me.getIniContext(_ini).Add(
                "OutlineStyle", new T_readPen ( new T_setPen(setOutlineStyle) , me.OutlineStyle )
               );
            me.getIniContext(_ini).Add(
                "OutlineWidth", new T_readInteger ( new T_setInteger(setOutlineWidth) , me.OutlineWidth )
               );
            me.getIniContext(_ini).Add(
                "OutlineWidthEx", new T_readField( _ini, me.OutlineWidthEx, me.OutlineWidthEx )
               );
            me.getIniContext(_ini).Add(
                "OutlineColor", new T_readColor ( new T_setColor(setOutlineColor) , me.OutlineColor )
               );
            me.getIniContext(_ini).Add(
                "OutlineColorEx", new T_readField( _ini, me.OutlineColorEx, me.OutlineColorEx )
               );
            me.getIniContext(_ini).Add(
                "OutlineBitmap", new T_readBitmapSafe ( new T_setBitmapSafe(setOutlineBitmapSafe) , me.RestoreOutlineBitmap() )
               );
            me.getIniContext(_ini).Add(
                "OutlinePattern", new T_readPattern ( new T_setPattern(setOutlinePattern) , me.OutlinePattern )
               );
            me.getIniContext(_ini).Add(
                "OutlineSymbol", new T_readSymbol ( new T_setSymbol(setOutlineSymbol) , me.OutlineSymbol )
               );
            me.getIniContext(_ini).Add(
                "OutlineSymbolGap", new T_readInteger ( new T_setInteger(setOutlineSymbolGap) , me.OutlineSymbolGap )
               );
            me.getIniContext(_ini).Add(
                "OutlineSymbolRotate", new T_readFloat ( new T_setFloat(setOutlineSymbolRotate) , me.OutlineSymbolRotate )
               );
            me.getIniContext(_ini).Add(
                "SmartSize", new T_readInteger ( new T_setInteger(setSmartSize) , me.SmartSize )
               );
            me.getIniContext(_ini).Add(
                "SmartSizeField", new T_readString ( new T_setString(setSmartSizeField) , me.SmartSizeField )
               );
            me.getIniContext(_ini).Add(
                "ShowLegend", new T_readBoolean ( new T_setBoolean(setShowLegend) , me.ShowLegend )
               );
        }
        finally
        {
          __Global.finalizeIniContext( _ini );
        }
        }

        /// <inheritdoc/>
        public override void SaveToIni(DRAROVEL_Ini _ini)
        {
          DRAROVEL_ParamsArea me = this;
          DRAROVEL_ParamsArea defParams;
          // Picks what SaveToIni compares against. The root section's own Area is paired with a
          // fresh default instance; any other area is paired with the root's Area, so each key
          // goes out beside the root's value for it.
          if ( ( me.GetRoot() as DRAROVEL_ParamsSectionVector ).Area == this )
            defParams = new DRAROVEL_ParamsArea();
          else
            defParams = ( me.GetRoot() as DRAROVEL_ParamsSectionVector ).Area;

          try
          {
        // Every key is written together with its counterpart from defParams. The field-typed
        // entries (ColorEx, SymbolRotateEx, OutlineWidthEx, OutlineColorEx) write themselves
        // through WriteToIni, each given the matching field of defParams.
        _ini.WriteColor(
                         "Color", me.Color, defParams.Color
                        );
        me.ColorEx.WriteToIni( _ini, "ColorEx", defParams.ColorEx );
        _ini.WriteBitmap(
                          "Bitmap", me.RestoreBitmap(), defParams.RestoreBitmap()
                         );
        _ini.WritePattern(
                           "Pattern", me.Pattern, defParams.Pattern
                          );
        _ini.WriteSymbol(
                          "Symbol", me.Symbol, defParams.Symbol
                         );
        _ini.WriteInteger(
                           "SymbolSize", me.SymbolSize, defParams.SymbolSize
                          );
        _ini.WriteInteger(
                           "SymbolGap", me.SymbolGap, defParams.SymbolGap
                          );
        // SymbolRotate is read through getSymbolRotate on both sides, so the saved angle and its
        // default are effective values. OutlineSymbolRotate further down is written from its raw
        // field.
        _ini.WriteFloat(
                         "SymbolRotate", me.SymbolRotate, defParams.SymbolRotate
                        );
        me.SymbolRotateEx.WriteToIni( _ini, "SymbolRotateEx", defParams.SymbolRotateEx );
        _ini.WritePen(
                           "OutlineStyle", me.OutlineStyle, defParams.OutlineStyle
                          );
        _ini.WriteInteger(
                           "OutlineWidth", me.OutlineWidth, defParams.OutlineWidth
                          );
        me.OutlineWidthEx.WriteToIni( _ini, "OutlineWidthEx", defParams.OutlineWidthEx );
        _ini.WriteColor(
                         "OutlineColor", me.OutlineColor, defParams.OutlineColor
                        );
        me.OutlineColorEx.WriteToIni( _ini, "OutlineColorEx", defParams.OutlineColorEx );
        _ini.WriteBitmap(
                          "OutlineBitmap", me.RestoreOutlineBitmap(), defParams.RestoreOutlineBitmap()
                         );
        _ini.WritePattern(
                           "OutlinePattern", me.OutlinePattern, defParams.OutlinePattern
                          );
        _ini.WriteSymbol(
                          "OutlineSymbol", me.OutlineSymbol, defParams.OutlineSymbol
                         );
        _ini.WriteInteger(
                           "OutlineSymbolGap", me.OutlineSymbolGap, defParams.OutlineSymbolGap
                          );
        _ini.WriteFloat(
                         "OutlineSymbolRotate", me.OutlineSymbolRotate, defParams.OutlineSymbolRotate
                        );
        _ini.WriteInteger(
                           "SmartSize", me.SmartSize, defParams.SmartSize
                          );
        _ini.WriteString(
                          "SmartSizeField", me.SmartSizeField, defParams.SmartSizeField
                         );
        _ini.WriteBoolean(
                           "ShowLegend", me.ShowLegend, defParams.ShowLegend
                          );
      }
      finally
      {
        // The condition is evaluated again here. defParams is freed only when it is the fresh
        // instance created above, not when it is the root's Area, which stays with the root
        // section.
        if ( ( me.GetRoot() as DRAROVEL_ParamsSectionVector ).Area == this ) { object refTemp_defParams = defParams;__Global.FreeObject( ref refTemp_defParams ); defParams = (DRAROVEL_ParamsArea)refTemp_defParams;}
      }
        }

#region DRAROVEL_ParamsArea.ImplementationProperties

        /// <inheritdoc cref="LorlaRel.NDK.IGIS_ParamsArea.Symbol"/>
        public DRAROVEL_SymbolAbstract Symbol
        {
          get
          {
            return
              FSymbol
            ;
          }
          set
          {
            DRAROVEL_ParamsArea me = this;
            // The write can land in a section copy rather than here, as decided by prepareParams.
            me.setSymbol( value ) ;
          }
        }

        /// <inheritdoc cref="LorlaRel.NDK.IGIS_ParamsArea.SymbolSize"/>
        public int SymbolSize
        {
          get
          {
            return
              FSymbolSize
            ;
          }
          set
          {
            DRAROVEL_ParamsArea me = this;
            me.setSymbolSize( value ) ;
          }
        }

        /// <inheritdoc cref="LorlaRel.NDK.IGIS_ParamsArea.SymbolGap"/>
        public int SymbolGap
        {
          get
          {
            return
              FSymbolGap
            ;
          }
          set
          {
            DRAROVEL_ParamsArea me = this;
            me.setSymbolGap( value ) ;
          }
        }

        /// <inheritdoc cref="LorlaRel.NDK.IGIS_ParamsArea.SymbolRotate"/>
        public double SymbolRotate
        {
          get
          {
            DRAROVEL_ParamsArea me = this;
            // Unlike the other getters, this one returns the combined rotation from
            // getSymbolRotate instead of the stored field.
            return me.getSymbolRotate();
          }
          set
          {
            DRAROVEL_ParamsArea me = this;
            me.setSymbolRotate( value ) ;
          }
        }

        /// <inheritdoc cref="LorlaRel.NDK.IGIS_ParamsArea.SymbolRotateEx"/>
        public DRAROVEL_ParamsField SymbolRotateEx
        {
          // No setter: the field object stays with this instance and its content changes through
          // assignInternal or the ini reader.
          get
          {
            return
              FSymbolRotateEx
            ;
          }
        }

        /// <inheritdoc cref="LorlaRel.NDK.IGIS_ParamsArea.OutlineStyleEx"/>
        public string OutlineStyleEx
        {
          get
          {
            return
              FOutlineStyleEx
            ;
          }
          set
          {
            DRAROVEL_ParamsArea me = this;
            me.setOutlineStyleEx( value ) ;
          }
        }

        /// <inheritdoc cref="LorlaRel.NDK.IGIS_ParamsArea.OutlineSymbol"/>
        public DRAROVEL_SymbolAbstract OutlineSymbol
        {
          get
          {
            return
              FOutlineSymbol
            ;
          }
          set
          {
            DRAROVEL_ParamsArea me = this;
            me.setOutlineSymbol( value ) ;
          }
        }

        /// <inheritdoc cref="LorlaRel.NDK.IGIS_ParamsArea.OutlineSymbolGap"/>
        public int OutlineSymbolGap
        {
          get
          {
            return
              FOutlineSymbolGap
            ;
          }
          set
          {
            DRAROVEL_ParamsArea me = this;
            me.setOutlineSymbolGap( value ) ;
          }
        }

        /// <inheritdoc cref="LorlaRel.NDK.IGIS_ParamsArea.OutlineSymbolRotate"/>
        public double OutlineSymbolRotate
        {
          get
          {
            // Returns the stored angle directly; the outline rotation has no field-driven
            // counterpart that could alter it.
            return
              FOutlineSymbolRotate
            ;
          }
          set
          {
            DRAROVEL_ParamsArea me = this;
            me.setOutlineSymbolRotate( value ) ;
          }
        }


#endregion //DRAROVEL_ParamsArea.ImplementationProperties
        /// <inheritdoc/>
        public override DRAROVEL_ParamsAbstract.MetaClass GetMetaClass()
        {
          // Returns the shared metaclass singleton, which is the same object for every
          // DRAROVEL_ParamsArea.
          return DRAROVEL_ParamsArea.MetaClass.fInstance;
        }

        /// <summary>
        /// Metaclass.
        /// </summary>
        [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto, CharSet = System.Runtime.InteropServices.CharSet.Auto)] public class MetaClass : DRAROVEL_ParamsFeature.MetaClass
        {
          /// <summary>
          /// Set once by the static constructor and handed out by Instance and GetMetaClass.
          /// </summary>
          internal static readonly MetaClass fInstance;

          /// <summary>
          /// Create new instance of metaclass.
          /// </summary>
          public MetaClass () : base ()
          {
          }

        /// <summary>
        /// <inheritdoc cref="GetMetaClass "/>
        /// </summary>
        public static MetaClass Instance { get { return fInstance; } }

          /// <inheritdoc/>
          public override System.Type ActualType { get { return typeof( DRAROVEL_ParamsArea ); } }
          /// <summary>
          /// Runs before the metaclass is first used, so fInstance is already set whenever Instance
          /// or GetMetaClass reads it.
          /// </summary>
          static MetaClass()
          {
            fInstance = new MetaClass();
          }

          /// <summary>
          /// <inheritdoc cref="DRAROVEL_ParamsArea"/>
          /// </summary>
          /// <returns>
          /// <inheritdoc cref="DRAROVEL_ParamsArea"/>
          /// </returns>
          public override System.Object @new(
                                            )
          {
            // Each call builds a new default instance, independent of any existing parameters.
            return
              new DRAROVEL_ParamsArea()
            ;
          }

        }

    }
}
