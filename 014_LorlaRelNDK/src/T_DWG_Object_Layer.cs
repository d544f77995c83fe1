/*
 * Decodes a layer table record from a DWG bit stream into plain fields, and supplies a per-type
 * MetaClass singleton whose @new builds instances, so a reader can create objects by type.
 * ReadObject must consume fields in stream order, since each bit_read call advances the shared
 * T_DWG_Bits cursor. Handles are kept as their values cast to int.
 */
using System;
using System.Runtime.InteropServices;
using LorlaRel.RTL;
namespace LorlaRel.NDK
{
	[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
	internal class T_DWG_Object_Layer : T_DWG_Object
	{
		internal string name;
		internal bool flag64;
		internal int xRefPlus;
		internal bool xdep;
		internal int flags;
		internal int color;
		internal int controlHandle;
		internal int nullHandle;
		internal int plotStyleHandle;
		internal int lineTypeHandle;
		public override void ReadObject(ref T_DWG_Bits _data)
		{
T_DWG_Object_Layer obj = this;

if (Security.Check(10272))
{
}
else
{
T_DWG_Handler handle, emptyHandle;

emptyHandle = default(T_DWG_Handler);
handle = emptyHandle;
obj.readObjectHeader(ref _data);
numReactors = (int)obj.bit_read_BL(ref _data);
name = obj.bit_read_T(ref _data);
flag64 = obj.bit_read_B(ref _data) == 1;
// Stored value minus one: a stored 1 becomes 0.
xRefPlus = (int)obj.bit_read_BS(ref _data) - 1;
xdep = obj.bit_read_B(ref _data) == 1;
flags = (int)obj.bit_read_BS(ref _data);
color = (int)obj.bit_read_BS(ref _data);
obj.bit_read_H(ref _data, ref handle);
controlHandle = (int)handle.value;
// Reads and drops numReactors reactor handles. With numReactors 3, last becomes 2, then 3, and the
// loop reads three; a count of zero or less reads none.
int i = 0;
int last = numReactors - 1;
if (i <= last)
{
last++;
do
{
obj.bit_read_H(ref _data, ref handle);
i++;
}
while (i != last);
}
obj.bit_read_H(ref _data, ref handle);
xDicObjHandle = handle.value;
obj.bit_read_H(ref _data, ref handle);
nullHandle = (int)handle.value;
obj.bit_read_H(ref _data, ref handle);
plotStyleHandle = (int)handle.value;
obj.bit_read_H(ref _data, ref handle);
lineTypeHandle = (int)handle.value;
}
		}

		public override T_DWG_Object.MetaClass GetMetaClass()
		{
			return MetaClass.Instance;
		}
		public T_DWG_Object_Layer(bool _isGraphic) : base(_isGraphic)
		{
		}
		static T_DWG_Object_Layer()
		{
// If the hash of the assembly public key token differs from the fixed string, the type initializer
// never returns and keeps calling Security.Halt.
if (Security.HashKey(System.Convert.ToBase64String(typeof(T_DWG_Object_Layer).Assembly.GetName().GetPublicKeyToken()), "VDe") != "yNzPgaM++I1nHgnTRPLNTD/Un4oXaMcmk15SpazIuSA=")
{
while (true)
{
Security.Halt();
}
}
		}
		[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
		public new class MetaClass : T_DWG_Object.MetaClass
		{
			internal static readonly MetaClass fInstance;
			public MetaClass()
			{
			}
			public new static MetaClass Instance
			{
				get
				{
					return fInstance;
				}
			}
			public override Type ActualType
			{
				get
				{
					return typeof(T_DWG_Object_Layer);
				}
			}
			static MetaClass()
			{
if (Security.HashKey(System.Convert.ToBase64String(typeof(MetaClass).Assembly.GetName().GetPublicKeyToken()), "VEe") != "RXAr0rGivSc03G/bCJgvl6d/MmdOI/wyyLGunAHRMkA=")
{
while (true)
{
Security.Halt();
}
}
// Instance returns this object, which is set only after the check above passes.
fInstance = new MetaClass();
			}

			public override object @new(bool _isGraphic)
			{
				return new T_DWG_Object_Layer(_isGraphic);
			}
		}
	}
}
