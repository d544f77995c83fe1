// The layer base's drawing, life-cycle and extent virtuals that the format layers (the pixel layer
// first) override: Paint/Draw and their label, chart and editing variants, Alive/Dormant, setUp,
// attachViewer, the projected extent and the layer's INI options.
using System;

namespace LorlaRel.NDK
{
  public abstract partial class DRAROVEL_LayerAbstract
  {
    /// <summary>The extent in the viewer's system (see RecalcProjectedExtent).</summary>
    protected internal DRAROVEL_Extent FProjectedExtent = __Global.GisNoWorld();
    /// <summary>A stream the layer reads instead of Path.</summary>
    public System.IO.Stream Stream;
    protected internal bool FIsOpened;
    protected internal string FFileInfo = "";
    /// <summary>Whether Open has set the layer up.</summary>
    public bool IsOpened { get { return FIsOpened; } }
    /// <summary>The layer's own transformation (Transform).</summary>
    protected internal DRAROVEL_LayerTransform FTransform { get { return Transform; } }
    /// <summary>Drawn in place of the layer when set.</summary>
    protected internal DRAROVEL_PaintLayerEvent FOnPaintLayer;
    public event DRAROVEL_PaintLayerEvent PaintLayer { add { FOnPaintLayer += value; } remove { FOnPaintLayer -= value; } }
    // what the projected extent was last counted for (RecalcProjectedExtent skips the work when unchanged)
    protected internal int FProjectedExtentViewerEPSG = -1, FProjectedExtentEPSG = -1;
    protected internal double FProjectedExtentRotationAngle;
    protected internal DRAROVEL_Point FProjectedExtentRotationPoint;
    protected internal DRAROVEL_Extent FProjectedExtentBase = __Global.GisNoWorld();

    /// <summary>The layer's extent in the viewer's coordinate system.</summary>
    public virtual DRAROVEL_Extent ProjectedExtent
    {
      get { return FProjectedExtent; }
      set { FProjectedExtent = value; }
    }

    protected virtual void setExtent(DRAROVEL_Extent _value) { FExtent = _value; }

    /// <summary>Reads the layer's file: done once, by Open.</summary>
    protected internal virtual void setUp() { }

    /// <summary>Called when the layer is put into a viewer.</summary>
    protected internal virtual void attachViewer() { RecalcProjectedExtent(); }

    /// <summary>Reopens the file the layer reads (after Dormant); layers without a file do nothing.</summary>
    public virtual void Alive() { }

    /// <summary>Releases the file the layer reads, to keep few files open; Alive opens it again.</summary>
    public virtual void Dormant() { }

    /// <summary>Projects the extent into the viewer's system: the box around the projected corners
    /// (the extent itself without a viewer).</summary>
    public virtual void RecalcProjectedExtent()
    {
      if (__Global.GisIsNoWorld(FExtent) || Viewer == null) { FProjectedExtent = FExtent; return; }
      FProjectedExtent = __Global.GisCornersExtent(FExtent, Project);
    }

    /// <summary>Whether the layer holds changes not yet saved.</summary>
    public virtual bool MustSave() { return IsModified; }

    /// <summary>Stops what is being drawn and forgets what was drawn.</summary>
    public virtual void RevertAll() { }

    /// <summary>Paints the layer on its viewer (Draw).</summary>
    public virtual void Paint() { Draw(); }
    /// <summary>Draws the layer; true when it must be drawn again.</summary>
    public virtual bool Draw() { return false; }
    public virtual void DrawEditingPoints() { }
    public virtual void PaintLabel() { DrawLabel(); }
    public virtual bool DrawLabel() { return false; }
    public virtual void PaintChart() { DrawChart(); }
    public virtual bool DrawChart() { return false; }

    /// <summary>Reads the layer's options from a project or configuration INI (the base holds none).</summary>
    protected internal virtual void applyConfigOptions(DRAROVEL_Ini _ini) { }
    /// <summary>Writes the layer's options to a project or configuration INI (the base holds none).</summary>
    protected internal virtual void storeConfigOptions(DRAROVEL_Ini _ini) { }
  }

  public delegate void DRAROVEL_PaintLayerEvent(object _sender, DRAROVEL_PaintLayerEventArgs _e);

  /// <summary>Event arguments of a layer painted by its owner: the layer and the viewer's Graphics.</summary>
  public class DRAROVEL_PaintLayerEventArgs : EventArgs, IDisposable
  {
    public DRAROVEL_PaintLayerEventArgs(DRAROVEL_LayerAbstract _layer)
    {
      Layer = _layer;
      if (_layer.Viewer != null && _layer.Viewer.Canvas != null && _layer.Viewer.Canvas.AssignedGraphics) Graphics = _layer.Viewer.Canvas.Canvas;
    }
    public DRAROVEL_LayerAbstract Layer { get; private set; }
    public System.Drawing.Graphics Graphics { get; private set; }
    public void Dispose() { Graphics = null; }
  }
}
