/*
 * Decodes a viewport entity control object from a DWG bit stream into the owner handle, the
 * extension dictionary handle and an array of entry handles. ReadObject reads the shared header, a
 * reactor count as a bit long and an entry count as a bit short. It then reads the handles in
 * stream order and finishes with the shared tail. The nested MetaClass holds one shared instance
 * that names this type and creates new objects.
 */
using System;
using System.Runtime.InteropServices;

using LorlaRel.RTL;

namespace LorlaRel.NDK
{
	[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
	internal class T_DWG_Object_ViewportEntityControl : T_DWG_Object
	{
		#region MetaClass

		[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
		public new class MetaClass : T_DWG_Object.MetaClass
		{
			internal static readonly T_DWG_Object_ViewportEntityControl.MetaClass fInstance;

			public MetaClass()
				: base()
			{
			}

			public static new T_DWG_Object_ViewportEntityControl.MetaClass Instance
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
					return typeof(T_DWG_Object_ViewportEntityControl);
				}
			}

			/// <summary>
			/// Runs before any static member of the metaclass is used, so fInstance is set before
			/// Instance or GetMetaClass can return it.
			/// </summary>
			static MetaClass()
			{
				fInstance = new T_DWG_Object_ViewportEntityControl.MetaClass();
			}

			public override Object @new(bool _isGraphic)
			{
				return new T_DWG_Object_ViewportEntityControl(_isGraphic);
			}
		}

		#endregion
		#region Fields

		private int numEntries;
		private int[] entryHandles;
		private int ownerHandle;

		#endregion

		#region Methods

		public override void ReadObject(ref T_DWG_Bits _data)
		{
			T_DWG_Object_ViewportEntityControl self = this;

			#region LorlaRel.NDK.T_DWG_Object_ViewportEntityControl.ReadObject

			T_DWG_Handler HANDLE_tool15;
			HANDLE_tool15 = new T_DWG_Handler();
			self.readObjectHeader(ref _data);
			self.numReactors = (int)self.bit_read_BL(ref _data);
			self.numEntries = (int)self.bit_read_BS(ref _data);
			LorlaRel.RTL.__Global.SetLength(ref self.entryHandles, self.numEntries);
			self.bit_read_H(ref _data, ref HANDLE_tool15);
			self.ownerHandle = (int)HANDLE_tool15.value;
			// Each reactor handle is read into the shared handler and then overwritten, which
			// advances the stream without storing the reactors.
			for (int r = 0; r < self.numReactors; r++)
				self.bit_read_H(ref _data, ref HANDLE_tool15);
			self.bit_read_H(ref _data, ref HANDLE_tool15);
			self.xDicObjHandle = HANDLE_tool15.value;
			{
				int _tmp16 = 0;
				int _tmp17 = self.numEntries - 1;
				if (_tmp16 <= _tmp17)
				{
					_tmp17++;
					do
					{
						self.bit_read_H(ref _data, ref HANDLE_tool15);
						// Entry handles land in the array in the same order they appear in the
						// stream.
						self.entryHandles[_tmp16] = (int)HANDLE_tool15.value;
						_tmp16++;
					} while (_tmp16 != _tmp17);
				}
			}
			self.readObjectTail(ref _data);
			#endregion
		}

		public override T_DWG_Object.MetaClass GetMetaClass()
		{
			return T_DWG_Object_ViewportEntityControl.MetaClass.fInstance;
		}

		public T_DWG_Object_ViewportEntityControl(bool _isGraphic)
			: base(_isGraphic)
		{
		}

		#endregion
	}
}
