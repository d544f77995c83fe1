/*
 * Decodes a viewport entity header object from a DWG bit stream, keeping its name, flag bits, xref
 * index and three handles. ReadObject reads the shared header and the reactor count, then the name
 * text, a flag bit, a bit-short xref index and two more flag bits. Next come the control,
 * extension dictionary and xref block handles in that order, followed by the shared tail. Unlike
 * the control objects, it reads no entry list. The nested MetaClass supplies the shared instance
 * and the factory.
 */
using System;
using System.Runtime.InteropServices;

using LorlaRel.RTL;

namespace LorlaRel.NDK
{
	[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
	internal class T_DWG_Object_ViewportEntityHeader : T_DWG_Object
	{
		#region MetaClass

		[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
		public new class MetaClass : T_DWG_Object.MetaClass
		{
			internal static readonly T_DWG_Object_ViewportEntityHeader.MetaClass fInstance;

			public MetaClass()
				: base()
			{
			}

			public static new T_DWG_Object_ViewportEntityHeader.MetaClass Instance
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
					return typeof(T_DWG_Object_ViewportEntityHeader);
				}
			}

			static MetaClass()
			{
				fInstance = new T_DWG_Object_ViewportEntityHeader.MetaClass();
			}

			public override Object @new(bool _isGraphic)
			{
				return new T_DWG_Object_ViewportEntityHeader(_isGraphic);
			}
		}

		#endregion
		#region Fields

		private String entryName;
		private byte flag64;
		private int xrefIndex;
		private byte xrefDependent;
		private byte flag1;
		private int controlHandle;
		private int xrefBlockHandle;

		#endregion

		#region Methods

		public override void ReadObject(ref T_DWG_Bits _data)
		{
			T_DWG_Object_ViewportEntityHeader self = this;

			#region LorlaRel.NDK.T_DWG_Object_ViewportEntityHeader.ReadObject

			T_DWG_Handler HANDLE_tool15;
			HANDLE_tool15 = new T_DWG_Handler();
			self.readObjectHeader(ref _data);
			self.numReactors = (int)self.bit_read_BL(ref _data);
			// The name is read right after the reactor count, so any change to the fields read
			// before it shifts where the text starts.
			self.entryName = self.bit_read_T(ref _data);
			self.flag64 = self.bit_read_B(ref _data);
			self.xrefIndex = (int)self.bit_read_BS(ref _data);
			self.xrefDependent = (byte)self.bit_read_B(ref _data);
			self.flag1 = (byte)self.bit_read_B(ref _data);
			// The three handles are read back to back with one reused handler, so each value is
			// stored before the next read replaces it.
			self.bit_read_H(ref _data, ref HANDLE_tool15);
			self.controlHandle = (int)HANDLE_tool15.value;
			self.bit_read_H(ref _data, ref HANDLE_tool15);
			self.xDicObjHandle = HANDLE_tool15.value;
			self.bit_read_H(ref _data, ref HANDLE_tool15);
			self.xrefBlockHandle = (int)HANDLE_tool15.value;
			self.readObjectTail(ref _data);
			#endregion
		}

		public override T_DWG_Object.MetaClass GetMetaClass()
		{
			return T_DWG_Object_ViewportEntityHeader.MetaClass.fInstance;
		}

		public T_DWG_Object_ViewportEntityHeader(bool _isGraphic)
			: base(_isGraphic)
		{
		}

		#endregion
	}
}
