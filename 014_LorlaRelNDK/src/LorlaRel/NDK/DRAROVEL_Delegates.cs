// The event and callback types of the kit that the files declare fields and parameters of.
using System;
using System.Runtime.InteropServices;

namespace LorlaRel.NDK
{
  /// <summary>Raised when a stream reads or writes a buffer.</summary>
  public delegate void DRAROVEL_ReadWriteEvent(object _sender, DRAROVEL_ReadWriteEventArgs _e);

  /// <summary>Text received on a serial port.</summary>
  public delegate void T_comPortRXCharEvent(object _sender, string _text);

  /// <summary>Sets one localised text field from its value.</summary>
  public delegate void DRAROVEL_GetLocalizedString(ref string _field, string _value);

  /// <summary>GDAL's progress callback (GDALProgressFunc): nonzero to go on.</summary>
  [UnmanagedFunctionPointer(CallingConvention.StdCall)]
  public delegate int T_GDALProgressFunc(double _complete, IntPtr _message, IntPtr _progressArg);
}
