/*
 * Holds the drawing parameters for a line feature: pen style, width, an optional repeated symbol
 * with its gap and rotation, and an outline style string. Setters never write to this object
 * directly. They ask prepareParams for the target, which can be a copy kept on the root section
 * vector, change the field there, and call Touch only when the value differs. Assign follows the
 * same route before copying fields. LoadFromIni registers a reader for each ini key inside a
 * prepared context, and SaveToIni writes each value next to a default taken from the root's line
 * or from a fresh instance. A singleton MetaClass reports the type and creates new default
 * instances.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using LorlaRel.NDK;
using tk = LorlaRel.NDK;

namespace LorlaRel.NDK
{
  [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto,
      CharSet = System.Runtime.InteropServices.CharSet.Auto)]
  public partial class DRAROVEL_ParamsLine : DRAROVEL_ParamsFeature
  {
    #region Fields
      /// <summary>
      /// Plain values are read straight from these fields. Width and SymbolRotate are instead
      /// combined with their field-driven companions FWidthEx and FSymbolRotateEx.
      /// </summary>
      private DRAROVEL_PenStyle       FStyle ;
      private DRAROVEL_SymbolAbstract FSymbol ;
      private int                 FWidth ;
      /// <summary>
      /// Owned by this instance and released in doDestroy. assignInternal copies into it through
      /// Assign and never replaces the reference.
      /// </summary>
      private DRAROVEL_ParamsField    FWidthEx ;
      private int                 FSymbolGap ;
      private double              FSymbolRotate ;
      private DRAROVEL_ParamsField    FSymbolRotateEx ;
      private string              FOutlineStyleEx ;
    #endregion Fields

    #region Property access

      #region protected void setStyle
      /// <summary>
      /// Every setter follows the same pattern: find the target through prepareParams, return early
      /// if the value is unchanged so Touch is not called, otherwise store the value and Touch the
      /// target. The target may be a different object from this one.
      /// </summary>
      protected void setStyle( DRAROVEL_PenStyle _value )
      {
        DRAROVEL_ParamsLine prms = prepareParams() as DRAROVEL_ParamsLine ;

        if( prms.FStyle == _value ) return ;

        prms.FStyle = _value ;
        prms.Touch () ;
      }
      #endregion setStyle

      #region protected void setSymbol
      protected void setSymbol ( DRAROVEL_SymbolAbstract _value )
      {
        DRAROVEL_ParamsLine prms = prepareParams() as DRAROVEL_ParamsLine ;

        // Symbols are compared by reference, so an equal but distinct symbol object still counts
        // as a change and triggers Touch.
        if( prms.FSymbol == _value ) return ;

        prms.FSymbol = _value ;
        prms.Touch () ;
      }
      #endregion setSymbol

      #region protected void setWidth
      protected void setWidth ( int _value )
      {
        DRAROVEL_ParamsLine prms = prepareParams() as DRAROVEL_ParamsLine ;

        if( prms.FWidth == _value ) return ;

        prms.FWidth = _value ;
        prms.Touch () ;
      }
      #endregion setWidth

      #region protected int getWidth
      /// <summary>
      /// The stored width is not returned as is; GetParamSize combines it with the WidthEx field
      /// settings.
      /// </summary>
      protected int getWidth ()
      {
        return GetParamSize (
                            FWidth,
                            FWidthEx
                            );
      }
      #endregion getWidth

      #region protected void setSymbolGap
      protected void setSymbolGap ( int _value )
      {
        DRAROVEL_ParamsLine prms = prepareParams() as DRAROVEL_ParamsLine ;

        if( prms.FSymbolGap == _value ) return ;

        prms.FSymbolGap = _value ;
        prms.Touch () ;
      }
      #endregion setSymbolGap

      #region protected void setSymbolRotate
      protected void setSymbolRotate ( double _value )
      {
        DRAROVEL_ParamsLine prms = prepareParams() as DRAROVEL_ParamsLine ;

        if( prms.FSymbolRotate == _value ) return ;

        prms.FSymbolRotate = _value ;
        prms.Touch () ;
      }
      #endregion setSymbolRotate

      #region protected double getSymbolRotate
      /// <summary>
      /// Same pattern as getWidth: GetParamRotate combines the stored rotation with SymbolRotateEx.
      /// </summary>
      protected double getSymbolRotate ()
      {
        double d = GetParamRotate (
                            FSymbolRotate,
                            FSymbolRotateEx
                            );
        return d ;
      }
      #endregion getSymbolRotate

      #region protected void setOutlineStyleEx
      protected void setOutlineStyleEx( string _value )
      {
        DRAROVEL_ParamsLine prms = prepareParams() as DRAROVEL_ParamsLine ;

        if( prms.FOutlineStyleEx == _value ) return ;

        prms.FOutlineStyleEx = _value ;
        prms.Touch () ;
      }
      #endregion setOutlineStyleEx
    #endregion Property access

    #region internal methods

      #region internal override DRAROVEL_ParamsVector prepareParams ()
      /// <summary>
      /// Decides which object receives edits. If the parent proxy's shape is set, edits go to the
      /// root section vector's FLine. The first call creates that line by copying this one, sets
      /// its Parent to the root and stores it, and later calls reuse it. Without a parent proxy, or
      /// with no shape, edits go to this object.
      /// </summary>
      internal override DRAROVEL_ParamsVector prepareParams ()
      {
        DRAROVEL_ParamsVector vect;
        DRAROVEL_ParamsSectionVector root ;
        if( (FParentProxy != null) &&
              ( FParentProxy as DRAROVEL_ParamsSectionVector).FShape != null
          ) {
          root = prepareParamsVector () ;
          if( root.FLine == null ) {
            vect = CreateCopy() as DRAROVEL_ParamsLine ;
            vect.Parent = root ;
            root.FLine = vect as DRAROVEL_ParamsLine ;
          }
          else
            vect = root.FLine ;
        }
        else
          vect = this ;
        return vect ;
      }
      #endregion internal override DRAROVEL_ParamsVector prepareParams ()

      #region internal override void assignInternal
      internal override void assignInternal(
        LorlaRel.RTL.TPersistent _source
      )
      {
        // A null source is replaced by a new default instance, so assigning null resets the fields
        // to defaults. That temporary instance is freed in the finally block.
        LorlaRel.RTL.TPersistent source = _source ;
        if (source == null)
          source = new DRAROVEL_ParamsLine();

        try
        {
          // Fields are copied only from another line. base.assignInternal still runs for any
          // source so the inherited parameters are assigned.
          if (source is DRAROVEL_ParamsLine)
          {
            FStyle           = (source as DRAROVEL_ParamsLine).Style;
            // Width and SymbolRotate are read through the source's getters, so they arrive already
            // passed through GetParamSize and GetParamRotate rather than as raw field values.
            FWidth           = (source as DRAROVEL_ParamsLine).Width;
            FWidthEx.Assign ( (source as DRAROVEL_ParamsLine).WidthEx );
            FSymbol          = (source as DRAROVEL_ParamsLine).Symbol;
            FSymbolGap       = (source as DRAROVEL_ParamsLine).SymbolGap;
            FSymbolRotate    = (source as DRAROVEL_ParamsLine).SymbolRotate;
            FSymbolRotateEx.Assign( (source as DRAROVEL_ParamsLine).SymbolRotateEx );
            FOutlineStyleEx  = (source as DRAROVEL_ParamsLine).OutlineStyleEx;
          }
          base.assignInternal(source);
        }
        finally
        {
          // Only the instance created above is freed; a source passed in by the caller belongs to
          // the caller.
          if( source != _source ) {
            System.Object o = source ;
            __Global.FreeObject ( ref o ) ;
            source = (LorlaRel.RTL.TPersistent)o ;
          }
        }
      }
      #endregion  internal override void assignInternal

    #endregion internal methods

    #region Protected

      #region protected override void doDestroy
      /// <summary>
      /// Frees the field objects this line holds, including the inherited color and outline color
      /// fields, before the base class runs its own teardown. The object-typed variable is needed
      /// because FreeObject takes a ref object, and whatever it leaves is written back into each
      /// field.
      /// </summary>
      protected override void doDestroy ()
      {
        System.Object o ;

        o = FColorEx ;
        __Global.FreeObject ( ref o ) ;
        FColorEx = (DRAROVEL_ParamsField)o ;

        o = FWidthEx ;
        __Global.FreeObject ( ref o ) ;
        FWidthEx = (DRAROVEL_ParamsField)o ;

        o = FSymbolRotateEx ;
        __Global.FreeObject ( ref o ) ;
        FSymbolRotateEx = (DRAROVEL_ParamsField)o ;

        o = FOutlineColorEx ;
        __Global.FreeObject ( ref o ) ;
        FOutlineColorEx = (DRAROVEL_ParamsField)o ;

        base.doDestroy() ;
      }
      #endregion doDestroy
    #endregion Protected

    #region Private

      #region private TDictionary prepareContext
      private LorlaRel.RTL.TDictionary<string, T_read> prepareContext( DRAROVEL_Ini _ini )
      {
        // Returns null if the ini's internal context is not a dictionary of readers.
        return _ini.InternalContext as LorlaRel.RTL.TDictionary<string, T_read> ;
      }
      #endregion prepareContext

    #endregion Private

    #region Public

      #region public override void Assign
      /// <summary>
      /// Routes through prepareParams so that assigning to a line attached to a shape fills in the
      /// root's copy, just as the property setters do.
      /// </summary>
      public override void Assign ( LorlaRel.RTL.TPersistent _source )
      {
        DRAROVEL_ParamsVector vect ;
        vect = prepareParams () ;
        vect.assignInternal ( _source  ) ;
      }
      #endregion Assign

      #region public void LoadFromIni
      /// <summary>
      /// Maps each ini key to a reader built from a setter and the current value. Context setup
      /// comes first, and finalizeIniContext runs in finally even if adding a reader throws. Keys
      /// cover both this class's fields and inherited ones such as color, bitmap, pattern, outline,
      /// smart size and legend.
      /// </summary>
      public override void LoadFromIni( DRAROVEL_Ini _ini )
      {
        __Global.prepareIniContext (_ini);
        try
        {
          prepareContext (_ini).Add("Style", new T_readPen(setStyle, Style));
          prepareContext (_ini).Add("Width", new T_readInteger(setWidth, Width));
          prepareContext (_ini).Add("WidthEx", new T_readField(_ini, WidthEx, WidthEx));
          prepareContext (_ini).Add("Color", new T_readColor(setColor, Color));
          prepareContext (_ini).Add("ColorEx", new T_readField(_ini, ColorEx, ColorEx));
          // The bitmap readers get the bitmap from RestoreBitmap and RestoreOutlineBitmap rather
          // than a plain property.
          prepareContext (_ini).Add("Bitmap", new T_readBitmapSafe(setBitmapSafe, RestoreBitmap()));
          prepareContext (_ini).Add("Pattern", new T_readPattern(setPattern, Pattern));
          prepareContext (_ini).Add("Symbol", new T_readSymbol(setSymbol, Symbol));
          prepareContext (_ini).Add("SymbolGap", new T_readInteger(setSymbolGap, SymbolGap));
          prepareContext (_ini).Add("SymbolRotate", new T_readFloat(setSymbolRotate, SymbolRotate));
          prepareContext (_ini).Add("SymbolRotateEx", new T_readField(_ini, SymbolRotateEx, SymbolRotateEx));
          prepareContext (_ini).Add("OutlineStyle", new T_readPen(setOutlineStyle, OutlineStyle));
          prepareContext (_ini).Add("OutlineWidth", new T_readInteger(setOutlineWidth, OutlineWidth));
          prepareContext (_ini).Add("OutlineWidthEx", new T_readField(_ini, OutlineWidthEx, OutlineWidthEx));
          prepareContext (_ini).Add("OutlineColor", new T_readColor(setOutlineColor, OutlineColor));
          prepareContext (_ini).Add("OutlineColorEx", new T_readField(_ini, OutlineColorEx, OutlineColorEx));
          prepareContext (_ini).Add("OutlineBitmap", new T_readBitmapSafe(setOutlineBitmapSafe, RestoreOutlineBitmap()));
          prepareContext (_ini).Add("OutlinePattern", new T_readPattern(setOutlinePattern, OutlinePattern));
          prepareContext (_ini).Add("SmartSize", new T_readInteger(setSmartSize, SmartSize));
          prepareContext (_ini).Add("SmartSizeField", new T_readString(setSmartSizeField, SmartSizeField));
          prepareContext (_ini).Add("ShowLegend", new T_readBoolean(setShowLegend, ShowLegend));
        }
        finally {
          __Global.finalizeIniContext (_ini);
        }
      }
      #endregion LoadFromIni

      #region public void SaveToIni
      public override void SaveToIni( DRAROVEL_Ini _ini )
      {
        DRAROVEL_ParamsLine dflt;
        // When this object is the root's own line, there is no separate line to compare against,
        // so a new default instance is used. Otherwise the root's line supplies the reference
        // values, and each key is written alongside its counterpart from there.
        if  ( (GetRoot () as DRAROVEL_ParamsSectionVector ).Line == this )
          dflt = new DRAROVEL_ParamsLine();
        else
          dflt = (GetRoot () as DRAROVEL_ParamsSectionVector ).Line ;

        try
        {
          _ini.WritePen("Style", Style, dflt.Style );
          _ini.WriteInteger("Width", Width, dflt.Width);
          WidthEx.WriteToIni(_ini, "WidthEx", dflt.WidthEx);
          _ini.WriteColor("Color", Color, dflt.Color);
          ColorEx.WriteToIni(_ini, "ColorEx", dflt.ColorEx);
          _ini.WriteBitmap("Bitmap", RestoreBitmap(), dflt.RestoreBitmap());
          _ini.WritePattern("Pattern", Pattern, dflt.Pattern);
          _ini.WriteSymbol("Symbol", Symbol, dflt.Symbol);
          _ini.WriteInteger("SymbolGap", SymbolGap, dflt.SymbolGap);
          _ini.WriteFloat("SymbolRotate", SymbolRotate, dflt.SymbolRotate);
          SymbolRotateEx.WriteToIni(_ini, "SymbolRotateEx", dflt.SymbolRotateEx);
          _ini.WritePen("OutlineStyle", OutlineStyle, dflt.OutlineStyle);
          _ini.WriteInteger("OutlineWidth", OutlineWidth, dflt.OutlineWidth);
          OutlineWidthEx.WriteToIni(_ini, "OutlineWidthEx", dflt.OutlineWidthEx);
          _ini.WriteColor("OutlineColor", OutlineColor, dflt.OutlineColor);
          OutlineColorEx.WriteToIni(_ini, "OutlineColorEx", dflt.OutlineColorEx);
          _ini.WriteBitmap("OutlineBitmap", RestoreOutlineBitmap(), dflt.RestoreOutlineBitmap());
          _ini.WritePattern("OutlinePattern", OutlinePattern, dflt.OutlinePattern);
          _ini.WriteInteger("SmartSize", SmartSize, dflt.SmartSize);
          _ini.WriteString("SmartSizeField", SmartSizeField, dflt.SmartSizeField);
          _ini.WriteBoolean("ShowLegend", ShowLegend, dflt.ShowLegend);
        }
        finally
        {
          // The same test as above is repeated so that only the default instance created in this
          // method is freed, never the root's line.
          if( (GetRoot () as DRAROVEL_ParamsSectionVector ).Line == this ) {
            System.Object o = dflt ;
            __Global.FreeObject ( ref o ) ;
            dflt = (DRAROVEL_ParamsLine)o ;
          }
        }

      }
      #endregion SaveToIni

      #region public DRAROVEL_PenStyle Style
      /// <summary>
      /// The getter reads this object's field, while the setter may write to the root's copy chosen
      /// by prepareParams.
      /// </summary>
      public DRAROVEL_PenStyle Style
      {
        get { return FStyle ; }
        set { setStyle( value ) ; }
      }
      #endregion Style

      #region public DRAROVEL_SymbolAbstract Symbol
      public DRAROVEL_SymbolAbstract Symbol
      {
        get { return FSymbol; }
        set { setSymbol( value ) ; }
      }
      #endregion Symbol

      #region public int SymbolGap
      public int SymbolGap
      {
        get { return FSymbolGap; }
        set { setSymbolGap( value ) ; }
      }
      #endregion SymbolGap

      #region public double SymbolRotate
      public double SymbolRotate
      {
        get { return getSymbolRotate() ; }
        set { setSymbolRotate( value ) ; }
      }
      #endregion SymbolRotate

      #region public DRAROVEL_ParamsField SymbolRotateEx
      public DRAROVEL_ParamsField SymbolRotateEx
      {
        get { return FSymbolRotateEx; }
      }
      #endregion SymbolRotateEx

      #region public string OutlineStyleEx
      public string OutlineStyleEx
      {
        get { return FOutlineStyleEx; }
        set { setOutlineStyleEx ( value ) ; }
      }
      #endregion OutlineStyleEx

      #region public int Width
      /// <summary>
      /// Reading goes through getWidth, so the result can differ from the value last set when
      /// WidthEx applies.
      /// </summary>
      public int Width
      {
        get{ return getWidth() ; }
        set{ setWidth ( value ) ; }
      }
      #endregion Width

      #region public DRAROVEL_ParamsField WidthEx
      public DRAROVEL_ParamsField WidthEx
      {
        get{ return FWidthEx ; }
      }
      #endregion WidthEx

      #region public override GetMetaClass
      /// <summary>
      /// All lines share one MetaClass instance.
      /// </summary>
      public override DRAROVEL_ParamsAbstract.MetaClass GetMetaClass()
      {
        return DRAROVEL_ParamsLine.MetaClass.fInstance ;
      }
      #endregion GetMetaClass

      #region MetaClass
      [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto,
          CharSet = System.Runtime.InteropServices.CharSet.Auto)]public
      class MetaClass : DRAROVEL_ParamsFeature.MetaClass
      {
        #region Constructors

          static internal readonly MetaClass fInstance ;
          public MetaClass  ()
          {
          }
        #endregion Constructors

        #region Public
          public static MetaClass Instance
          {
            get
            {
              return fInstance; ;
            }
          }
          public override Type ActualType
          {
            get
            {
              return typeof( DRAROVEL_ParamsLine );
            }
          }
        #endregion Public
        #region instances

          /// <summary>
          /// The static constructor creates the shared instance before Instance or GetMetaClass can
          /// return it.
          /// </summary>
          static MetaClass()
          {
            fInstance = new DRAROVEL_ParamsLine.MetaClass() ;
          }

        #endregion instances
        #region ActAsMethods

        /// <summary>
        /// Factory used through the metaclass; it returns a line holding default values.
        /// </summary>
        override public object @new()
        {
          return new DRAROVEL_ParamsLine () ;
        }

        #endregion ActAsMethods

      } ;
      #endregion MetaClass
    #endregion Public

   }

}
