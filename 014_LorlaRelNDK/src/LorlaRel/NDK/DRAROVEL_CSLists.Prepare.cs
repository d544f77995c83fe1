// Prepare on the coordinate-system catalogues (the one of the geographic list stands in DRAROVEL_CSLists.cs):
// the object of that name, or one added under a free user code when _epsg is below 1; DefaultParams gives a
// projection's own parameters. The GeoTIFF reader of the TIFF layer builds user-defined systems with them.
namespace LorlaRel.NDK
{
  public static class DRAROVEL_CSListsPrepare
  {
    static int code(DRAROVEL_CSAbstractList _list, int _epsg)
    {
      return _epsg > 0 ? _epsg : _list.freeEPSG();
    }

    public static DRAROVEL_CSUnits Prepare(this DRAROVEL_CSUnitsList _list, int _epsg, string _wkt, string _symbol, DRAROVEL_CSUnitsType _type, double _factor)
    {
      var u = _list.ByWKT(_wkt);
      if (u != null && u.UnitsType == _type && u.Factor == _factor) return u;
      return _list.Add(code(_list, _epsg), _wkt, _symbol, _type, _factor);
    }

    public static DRAROVEL_CSEllipsoid Prepare(this DRAROVEL_CSEllipsoidList _list, int _epsg, string _wkt, double _semiMajor, double _inverseFlattening)
    {
      var e = _list.ByWKT(_wkt);
      if (e != null) return e;
      return _list.Add(code(_list, _epsg), _wkt, _semiMajor, _inverseFlattening);
    }

    public static DRAROVEL_CSPrimeMeridian Prepare(this DRAROVEL_CSPrimeMeridianList _list, int _epsg, string _wkt, double _longitude)
    {
      var p = _list.ByWKT(_wkt) as DRAROVEL_CSPrimeMeridian;
      if (p != null) return p;
      return _list.Add(code(_list, _epsg), _wkt, _longitude);
    }

    public static DRAROVEL_CSDatum Prepare(this DRAROVEL_CSDatumList _list, int _epsg, string _wkt, int _ellipsoid, int _transform)
    {
      var d = _list.ByWKT(_wkt);
      if (d != null) return d;
      return _list.Add(code(_list, _epsg), _wkt, _ellipsoid, _transform);
    }

    public static DRAROVEL_CSProjectedCoordinateSystem Prepare(this DRAROVEL_CSProjectedCoordinateSystemList _list, int _epsg, string _wkt, int _geogcs, int _units, int _projection, DRAROVEL_CSProjParameters _parameters)
    {
      var p = _list.ByWKT(_wkt);
      if (p != null) return p;
      return _list.Add(code(_list, _epsg), _wkt, _geogcs, _units, _projection, _parameters);
    }

    /// <summary>The parameters the projection of that code starts with (all zero, scales 1, when none is registered).</summary>
    public static DRAROVEL_CSProjParameters DefaultParams(this DRAROVEL_CSProjectedCoordinateSystemList _list, int _projection)
    {
      var prj = __Global.CSProjList().ByEPSG(_projection) as DRAROVEL_CSProjAbstract;
      return prj != null ? prj.Parameters : DRAROVEL_CSProjParameters.Empty();
    }
  }
}
