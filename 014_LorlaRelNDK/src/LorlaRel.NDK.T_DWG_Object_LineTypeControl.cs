/*
 * Decodes a line-type control object from a DWG bit stream into an owner handle, an extension
 * dictionary handle and a list of entry handles. ReadObject first runs the shared header read. It
 * then reads the reactor and entry counts and the handles, and ends with the shared tail read. The
 * nested MetaClass holds one shared instance that reports this type and builds new objects through
 * @new.
 */
using System;
using System.Runtime.InteropServices;

using LorlaRel.RTL;

namespace LorlaRel.NDK
{
	[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
	internal class T_DWG_Object_LineTypeControl : T_DWG_Object
	{
		#region MetaClass

		[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
		public new class MetaClass : T_DWG_Object.MetaClass
		{
			/// <summary>
			/// Built once in the static constructor; Instance and GetMetaClass both return it, so
			/// all objects of this type share one metaclass.
			/// </summary>
			internal static readonly T_DWG_Object_LineTypeControl.MetaClass fInstance;

			public MetaClass()
				: base()
			{
			}

			public static new T_DWG_Object_LineTypeControl.MetaClass Instance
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
					return typeof(T_DWG_Object_LineTypeControl);
				}
			}

			static MetaClass()
			{
				fInstance = new T_DWG_Object_LineTypeControl.MetaClass();
			}

			public override Object @new(bool _isGraphic)
			{
				return new T_DWG_Object_LineTypeControl(_isGraphic);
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
			T_DWG_Object_LineTypeControl self = this;

			#region LorlaRel.NDK.T_DWG_Object_LineTypeControl.ReadObject

			// One handler serves every handle read, and each read overwrites its value, so each
			// value is stored before the next read.
			T_DWG_Handler HANDLE_tool15;
			HANDLE_tool15 = new T_DWG_Handler();
			self.readObjectHeader(ref _data);
			self.numReactors = (int)self.bit_read_BL(ref _data);
			self.numEntries = (int)self.bit_read_BS(ref _data);
			LorlaRel.RTL.__Global.SetLength(ref self.entryHandles, self.numEntries);
			self.bit_read_H(ref _data, ref HANDLE_tool15);
			self.ownerHandle = (int)HANDLE_tool15.value;
			// Handles come in a fixed order, owner first, then reactors, extension dictionary, entries;
			// reordering these reads misaligns every field that follows.
			for (int r = 0; r < self.numReactors; r++)
				self.bit_read_H(ref _data, ref HANDLE_tool15);
			self.bit_read_H(ref _data, ref HANDLE_tool15);
			self.xDicObjHandle = HANDLE_tool15.value;
			{
				int _tmp16 = 0;
				// The bound is set one below the count and then raised back, so with 3 entries the
				// loop fills indexes 0, 1 and 2, and with 0 entries the check fails and nothing is
				// read.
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
			return T_DWG_Object_LineTypeControl.MetaClass.fInstance;
		}

		public T_DWG_Object_LineTypeControl(bool _isGraphic)
			: base(_isGraphic)
		{
		}

		#endregion
	}
}
