/*
 * Resolves exported functions from the module held in DLLHandle: ek passes a name through ej and
 * hands the result to kernel32's GetProcAddress. On processes that are not 32-bit, ej first drops
 * a leading underscore and any character outside a fixed set.
 */
using System;

namespace LorlaRel.NDK
{

    #region __Global
    public static partial class __Global
    {
      /// <summary>
      /// Must hold a loaded module before ek runs; GetProcAddress returns IntPtr.Zero for a name
      /// the module does not export.
      /// </summary>
      internal static IntPtr DLLHandle = IntPtr.Zero;

      [System.Runtime.InteropServices.DllImport("kernel32.dll", EntryPoint = "GetProcAddress", SetLastError = true)]
      [System.Security.SuppressUnmanagedCodeSecurity]
      internal static extern IntPtr GetProcAddress(IntPtr hModule, string lpProcName);

      // index of the last char of a string
      static int ei (
                     string _val
                    )
      {
        if( _val != null )
          return _val.Length - 1 ;
        else
          return -1 ;
      }
      // cut unsupported chars from a name
      static string ej (
                         string _name
                       )
      {
        int i ;
        string dest ;
        int l             ;

        // On 32-bit processes the name is used exactly as given.
        if( DRAROVEL_EnvironmentInfo.Is32 )
          return _name ;

        dest = "" ;
        i = StringFirst() ;
        l = ei ( _name ) ;
        if ( i > l )
          return dest ;

        // l becomes one past the last index so the loop stops after the final char; continue in a
        // do-while still reaches ++i.
        l ++;
        do {
          // Only an underscore at the first index is always removed; in "_a_b" the second '_'
          // stays only if the set allows it.
          if (i == StringFirst() && _name[i] == '_')
            continue;
          if ( !CharInSet( _name[i], new SetTypes.Set<char>( new byte[] { 0, 0, 0, 0, 0, 0, 0, 0, 254, 255, 255, 135, 254, 255, 255, 7 } ) ) )
            continue;

          dest += new string(_name[i], 1);
        } while( ++i != l ) ;
        return dest ;
      }

      // get function address
      static void ek( ref IntPtr _var,
                      string _name
                    )
      {
        _var = GetProcAddress( DLLHandle, ej( _name ) );
      }
    }
    #endregion
  }
