// What the OSM provider calls on its layers and shapes: the styler that gives the point, line and
// polygon layers their fields and look, the layer's config (through the INI), and the shape's import
// of shape bytes.
using System.Collections.Generic;
using System.IO;

namespace LorlaRel.NDK
{
  /// <summary>Gives the layers built from OSM data their fields (uid, name and TAGS, the tags without a
  /// field of their own, last) and their look.</summary>
  internal static class T_OsmStyler
  {
    private static void addFields(DRAROVEL_LayerVector _layer)
    {
      if (_layer.FindField("uid") < 0) _layer.AddField("uid", DRAROVEL_FieldType.gisFieldTypeNumber, 20, 0);
      if (_layer.FindField("name") < 0) _layer.AddField("name", DRAROVEL_FieldType.gisFieldTypeString, 254, 0);
      if (_layer.FindField("TAGS") < 0) _layer.AddField("TAGS", DRAROVEL_FieldType.gisFieldTypeString, 250, 0);
    }

    public static void SetPointLayer(DRAROVEL_LayerVector _layer)
    {
      addFields(_layer);
      _layer.Params.Marker.Size = 60;
      _layer.Params.Labels.Field = "name";
    }

    public static void SetLineLayer(DRAROVEL_LayerVector _layer)
    {
      addFields(_layer);
      _layer.Params.Line.Color = System.Drawing.Color.Gray;
      _layer.Params.Labels.Field = "name";
    }

    public static void SetPolygonLayer(DRAROVEL_LayerVector _layer)
    {
      addFields(_layer);
      _layer.Params.Area.Pattern = DRAROVEL_BrushStyle.gisBsSolid;
      _layer.Params.Area.OutlineColor = System.Drawing.Color.DimGray;
      _layer.Params.Labels.Field = "name";
    }
  }

  /// <summary>The layer's params as they are stored in its config: its params section.</summary>
  public class DRAROVEL_ParamsList
  {
    private readonly DRAROVEL_LayerVector layer;
    public DRAROVEL_ParamsList(DRAROVEL_LayerVector _layer) { layer = _layer; }

    public void SaveToIni(DRAROVEL_Ini _ini)
    {
      _ini.SetLayer(layer);
      layer.Params.SaveToIni(_ini);
    }
  }

  public partial class DRAROVEL_LayerVector
  {
    /// <summary>The layer's own config; null when the layer keeps its config beside its data.</summary>
    public DRAROVEL_Ini ConfigFile;

    public DRAROVEL_ParamsList ParamsList { get { return new DRAROVEL_ParamsList(this); } }

    /// <summary>Writes the params to the config beside the layer's data (its path + ".ini").</summary>
    public void WriteConfig()
    {
      if (string.IsNullOrEmpty(Path)) return;
      using (var ini = new DRAROVEL_Ini(this, Path + ".ini"))
      {
        ParamsList.SaveToIni(ini);
        ini.Save();
      }
    }
  }

  public abstract partial class DRAROVEL_Shape
  {
    /// <summary>Adds the parts of shape bytes (as ExportToVAR gives them) to the shape; an empty last
    /// part takes the first of them.</summary>
    public void ImportFromVAR(ref object _data)
    {
      DRAROVEL_Shape src = __Global.GisCreateShapeFromShapeEx(new DRAROVEL_Bytes((byte[])_data, 0));
      if (src == null) return;
      for (int i = 0; i < src.GetNumParts(); i++)
      {
        if (i > 0 || GetNumParts() == 0 || GetPartSize(GetNumParts() - 1) > 0) AddPart();
        for (int j = 0; j < src.GetPartSize(i); j++) AddPoint3D(src.GetPoint3D(i, j));
      }
    }
  }
}
