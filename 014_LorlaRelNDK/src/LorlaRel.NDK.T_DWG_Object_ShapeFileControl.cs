/*
 * Decodes a shape-file control object from a DWG bit stream, keeping its owner handle, extension
 * dictionary handle and one handle per entry. Between the shared header and tail reads, ReadObject
 * takes a reactor count and an entry count and sizes the entry array. It then reads the owner,
 * reactor, dictionary and entry handles in that order. A nested MetaClass supplies a single shared
 * instance and creates objects of this type.
 */
using System;
using System.Runtime.InteropServices;

using LorlaRel.RTL;

namespace LorlaRel.NDK
{
	[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
	internal class T_DWG_Object_ShapeFileControl : T_DWG_Object
	{
		#region MetaClass

		[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
		public new class MetaClass : T_DWG_Object.MetaClass
		{
			internal static readonly T_DWG_Object_ShapeFileControl.MetaClass fInstance;

			public MetaClass()
				: base()
			{
			}

			public static new T_DWG_Object_ShapeFileControl.MetaClass Instance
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
					return typeof(T_DWG_Object_ShapeFileControl);
				}
			}

			static MetaClass()
			{
				fInstance = new T_DWG_Object_ShapeFileControl.MetaClass();
			}

			/// <summary>
			/// Creates a new object for the metaclass, forwarding the graphic flag to the base
			/// constructor.
			/// </summary>
			public override Object @new(bool _isGraphic)
			{
				return new T_DWG_Object_ShapeFileControl(_isGraphic);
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
			T_DWG_Object_ShapeFileControl self = this;

			#region LorlaRel.NDK.T_DWG_Object_ShapeFileControl.ReadObject

			T_DWG_Handler HANDLE_tool15;
			HANDLE_tool15 = new T_DWG_Handler();
			self.readObjectHeader(ref _data);
			self.numReactors = (int)self.bit_read_BL(ref _data);
			self.numEntries = (int)self.bit_read_BS(ref _data);
			LorlaRel.RTL.__Global.SetLength(ref self.entryHandles, self.numEntries);
			self.bit_read_H(ref _data, ref HANDLE_tool15);
			self.ownerHandle = (int)HANDLE_tool15.value;
			// Reactor handles are read only to move past them in the stream; their values are not
			// kept.
			for (int r = 0; r < self.numReactors; r++)
				self.bit_read_H(ref _data, ref HANDLE_tool15);
			self.bit_read_H(ref _data, ref HANDLE_tool15);
			self.xDicObjHandle = HANDLE_tool15.value;
			{
				int _tmp16 = 0;
				int _tmp17 = self.numEntries - 1;
				// Skips the loop when numEntries is 0 or less, so the do-while body never runs on
				// an empty list.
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
			return T_DWG_Object_ShapeFileControl.MetaClass.fInstance;
		}

		public T_DWG_Object_ShapeFileControl(bool _isGraphic)
			: base(_isGraphic)
		{
		}

		#endregion
	}
}
