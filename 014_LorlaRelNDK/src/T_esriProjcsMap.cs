/*
 * Specializes T_esriNamesMap by overriding InitEx to hand this instance to
 * __Global.Init_EsriProjectedCoordinateSystemList; it declares no fields and its constructor takes
 * no arguments.
 */
using System.Xml.Serialization;
using System.Xml.Schema;
using System.Security.Cryptography;
using System.Runtime.InteropServices;
using Microsoft.Win32;

using System.Data.Common;



namespace LorlaRel.NDK
{
    #pragma warning disable 1591
	[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
	internal class T_esriProjcsMap : T_esriNamesMap
	{
		public override void InitEx()
		{
			__Global.Init_EsriProjectedCoordinateSystemList( this );
		}
		public T_esriProjcsMap() {}
	}
	#pragma warning restore 1591
}
