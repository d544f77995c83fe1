// The params bases the params files derive from: the abstract root (parent, touch, copy, INI load and
// save), the sections (a layer's or a shape's whole look; the vector and pixel sections), the vector
// params a shape may take a copy of, the feature params (colour, pattern, outline, legend) and the field
// bindings (…Ex) that read a value from a field of the shape being drawn.
using System;
using System.Drawing;
using LorlaRel.RTL;

namespace LorlaRel.NDK
{
  public abstract class DRAROVEL_ParamsAbstract : TPersistent, IDisposable
  {
    internal DRAROVEL_ParamsAbstract FParent;
    private bool destroyed;
    private bool touched;

    /// <summary>The params this one belongs to (a section for its line, area, marker, ...).</summary>
    public DRAROVEL_ParamsAbstract Parent { get { return FParent; } set { FParent = value; } }

    /// <summary>Whether a value has changed since the params were made.</summary>
    public bool IsTouched { get { return touched; } }

    /// <summary>Marks the params changed.</summary>
    public virtual void Touch() { touched = true; }

    /// <summary>The topmost params of the chain of parents.</summary>
    public DRAROVEL_ParamsAbstract GetRoot()
    {
      DRAROVEL_ParamsAbstract p = this;
      while (p.FParent != null) p = p.FParent;
      return p;
    }

    /// <summary>A new object of the same class holding the same values.</summary>
    public DRAROVEL_ParamsAbstract CreateCopy()
    {
      DRAROVEL_ParamsAbstract res = (DRAROVEL_ParamsAbstract)GetMetaClass().@new();
      res.Assign(this);
      return res;
    }

    /// <summary>Params of another kind give nothing to copy; anything else can't be assigned.</summary>
    public override void Assign(TPersistent _source) { if (!(_source is DRAROVEL_ParamsAbstract)) base.Assign(_source); }

    public abstract void LoadFromIni(DRAROVEL_Ini _ini);
    public abstract void SaveToIni(DRAROVEL_Ini _ini);
    public abstract MetaClass GetMetaClass();

    protected virtual void doDestroy() { }
    public void Free() { if (destroyed) return; destroyed = true; doDestroy(); }
    public void Dispose() { Free(); }

    public new class MetaClass : DRAROVEL_BaseObject.MetaClass
    {
      public override Type ActualType { get { return typeof(DRAROVEL_ParamsAbstract); } }
    }
  }

  /// <summary>Params of one kind of layer (pixel, ...), kept by its section.</summary>
  public abstract class DRAROVEL_ParamsSpecific : DRAROVEL_ParamsAbstract
  {
    public new class MetaClass : DRAROVEL_ParamsAbstract.MetaClass
    {
      public override Type ActualType { get { return typeof(DRAROVEL_ParamsSpecific); } }
    }
  }

  /// <summary>A field binding: the name of the shape's field a value is read from instead of the stored value.</summary>
  public class DRAROVEL_ParamsField : DRAROVEL_Object
  {
    private readonly DRAROVEL_ParamsAbstract owner;
    public string Field = "";

    public DRAROVEL_ParamsField(DRAROVEL_ParamsAbstract _owner) { owner = _owner; }

    public void Assign(DRAROVEL_ParamsField _source) { Field = _source == null ? "" : _source.Field; }

    public void ReadFromIni(DRAROVEL_Ini _ini, string _name, DRAROVEL_ParamsField _default)
    {
      Field = _ini.ReadString(_name, _default == null ? "" : _default.Field);
    }

    public void WriteToIni(DRAROVEL_Ini _ini, string _name, DRAROVEL_ParamsField _default)
    {
      _ini.WriteString(_name, Field, _default == null ? "" : _default.Field);
    }

    /// <summary>The value of the bound field in the shape the owner is drawn for; null when there is none.</summary>
    internal object Value()
    {
      if (__Global.IsStringEmpty(Field)) return null;
      DRAROVEL_ParamsSection sect = owner as DRAROVEL_ParamsSection;
      DRAROVEL_ParamsVector vect = owner as DRAROVEL_ParamsVector;
      if (sect == null && vect != null) sect = vect.FParentProxy as DRAROVEL_ParamsSection;
      DRAROVEL_Shape shp = sect == null ? null : sect.FShape as DRAROVEL_Shape;
      if (shp == null || shp.Layer == null || shp.Layer.FindField(Field) < 0) return null;
      object v = shp.GetField(Field);
      return v is DBNull ? null : v;
    }

    internal bool Number(out double _value)
    {
      object v = Value();
      _value = 0;
      if (v == null) return false;
      if (v is string) return double.TryParse((string)v, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out _value);
      try { _value = Convert.ToDouble(v, System.Globalization.CultureInfo.InvariantCulture); return true; }
      catch (Exception) { return false; }
    }
  }

  /// <summary>The whole look of a layer or of one shape.</summary>
  public abstract class DRAROVEL_ParamsSection : DRAROVEL_ParamsAbstract
  {
    /// <summary>The shape the section belongs to (null for a layer's section).</summary>
    internal object FShape;
    internal double FScaleZ = 1, FFalseZ;
    internal bool FVisible = true;

    public object Shape { get { return FShape; } }

    public bool Visible
    {
      get { return FVisible; }
      set
      {
        // a shape's section that reads its layer's gives the shape its own copy first
        DRAROVEL_ParamsSection t = this is DRAROVEL_ParamsSectionVector ? ((DRAROVEL_ParamsSectionVector)this).prepareParams() : this;
        if (t.FVisible == value) return;
        t.FVisible = value;
        t.Touch();
      }
    }

    protected virtual void setScaleZ(double _value) { if (FScaleZ == _value) return; FScaleZ = _value; Touch(); }
    protected virtual void setFalseZ(double _value) { if (FFalseZ == _value) return; FFalseZ = _value; Touch(); }
    private void setVisible(bool _value) { Visible = _value; }

    /// <summary>Z coordinate scaling value.</summary>
    public double ScaleZ { get { return FScaleZ; } set { setScaleZ(value); } }
    /// <summary>Z coordinate shift value.</summary>
    public double FalseZ { get { return FFalseZ; } set { setFalseZ(value); } }

    /// <summary>A shift: the bound field's value in the section's shape, else the stored one.</summary>
    public double GetParamFalse(double _value, DRAROVEL_ParamsField _field)
    {
      double v;
      return _field != null && _field.Number(out v) ? v : _value;
    }

    public override void Assign(TPersistent _source)
    {
      DRAROVEL_ParamsSection src = _source as DRAROVEL_ParamsSection;
      if (src == null) { base.Assign(_source); return; }
      FVisible = src.Visible;
      FScaleZ = src.ScaleZ;
      FFalseZ = src.FalseZ;
    }

    public override void LoadFromIni(DRAROVEL_Ini _ini)
    {
      __Global.prepareIniContext(_ini);
      try
      {
        var ctx = (TDictionary<string, T_read>)_ini.InternalContext;
        ctx.Add("Visible", new T_readBoolean(setVisible, Visible));
        ctx.Add("ScaleZ", new T_readFloat(setScaleZ, ScaleZ));
        ctx.Add("FalseZ", new T_readFloat(setFalseZ, FalseZ));
      }
      finally { __Global.finalizeIniContext(_ini); }
    }

    public override void SaveToIni(DRAROVEL_Ini _ini)
    {
      _ini.WriteBoolean("Visible", Visible, true);
      _ini.WriteFloat("ScaleZ", ScaleZ, 1);
      _ini.WriteFloat("FalseZ", FalseZ, 0);
    }

    public new class MetaClass : DRAROVEL_ParamsAbstract.MetaClass
    {
      public override Type ActualType { get { return typeof(DRAROVEL_ParamsSection); } }
    }
  }

  /// <summary>The section of a pixel layer: the basic params and the pixel params.</summary>
  public class DRAROVEL_ParamsSectionPixel : DRAROVEL_ParamsSection
  {
    private DRAROVEL_ParamsPixel FPixel;

    public DRAROVEL_ParamsSectionPixel() { FPixel = new DRAROVEL_ParamsPixel(); FPixel.Parent = this; }

    public DRAROVEL_ParamsPixel Pixel { get { return FPixel; } }

    public override void Assign(TPersistent _source)
    {
      DRAROVEL_ParamsSectionPixel src = _source as DRAROVEL_ParamsSectionPixel;
      if (src != null) FPixel.Assign(src.Pixel);
      base.Assign(_source);
    }

    public override void LoadFromIni(DRAROVEL_Ini _ini) { base.LoadFromIni(_ini); FPixel.LoadFromIni(_ini); }
    public override void SaveToIni(DRAROVEL_Ini _ini) { base.SaveToIni(_ini); FPixel.SaveToIni(_ini); }

    protected override void doDestroy() { __Global.FreeObject(ref FPixel); base.doDestroy(); }

    public override DRAROVEL_ParamsAbstract.MetaClass GetMetaClass() { return MetaClass.fInstance; }

    public new class MetaClass : DRAROVEL_ParamsSection.MetaClass
    {
      internal static new readonly MetaClass fInstance = new MetaClass();
      public static new MetaClass Instance { get { return fInstance; } }
      public override Type ActualType { get { return typeof(DRAROVEL_ParamsSectionPixel); } }
      public override object @new() { return new DRAROVEL_ParamsSectionPixel(); }
    }
  }

  /// <summary>Params of vector drawing (renderer, line, area, marker, labels, chart): a shape's section
  /// reads the layer's until a value is set for the shape, which then gets its own copy.</summary>
  public abstract class DRAROVEL_ParamsVector : DRAROVEL_ParamsAbstract
  {
    /// <summary>The section the params were last reached through.</summary>
    internal DRAROVEL_ParamsAbstract FParentProxy;

    /// <summary>The object a value set now goes to (this, or the shape's copy).</summary>
    internal abstract DRAROVEL_ParamsVector prepareParams();

    /// <summary>The section a value set now goes to: the proxy section, or the shape's own copy of it.</summary>
    internal DRAROVEL_ParamsSectionVector prepareParamsVector()
    {
      DRAROVEL_ParamsSectionVector sect = FParentProxy as DRAROVEL_ParamsSectionVector;
      return sect == null ? null : sect.prepareParams();
    }

    internal virtual void assignInternal(TPersistent _source) { }

    /// <summary>A rotation: the bound field's value in the shape drawn, else the stored one.</summary>
    public double GetParamRotate(double _value, DRAROVEL_ParamsField _field)
    {
      double v;
      return _field != null && _field.Number(out v) ? v : _value;
    }

    /// <summary>A size: the bound field's value in the shape drawn (rounded), else the stored one.</summary>
    public int GetParamSize(int _value, DRAROVEL_ParamsField _field)
    {
      double v;
      return _field != null && _field.Number(out v) ? (int)Math.Round(v) : _value;
    }

    /// <summary>A colour: the bound field's value (a colour number or text), else the stored one.</summary>
    public Color GetParamColor(Color _value, DRAROVEL_ParamsField _field)
    {
      if (_field == null) return _value;
      object v = _field.Value();
      if (v == null) return _value;
      if (v is string) return __Global.ParamColor((string)v, _value);
      double d;
      return _field.Number(out d) ? __Global.ConvertColor((int)d) : _value;
    }

    public new class MetaClass : DRAROVEL_ParamsAbstract.MetaClass
    {
      public override Type ActualType { get { return typeof(DRAROVEL_ParamsVector); } }
    }
  }

  /// <summary>What line, area, marker, labels and chart share: fill colour, bitmap and pattern, the
  /// outline, smart size and the legend.</summary>
  public abstract class DRAROVEL_ParamsFeature : DRAROVEL_ParamsVector
  {
    internal Color FColor = Color.Gray;
    protected internal DRAROVEL_ParamsField FColorEx;
    internal DRAROVEL_Bitmap FBitmap, FOutlineBitmap;
    internal DRAROVEL_BrushStyle FPattern = DRAROVEL_BrushStyle.gisBsSolid, FOutlinePattern = DRAROVEL_BrushStyle.gisBsSolid;
    internal DRAROVEL_PenStyle FOutlineStyle = DRAROVEL_PenStyle.gisPsSolid;
    internal int FOutlineWidth = 1;
    protected internal DRAROVEL_ParamsField FOutlineWidthEx;
    internal Color FOutlineColor = Color.Black;
    protected internal DRAROVEL_ParamsField FOutlineColorEx;
    internal int FSmartSize;
    internal string FSmartSizeField = "";
    internal bool FShowLegend = true;

    protected DRAROVEL_ParamsFeature()
    {
      FColorEx = new DRAROVEL_ParamsField(this);
      FOutlineWidthEx = new DRAROVEL_ParamsField(this);
      FOutlineColorEx = new DRAROVEL_ParamsField(this);
    }

    private DRAROVEL_ParamsFeature target() { return (DRAROVEL_ParamsFeature)prepareParams(); }

    protected void setColor(Color _value) { var p = target(); if (p.FColor == _value) return; p.FColor = _value; p.Touch(); }
    protected void setBitmapSafe(DRAROVEL_Bitmap _value) { var p = target(); if (p.FBitmap == _value) return; p.FBitmap = _value; p.Touch(); }
    protected void setPattern(DRAROVEL_BrushStyle _value) { var p = target(); if (p.FPattern == _value) return; p.FPattern = _value; p.Touch(); }
    protected void setOutlineStyle(DRAROVEL_PenStyle _value) { var p = target(); if (p.FOutlineStyle == _value) return; p.FOutlineStyle = _value; p.Touch(); }
    protected void setOutlineWidth(int _value) { var p = target(); if (p.FOutlineWidth == _value) return; p.FOutlineWidth = _value; p.Touch(); }
    protected void setOutlineColor(Color _value) { var p = target(); if (p.FOutlineColor == _value) return; p.FOutlineColor = _value; p.Touch(); }
    protected void setOutlineBitmapSafe(DRAROVEL_Bitmap _value) { var p = target(); if (p.FOutlineBitmap == _value) return; p.FOutlineBitmap = _value; p.Touch(); }
    protected void setOutlinePattern(DRAROVEL_BrushStyle _value) { var p = target(); if (p.FOutlinePattern == _value) return; p.FOutlinePattern = _value; p.Touch(); }
    protected void setSmartSize(int _value) { var p = target(); if (p.FSmartSize == _value) return; p.FSmartSize = _value; p.Touch(); }
    protected void setSmartSizeField(string _value) { var p = target(); if (p.FSmartSizeField == _value) return; p.FSmartSizeField = _value; p.Touch(); }
    protected void setShowLegend(bool _value) { var p = target(); if (p.FShowLegend == _value) return; p.FShowLegend = _value; p.Touch(); }

    public Color Color { get { return GetParamColor(FColor, FColorEx); } set { setColor(value); } }
    public DRAROVEL_ParamsField ColorEx { get { return FColorEx; } }
    public DRAROVEL_Bitmap Bitmap { get { return FBitmap; } set { setBitmapSafe(value); } }
    public DRAROVEL_BrushStyle Pattern { get { return FPattern; } set { setPattern(value); } }
    public DRAROVEL_PenStyle OutlineStyle { get { return FOutlineStyle; } set { setOutlineStyle(value); } }
    public int OutlineWidth { get { return GetParamSize(FOutlineWidth, FOutlineWidthEx); } set { setOutlineWidth(value); } }
    public DRAROVEL_ParamsField OutlineWidthEx { get { return FOutlineWidthEx; } }
    public Color OutlineColor { get { return GetParamColor(FOutlineColor, FOutlineColorEx); } set { setOutlineColor(value); } }
    public DRAROVEL_ParamsField OutlineColorEx { get { return FOutlineColorEx; } }
    public DRAROVEL_Bitmap OutlineBitmap { get { return FOutlineBitmap; } set { setOutlineBitmapSafe(value); } }
    public DRAROVEL_BrushStyle OutlinePattern { get { return FOutlinePattern; } set { setOutlinePattern(value); } }
    public int SmartSize { get { return FSmartSize; } set { setSmartSize(value); } }
    public string SmartSizeField { get { return FSmartSizeField; } set { setSmartSizeField(value); } }
    public bool ShowLegend { get { return FShowLegend; } set { setShowLegend(value); } }

    /// <summary>The bitmap as it is stored (the INI keeps it by its file).</summary>
    public DRAROVEL_Bitmap RestoreBitmap() { return FBitmap; }
    public DRAROVEL_Bitmap RestoreOutlineBitmap() { return FOutlineBitmap; }

    internal override void assignInternal(TPersistent _source)
    {
      DRAROVEL_ParamsFeature src = _source as DRAROVEL_ParamsFeature;
      if (src == null) return;
      FColor = src.FColor; FColorEx.Assign(src.FColorEx);
      FBitmap = src.FBitmap; FPattern = src.FPattern;
      FOutlineStyle = src.FOutlineStyle; FOutlineWidth = src.FOutlineWidth; FOutlineWidthEx.Assign(src.FOutlineWidthEx);
      FOutlineColor = src.FOutlineColor; FOutlineColorEx.Assign(src.FOutlineColorEx);
      FOutlineBitmap = src.FOutlineBitmap; FOutlinePattern = src.FOutlinePattern;
      FSmartSize = src.FSmartSize; FSmartSizeField = src.FSmartSizeField; FShowLegend = src.FShowLegend;
    }

    public new class MetaClass : DRAROVEL_ParamsVector.MetaClass
    {
      public override Type ActualType { get { return typeof(DRAROVEL_ParamsFeature); } }
    }
  }

  public abstract partial class DRAROVEL_Shape
  {
    /// <summary>Whether the shape holds params of its own (else it is drawn with its layer's).</summary>
    public bool LocalParams { get { return FParams != null; } }

    /// <summary>The section a shape without params of its own answers with: its own values are the layer's,
    /// its line, area, marker, ... are read from the layer's; the first value set there gives the shape its
    /// own copy (the section's prepareParams, SetParamsInternal).</summary>
    internal DRAROVEL_ParamsSectionVector paramsProxy()
    {
      DRAROVEL_ParamsSectionVector p = new DRAROVEL_ParamsSectionVector();
      p.FShape = this;
      DRAROVEL_ParamsSectionVector l = FLayer == null ? null : FLayer.Params;
      if (l == null) return p;
      p.FVisible = l.FVisible; p.FScaleZ = l.FScaleZ; p.FFalseZ = l.FFalseZ;
      p.FScaleM = l.FScaleM; p.FFalseM = l.FFalseM; p.FFalseMEx.Assign(l.FFalseMEx);
      p.FGround = l.FGround; p.FBasement = l.FBasement;
      return p;
    }
  }
}
