// The constructors the params files lack: each makes its field bindings (…Ex), lists and font, and
// sets the values a new layer is drawn with (which SaveToIni takes as the defaults).
using System.Drawing;

namespace LorlaRel.NDK
{
  public partial class DRAROVEL_ParamsLine
  {
    /// <summary>
    /// A new line is drawn solid, one unit wide and black, and its width and rotation bindings take
    /// this instance as their owner.
    /// </summary>
    public DRAROVEL_ParamsLine()
    {
      FStyle = DRAROVEL_PenStyle.gisPsSolid;
      FWidth = 1;
      FWidthEx = new DRAROVEL_ParamsField(this);
      FSymbolRotateEx = new DRAROVEL_ParamsField(this);
      // Unlike the other Ex members, the outline style is a string, and it starts empty rather
      // than null.
      FOutlineStyleEx = "";
      FColor = Color.Black;
      FOutlineWidth = 0;
    }
  }

  public partial class DRAROVEL_ParamsArea
  {
    public DRAROVEL_ParamsArea()
    {
      // A new area starts white; style and width are not set here, so they keep whatever their
      // field declarations give.
      FSymbolRotateEx = new DRAROVEL_ParamsField(this);
      FOutlineStyleEx = "";
      FColor = Color.White;
    }
  }

  public partial class DRAROVEL_ParamsMarker
  {
    public DRAROVEL_ParamsMarker()
    {
      // A new marker is a black box of size 150, and its size and rotation bindings are owned by
      // this instance.
      FStyle = DRAROVEL_MarkerStyle.gisMarkerStyleBox;
      FSize = 150;
      FSizeEx = new DRAROVEL_ParamsField(this);
      FSymbolRotateEx = new DRAROVEL_ParamsField(this);
      FColor = Color.Black;
    }
  }

  public partial class DRAROVEL_ParamsLabel
  {
    public DRAROVEL_ParamsLabel()
    {
      FVisible = true;
      FAllocator = true;
      FField = "";
      FValue = "";
      FAlignment = DRAROVEL_LabelAlignment.gisLabelAlignmentSingle;
      FPosition = DRAROVEL_LabelPositions.gisLabelPositionUpRight;
      FPositionEx = new DRAROVEL_ParamsField(this);
      // Each label gets its own Arial 8 Font, a disposable GDI+ object held by this instance.
      FFont = new Font("Arial", 8);
      FFontColor = Color.Black;
      FFontColorEx = new DRAROVEL_ParamsField(this);
      FRotateEx = new DRAROVEL_ParamsField(this);
      FColor = Color.White;
    }
  }

  public partial class DRAROVEL_ParamsRender
  {
    public DRAROVEL_ParamsRender() { FChart = ""; }
  }

  public partial class DRAROVEL_ParamsPixel
  {
    public DRAROVEL_ParamsPixel()
    {
      // All seven zone lists start empty rather than null.
      FTransparentZones = new DRAROVEL_StringList();
      FGrayMapZones = new DRAROVEL_StringList();
      FRedMapZones = new DRAROVEL_StringList();
      FGreenMapZones = new DRAROVEL_StringList();
      FBlueMapZones = new DRAROVEL_StringList();
      FFullRGBMapZones = new DRAROVEL_StringList();
      FAltitudeMapZones = new DRAROVEL_StringList();
      // The grid no-value starts at -9999, and the histogram path starts empty.
      FGridNoValue = -9999;
      FHistogramPath = "";
    }
  }
}
