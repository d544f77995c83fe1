/*
 * Decodes a UCS control object from a DWG bit stream into its owner handle, extension dictionary
 * handle and an array of entry handles. ReadObject reads the shared header, the reactor count and
 * the entry count, then the handles in a fixed order, and closes with the shared tail. The nested
 * MetaClass keeps one instance, made by its static constructor, that names this type and
 * constructs new objects.
 */
using System;
using System.Runtime.InteropServices;

using LorlaRel.RTL;

namespace LorlaRel.NDK
{
	[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
	internal class T_DWG_Object_UCSControl : T_DWG_Object
	{
		#region MetaClass

		[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
		public new class MetaClass : T_DWG_Object.MetaClass
		{
			internal static readonly T_DWG_Object_UCSControl.MetaClass fInstance;

			public MetaClass()
				: base()
			{
			}

			public static new T_DWG_Object_UCSControl.MetaClass Instance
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
					return typeof(T_DWG_Object_UCSControl);
				}
			}

			static MetaClass()
			{
				fInstance = new T_DWG_Object_UCSControl.MetaClass();
			}

			public override Object @new(bool _isGraphic)
			{
				return new T_DWG_Object_UCSControl(_isGraphic);
			}
		}

		#endregion
		#region Fields

		/// <summary>
		/// Read as a bit short, this count sets both the length of entryHandles and the number of
		/// handles the entry loop reads.
		/// </summary>
		private int numEntries;
		private int[] entryHandles;
		private int ownerHandle;

		#endregion

		#region Methods

		public override void ReadObject(ref T_DWG_Bits _data)
		{
			T_DWG_Object_UCSControl self = this;

			#region LorlaRel.NDK.T_DWG_Object_UCSControl.ReadObject

			T_DWG_Handler HANDLE_tool15;
			HANDLE_tool15 = new T_DWG_Handler();
			self.readObjectHeader(ref _data);
			self.numReactors = (int)self.bit_read_BL(ref _data);
			self.numEntries = (int)self.bit_read_BS(ref _data);
			LorlaRel.RTL.__Global.SetLength(ref self.entryHandles, self.numEntries);
			self.bit_read_H(ref _data, ref HANDLE_tool15);
			self.ownerHandle = (int)HANDLE_tool15.value;
			for (int r = 0; r < self.numReactors; r++)
				self.bit_read_H(ref _data, ref HANDLE_tool15);
			self.bit_read_H(ref _data, ref HANDLE_tool15);
			self.xDicObjHandle = HANDLE_tool15.value;
			{
				// Runs from 0 to numEntries-1: with numEntries 2 the bound becomes 1, is raised to
				// 2, and the loop stops after indexes 0 and 1.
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

		/// <summary>
		/// Returns the same shared instance exposed by MetaClass.Instance.
		/// </summary>
		public override T_DWG_Object.MetaClass GetMetaClass()
		{
			return T_DWG_Object_UCSControl.MetaClass.fInstance;
		}

		public T_DWG_Object_UCSControl(bool _isGraphic)
			: base(_isGraphic)
		{
		}

		#endregion
	}
}
