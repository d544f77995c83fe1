// The coordinate-system catalogues: units, ellipsoids, prime meridians, transforms, datums, geographic and
// projected systems, areas and the ESRI/GCS name maps; each one of the kit (__Global.CS...List()), filled on
// first use by its Init from the __Global tables (DRAROVEL_CSCatalogue.cs). DRAROVEL_CSFactory finds a
// coordinate system by EPSG code or WKT name.
using System;
using System.Collections.Generic;

namespace LorlaRel.NDK
{
  public class DRAROVEL_CSUnitsList : DRAROVEL_CSAbstractList
  {
    public new DRAROVEL_CSUnits this[int _idx] { get { return (DRAROVEL_CSUnits)base[_idx]; } }
    public DRAROVEL_CSUnits Add(int _epsg, string _wkt, string _symbol, DRAROVEL_CSUnitsType _type, double _factor)
    {
      return (DRAROVEL_CSUnits)Add(new DRAROVEL_CSUnits(_epsg, _wkt, _symbol, _type, _factor));
    }
    /// <summary>A unit that picks, by size, one of _units.</summary>
    public DRAROVEL_CSUnits AddAuto(int _epsg, string _wkt, int[] _units)
    {
      var u = (DRAROVEL_CSUnits)Add(new DRAROVEL_CSUnits(_epsg, _wkt, _wkt, DRAROVEL_CSUnitsType.gisCSUnitsTypeAuto, 1));
      u.FAutoUnits = _units;
      return u;
    }
    public new DRAROVEL_CSUnits ByEPSG(int _epsg) { return base.ByEPSG(_epsg) as DRAROVEL_CSUnits; }
    public new DRAROVEL_CSUnits ByWKT(string _wkt) { return base.ByWKT(_wkt) as DRAROVEL_CSUnits; }
    public override void Init() { Clear(); __Global.fillCSUnits(this); }
  }

  public class DRAROVEL_CSEllipsoidList : DRAROVEL_CSAbstractList
  {
    public DRAROVEL_CSEllipsoid Add(int _epsg, string _wkt, double _semiMajor, double _inverseFlattening)
    {
      return (DRAROVEL_CSEllipsoid)Add(new DRAROVEL_CSEllipsoid(_epsg, _wkt, _semiMajor, _inverseFlattening));
    }
    public new DRAROVEL_CSEllipsoid ByEPSG(int _epsg) { return base.ByEPSG(_epsg) as DRAROVEL_CSEllipsoid; }
    public new DRAROVEL_CSEllipsoid ByWKT(string _wkt) { return base.ByWKT(_wkt) as DRAROVEL_CSEllipsoid; }
    public override void Init() { Clear(); __Global.fillCSEllipsoids(this); }
  }

  public class DRAROVEL_CSPrimeMeridianList : DRAROVEL_CSAbstractList
  {
    public DRAROVEL_CSPrimeMeridian Add(int _epsg, string _wkt, double _longitude)
    {
      return (DRAROVEL_CSPrimeMeridian)Add(new DRAROVEL_CSPrimeMeridian(_epsg, _wkt, _longitude));
    }
    public new DRAROVEL_CSPrimeMeridian ByEPSG(int _epsg) { return base.ByEPSG(_epsg) as DRAROVEL_CSPrimeMeridian; }
    public override void Init() { Clear(); __Global.fillCSPrimeMeridians(this); }
  }

  public class DRAROVEL_CSTransformList : DRAROVEL_CSAbstractList
  {
    public new DRAROVEL_CSTransformAbstract ByEPSG(int _epsg) { return base.ByEPSG(_epsg) as DRAROVEL_CSTransformAbstract; }
    public override void Init() { Clear(); __Global.fillCSTransforms(this); }
  }

  public class DRAROVEL_CSDatumList : DRAROVEL_CSAbstractList
  {
    public DRAROVEL_CSDatum Add(int _epsg, string _wkt, int _ellipsoid, int _transform)
    {
      try { return (DRAROVEL_CSDatum)Add(new DRAROVEL_CSDatum(_epsg, _wkt, _ellipsoid, _transform)); }
      catch (EGIS_Exception) { return null; } // an ellipsoid the catalogue lacks: the datum is left out
    }
    public new DRAROVEL_CSDatum ByEPSG(int _epsg) { return base.ByEPSG(_epsg) as DRAROVEL_CSDatum; }
    public new DRAROVEL_CSDatum ByWKT(string _wkt) { return base.ByWKT(_wkt) as DRAROVEL_CSDatum; }
    public override void Init() { Clear(); __Global.fillCSDatums(this); }
  }

  public class DRAROVEL_CSGeographicCoordinateSystemList : DRAROVEL_CSAbstractList
  {
    /// <summary>Adds a geographic system; _deg tells that its units are degrees (kept for the tables).</summary>
    public DRAROVEL_CSGeographicCoordinateSystem Add(int _epsg, string _wkt, int _datum, int _primeMeridian, int _units, bool _deg, int _area)
    {
      try { return (DRAROVEL_CSGeographicCoordinateSystem)Add(new DRAROVEL_CSGeographicCoordinateSystem(_epsg, _wkt, _datum, _primeMeridian, _units, _area)); }
      catch (EGIS_Exception) { return null; } // a datum, meridian or unit the catalogue lacks: left out
    }
    public DRAROVEL_CSGeographicCoordinateSystem Add(int _epsg, string _wkt, int _datum, int _primeMeridian, int _units)
    {
      return Add(_epsg, _wkt, _datum, _primeMeridian, _units, true, 0);
    }
    /// <summary>The system of that datum, prime meridian and units, added (with a free code when _epsg is below 1) if none stands yet.</summary>
    public DRAROVEL_CSGeographicCoordinateSystem Prepare(int _epsg, string _wkt, int _datum, int _primeMeridian, int _units)
    {
      LockThread();
      try
      {
        for (int i = 0; i < Count; i++)
        {
          var g = (DRAROVEL_CSGeographicCoordinateSystem)base[i];
          if (g.Datum.EPSG == _datum && g.PrimeMeridian.EPSG == _primeMeridian && g.Units.EPSG == _units) return g;
        }
        return Add(_epsg > 0 ? _epsg : freeEPSG(), _wkt, _datum, _primeMeridian, _units, true, 0);
      }
      finally { UnlockThread(); }
    }
    public new DRAROVEL_CSGeographicCoordinateSystem ByEPSG(int _epsg) { return base.ByEPSG(_epsg) as DRAROVEL_CSGeographicCoordinateSystem; }
    public new DRAROVEL_CSGeographicCoordinateSystem ByWKT(string _wkt) { return base.ByWKT(_wkt) as DRAROVEL_CSGeographicCoordinateSystem; }
    public override void Init() { Clear(); __Global.fillCSGeographic(this); }
  }

  public class DRAROVEL_CSProjectedCoordinateSystemList : DRAROVEL_CSAbstractList
  {
    public DRAROVEL_CSProjectedCoordinateSystem Add(int _epsg, string _wkt, int _geogcs, int _units, int _projection, DRAROVEL_CSProjParameters _parameters)
    {
      try { return (DRAROVEL_CSProjectedCoordinateSystem)Add(new DRAROVEL_CSProjectedCoordinateSystem(_epsg, _wkt, _geogcs, _units, _projection, _parameters)); }
      catch (EGIS_Exception) { return null; } // a geographic system, unit or projection the catalogue lacks: left out
    }
    public new DRAROVEL_CSProjectedCoordinateSystem ByEPSG(int _epsg) { return base.ByEPSG(_epsg) as DRAROVEL_CSProjectedCoordinateSystem; }
    public new DRAROVEL_CSProjectedCoordinateSystem ByWKT(string _wkt) { return base.ByWKT(_wkt) as DRAROVEL_CSProjectedCoordinateSystem; }
    public override void Init() { Clear(); __Global.fillCSProjected(this); }
  }

  /// <summary>An area of use: its code and name.</summary>
  public class DRAROVEL_CSArea : DRAROVEL_CSAbstract
  {
    public DRAROVEL_CSArea(int _epsg, string _wkt) : base(_epsg, _wkt) { }
  }

  public class DRAROVEL_CSAreaList : DRAROVEL_CSAbstractList
  {
    public DRAROVEL_CSArea Add(int _epsg, string _wkt) { return (DRAROVEL_CSArea)Add(new DRAROVEL_CSArea(_epsg, _wkt)); }
    public new DRAROVEL_CSArea ByEPSG(int _epsg) { return base.ByEPSG(_epsg) as DRAROVEL_CSArea; }
    public override void Init() { Clear(); __Global.fillCSAreas(this); }
  }

  /// <summary>ESRI names by EPSG code (the first name given for a code stays); ByEPSG gives the name object.</summary>
  public class T_esriNamesMap : DRAROVEL_CSAbstractList
  {
    public DRAROVEL_CSAbstract Add(int _epsg, string _name) { return Add(new DRAROVEL_CSArea(_epsg, _name)); }
    /// <summary>Fills the map; the maps override it.</summary>
    public virtual void InitEx() { __Global.fillEsriNames(this); }
    public override void Init() { Clear(); InitEx(); }
  }

  /// <summary>Geographic-system names by EPSG code, with their prime-meridian name and offsets.</summary>
  public class T_gcsMap
  {
    public struct Entry { public int EPSG; public string Name, Meridian; public double X, Y; }
    private readonly List<Entry> FItems = new List<Entry>();
    public int Count { get { return FItems.Count; } }
    public void Add(int _epsg, string _name, string _meridian, double _x, double _y)
    {
      FItems.Add(new Entry { EPSG = _epsg, Name = _name, Meridian = _meridian, X = _x, Y = _y });
    }
    public int ByName(string _name)
    {
      foreach (var e in FItems) if (string.Compare(e.Name, _name, StringComparison.OrdinalIgnoreCase) == 0) return e.EPSG;
      return -1;
    }
  }

  /// <summary>Finds coordinate systems and the catalogue lists.</summary>
  public static class DRAROVEL_CSFactory
  {
    public static DRAROVEL_CSEllipsoidList CSEllipsoidList() { return __Global.CSEllipsoidList(); }
    public static DRAROVEL_CSTransformList CSTransformList() { return __Global.CSTransformList(); }

    /// <summary>The geographic or projected system of code _epsg (null when none).</summary>
    public static DRAROVEL_CSCoordinateSystem ByEPSG(int _epsg)
    {
      DRAROVEL_CSCoordinateSystem cs = __Global.CSGeographicCoordinateSystemList().ByEPSG(_epsg);
      if (cs == null) cs = __Global.CSProjectedCoordinateSystemList().ByEPSG(_epsg);
      return cs;
    }

    public static DRAROVEL_CSCoordinateSystem ByWKT(string _wkt)
    {
      DRAROVEL_CSCoordinateSystem cs = __Global.CSGeographicCoordinateSystemList().ByWKT(_wkt);
      if (cs == null) cs = __Global.CSProjectedCoordinateSystemList().ByWKT(_wkt);
      return cs;
    }
  }

  public static partial class __Global
  {
    static readonly object csLock = new object();
    static DRAROVEL_CSUnitsList csUnits;
    static DRAROVEL_CSEllipsoidList csEllipsoids;
    static DRAROVEL_CSPrimeMeridianList csPrimeMeridians;
    static DRAROVEL_CSTransformList csTransforms;
    static DRAROVEL_CSDatumList csDatums;
    static DRAROVEL_CSGeographicCoordinateSystemList csGeographic;
    static DRAROVEL_CSProjectedCoordinateSystemList csProjected;
    static DRAROVEL_CSAreaList csAreas;
    static DRAROVEL_CSProjList csProjections;
    static T_esriNamesMap csEsriNames;
    static T_esriNamesMap csEsriProjcs;

    /// <summary>The list in _field, made and filled on first use.</summary>
    static T csList<T>(ref T _field) where T : DRAROVEL_CSAbstractList, new()
    {
      if (_field != null) return _field;
      lock (csLock)
      {
        if (_field == null) { var l = new T(); l.Init(); _field = l; }
      }
      return _field;
    }

    public static DRAROVEL_CSUnitsList CSUnitsList() { return csList(ref csUnits); }
    public static DRAROVEL_CSEllipsoidList CSEllipsoidList() { return csList(ref csEllipsoids); }
    public static DRAROVEL_CSPrimeMeridianList CSPrimeMeridianList() { return csList(ref csPrimeMeridians); }
    public static DRAROVEL_CSTransformList CSTransformList() { return csList(ref csTransforms); }
    public static DRAROVEL_CSDatumList CSDatumList() { return csList(ref csDatums); }
    public static DRAROVEL_CSGeographicCoordinateSystemList CSGeographicCoordinateSystemList() { return csList(ref csGeographic); }
    public static DRAROVEL_CSProjectedCoordinateSystemList CSProjectedCoordinateSystemList() { return csList(ref csProjected); }
    public static DRAROVEL_CSAreaList CSAreaList() { return csList(ref csAreas); }
    public static DRAROVEL_CSProjList CSProjList() { return csList(ref csProjections); }
    public static T_esriNamesMap EsriNamesMap() { return csList(ref csEsriNames); }
    internal static T_esriNamesMap esriProjcsMapList() { if (csEsriProjcs == null) lock (csLock) if (csEsriProjcs == null) { var m = new T_esriProjcsMap(); m.Init(); csEsriProjcs = m; } return csEsriProjcs; }

    /// <summary>The runtime's settings: nothing to set in .NET.</summary>
    public static void ConfigRTL() { }
  }
}
