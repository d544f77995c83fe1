/*
 * Decodes a view control object from a DWG bit stream, storing the owner handle, the extension
 * dictionary handle and one handle per entry. ReadObject runs between the shared header and tail
 * reads. It reads a reactor count and an entry count, then the owner, reactor, dictionary and
 * entry handles. The nested MetaClass exposes a single instance that reports this type and builds
 * objects of it.
 */
using System;
using System.Runtime.InteropServices;

using LorlaRel.RTL;

namespace LorlaRel.NDK
{
	[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
	internal class T_DWG_Object_ViewControl : T_DWG_Object
	{
		#region MetaClass

		[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
		public new class MetaClass : T_DWG_Object.MetaClass
		{
			internal static readonly T_DWG_Object_ViewControl.MetaClass fInstance;

			public MetaClass()
				: base()
			{
			}

			public static new T_DWG_Object_ViewControl.MetaClass Instance
			{
				get
				{
					return fInstance;
				}
			}

			/// <summary>
			/// Lets code holding only the metaclass learn the concrete type it builds.
			/// </summary>
			public override Type ActualType
			{
				get
				{
					return typeof(T_DWG_Object_ViewControl);
				}
			}

			static MetaClass()
			{
				fInstance = new T_DWG_Object_ViewControl.MetaClass();
			}

			public override Object @new(bool _isGraphic)
			{
				return new T_DWG_Object_ViewControl(_isGraphic);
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
			T_DWG_Object_ViewControl self = this;

			#region LorlaRel.NDK.T_DWG_Object_ViewControl.ReadObject

			T_DWG_Handler HANDLE_tool15;
			HANDLE_tool15 = new T_DWG_Handler();
			self.readObjectHeader(ref _data);
			self.numReactors = (int)self.bit_read_BL(ref _data);
			self.numEntries = (int)self.bit_read_BS(ref _data);
			// Sizing happens before the owner handle is read, so the array already holds
			// numEntries slots when the entry loop starts.
			LorlaRel.RTL.__Global.SetLength(ref self.entryHandles, self.numEntries);
			self.bit_read_H(ref _data, ref HANDLE_tool15);
			self.ownerHandle = (int)HANDLE_tool15.value;
			for (int r = 0; r < self.numReactors; r++)
				self.bit_read_H(ref _data, ref HANDLE_tool15);
			// The handle right after the reactor handles is the extension dictionary handle,
			// stored in the inherited field.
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
			return T_DWG_Object_ViewControl.MetaClass.fInstance;
		}

		public T_DWG_Object_ViewControl(bool _isGraphic)
			: base(_isGraphic)
		{
		}

		#endregion
	}
}
