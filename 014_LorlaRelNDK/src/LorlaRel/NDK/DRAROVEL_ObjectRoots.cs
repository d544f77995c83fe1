// The kit's object roots: Delphi-style objects freed once through Free/FreeObject (doDestroy), with the MetaClass pattern.
using System;

namespace LorlaRel.NDK
{
  /// <summary>Root of the kit's objects; doDestroy runs once, on Free or FreeObject.</summary>
  public class DRAROVEL_BaseObject
  {
    private bool destroyed;

    /// <summary>Releases what the object holds; overridden by the descendants.</summary>
    protected virtual void doDestroy() { }

    /// <summary>Runs doDestroy once.</summary>
    public void Free()
    {
      if (destroyed) return;
      destroyed = true;
      doDestroy();
    }

    /// <summary>The per-type descriptor: reports the concrete type and creates instances.</summary>
    public class MetaClass
    {
      internal static readonly MetaClass fInstance = new MetaClass();
      public static MetaClass Instance { get { return fInstance; } }
      public virtual Type ActualType { get { return typeof(DRAROVEL_BaseObject); } }
      public virtual object @new() { return Activator.CreateInstance(ActualType, true); }
    }
  }

  /// <summary>A disposable root: Dispose frees the object.</summary>
  public class DRAROVEL_BaseObjectDisposable : DRAROVEL_BaseObject, IDisposable
  {
    public void Dispose() { Free(); GC.SuppressFinalize(this); }
  }

  public class DRAROVEL_Object : DRAROVEL_BaseObject { }

  public class DRAROVEL_ObjectDisposable : DRAROVEL_BaseObjectDisposable { }
}

namespace LorlaRel.NDK
{
  public partial class EGIS_Exception
  {
    /// <summary>An error with its message, the thing it refers to (file, field, ...) and its code.</summary>
    public EGIS_Exception(string _message, string _ref, int _code)
      : base(string.IsNullOrEmpty(_ref) ? _message : _message + " " + _ref)
    {
      RefString = _ref; RefCode = _code;
    }
  }
}
