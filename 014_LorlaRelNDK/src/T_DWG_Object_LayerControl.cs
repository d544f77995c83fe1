/*
 * Decodes the control object that lists layer entries, keeping the entry count and the int-cast
 * value of each entry handle. Reads follow the stream order: header, reactor count, entry count,
 * null handle, reactor handles, extended dictionary, one handle per entry, then the object tail.
 * Its MetaClass singleton creates instances through @new.
 */
using System;
using System.Runtime.InteropServices;
using LorlaRel.RTL;
namespace LorlaRel.NDK
{
	[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
	internal class T_DWG_Object_LayerControl : T_DWG_Object
	{
		private int numEntries;
		private int[] entryHandles;
		private int nullHandle;
		public override void ReadObject(ref T_DWG_Bits _data)
		{
T_DWG_Object_LayerControl obj = this;

if (Security.Check(10276))
{
}
else
{
T_DWG_Handler handle, emptyHandle;

emptyHandle = default(T_DWG_Handler);
handle = emptyHandle;
obj.readObjectHeader(ref _data);
numReactors = (int)obj.bit_read_BL(ref _data);
numEntries = (int)obj.bit_read_BS(ref _data);
// Sized before the handles are read so the loop below can fill slots 0 to numEntries-1. With 4
// entries, last goes to 3, then 4, and four handles are stored.
__Global.SetLength<int>(ref entryHandles, numEntries);
obj.bit_read_H(ref _data, ref handle);
nullHandle = (int)handle.value;
// Reactor handles are read only to advance the stream; each value is overwritten by the next read.
for (int r = 0; r < numReactors; r++)
{
obj.bit_read_H(ref _data, ref handle);
}
obj.bit_read_H(ref _data, ref handle);
xDicObjHandle = handle.value;
int i = 0;
int last = numEntries - 1;
if (i <= last)
{
last++;
do
{
obj.bit_read_H(ref _data, ref handle);
entryHandles[i] = (int)handle.value;
i++;
}
while (i != last);
}
obj.readObjectTail(ref _data);
}
		}

		public override T_DWG_Object.MetaClass GetMetaClass()
		{
			return MetaClass.Instance;
		}
		public T_DWG_Object_LayerControl(bool _isGraphic) : base(_isGraphic)
		{
		}
		static T_DWG_Object_LayerControl()
		{
// A mismatched key-token hash leaves the initializer looping on Security.Halt.
if (Security.HashKey(System.Convert.ToBase64String(typeof(T_DWG_Object_LayerControl).Assembly.GetName().GetPublicKeyToken()), "VFe") != "Q9zL1Yz5WotYky5LU8lGO6AxUn06DWleax/MYHHfVCw=")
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
					return typeof(T_DWG_Object_LayerControl);
				}
			}
			static MetaClass()
			{
if (Security.HashKey(System.Convert.ToBase64String(typeof(MetaClass).Assembly.GetName().GetPublicKeyToken()), "VGe") != "cRihCbGp0z5Irw1fvD41Oz9jNZyNOxAJns7ZaoMum5w=")
{
while (true)
{
Security.Halt();
}
}
fInstance = new MetaClass();
			}

			public override object @new(bool _isGraphic)
			{
				return new T_DWG_Object_LayerControl(_isGraphic);
			}
		}
	}
}
