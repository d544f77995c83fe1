// The rest of the projected system: its full constructor (geographic system, units and projection by EPSG
// code, the projection parameters; _reversed: axes given north first) and its units' error messages.
namespace LorlaRel.NDK
{
  public partial class DRAROVEL_CSProjectedCoordinateSystem
  {
    private bool FReversedCoordinates;

    public DRAROVEL_CSProjectedCoordinateSystem(int _epsg, string _wkt, int _geogcs, int _units, int _projection,
      DRAROVEL_CSProjParameters _parameters, bool _reversed, int _area) : base(_epsg, _wkt)
    {
      FGeocs = __Global.CSGeographicCoordinateSystemList().ByEPSG(_geogcs);
      if (FGeocs == null) throw new EGIS_Exception(__Global._rsrc(ref __Global.GIS_RS_ERR_PRJ_GEOCS_NOEXIST), "", _geogcs);
      FUnits = __Global.CSUnitsList().ByEPSG(_units);
      if (FUnits == null) throw new EGIS_Exception(__Global._rsrc(ref __Global.GIS_RS_ERR_PRJ_UNITS_NOEXIST), "", _units);
      if (__Global.CSProjList().ByEPSG(_projection) == null)
        throw new EGIS_Exception(__Global._rsrc(ref __Global.GIS_RS_ERR_PRJ_PROJECTION_NOEXIST), "", _projection);
      FProjectionEPSG = _projection;
      FProjectionParams = new DRAROVEL_CSProjParametersInternal(_parameters);
      FProjectionParamsSet = __Global.CSProjList().ByEPSG(_projection).ParametersSet;
      FReversedCoordinates = _reversed;
      FAreaEPSG = _area;
    }

    /// <summary>Whether the system's axes are given north first.</summary>
    public bool ReversedCoordinates { get { return FReversedCoordinates; } }
  }
}
