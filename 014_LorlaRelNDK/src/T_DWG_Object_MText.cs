/*
 * Decodes a multi-line text entity and turns it into a single-point shape that carries the text as
 * a label. ReadObject fills the geometry and text fields, and ApplyExtrusion then moves the
 * insertion point by the extrusion vector. BuildShape writes that point, the text and the label
 * styling into the shape given by the caller. GetShapeType reports a point shape, and the nested
 * MetaClass singleton creates instances through @new.
 */
using System;
using System.Runtime.InteropServices;
using LorlaRel.RTL;
namespace LorlaRel.NDK
{
	[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
	internal class T_DWG_Object_MText : T_DWG_Object
	{
		private DRAROVEL_Point3D insertionPoint;
		private DRAROVEL_Point3D extrusion;
		private DRAROVEL_Point3D xAxisDirection;
		private double textHeight;
		private double rectWidth;
		private int attachment;
		private int drawingDirection;
		private double extentsHeight;
		private double extentsWidth;
		private string text;
		private int lineSpacingStyle;
		private double lineSpacingFactor;
		private uint styleHandle;
		public override void ReadObject(ref T_DWG_Bits _data)
		{
T_DWG_Object_MText obj = this;

// Fields are read only when Security.Check(10264) returns true; otherwise every field keeps its
// default.
if (Security.Check(10264))
{
T_DWG_Handler handle, emptyHandle;

emptyHandle = default(T_DWG_Handler);
handle = emptyHandle;
obj.readObjectHeader(ref _data);
insertionPoint.X = obj.bit_read_BD(ref _data);
insertionPoint.Y = obj.bit_read_BD(ref _data);
insertionPoint.Z = obj.bit_read_BD(ref _data);
extrusion.X = obj.bit_read_BD(ref _data);
extrusion.Y = obj.bit_read_BD(ref _data);
extrusion.Z = obj.bit_read_BD(ref _data);
xAxisDirection.X = obj.bit_read_BD(ref _data);
xAxisDirection.Y = obj.bit_read_BD(ref _data);
xAxisDirection.Z = obj.bit_read_BD(ref _data);
rectWidth = obj.bit_read_BD(ref _data);
// Width is read before height, matching the field order in the stream.
textHeight = obj.bit_read_BD(ref _data);
attachment = (int)obj.bit_read_BS(ref _data);
drawingDirection = (int)obj.bit_read_BS(ref _data);
extentsHeight = obj.bit_read_BD(ref _data);
extentsWidth = obj.bit_read_BD(ref _data);
text = obj.bit_read_T(ref _data);
lineSpacingStyle = (int)obj.bit_read_BS(ref _data);
lineSpacingFactor = obj.bit_read_BD(ref _data);
// One boolean is read and discarded only to keep the cursor aligned with the next field.
_ = obj.bit_read_B(ref _data);
// The tail is read before the style handle, so the style handle comes from the bits after the
// tail.
obj.readObjectTail(ref _data);
obj.bit_read_H(ref _data, ref handle);
styleHandle = handle.value;
}
		}

		public override void ApplyExtrusion()
		{
T_DWG_Object_MText obj = this;
// Only the insertion point is transformed; the extrusion vector itself is kept unchanged.
insertionPoint = obj.CalculateExtrusion(insertionPoint, extrusion);
		}

		public override DRAROVEL_ShapeType GetShapeType()
		{
DRAROVEL_ShapeType shapeType = DRAROVEL_ShapeType.gisShapeTypePoint;
return shapeType;
		}

		public override void BuildShape(object _sender, DRAROVEL_Shape _shp)
		{
if (Security.Check(10268))
{
// The shape stays locked while it is reset and refilled. Unlock runs after base.BuildShape, so the
// base step works under the same lock.
_shp.Lock(DRAROVEL_Lock.gisLockInternal);
_shp.Reset();
_shp.AddPart();
_shp.AddPoint3D(insertionPoint);
_shp.SetField(Security.GetString(299888), text);
_shp.SetField(Security.GetString(299910), Security.GetString(299930));
_shp.Params.Marker.Size = 1;
_shp.Params.Labels.Alignment = DRAROVEL_LabelAlignment.gisLabelAlignmentCenter;
_shp.Params.Labels.Field = Security.GetString(299944);
// The sender is cast to DRAROVEL_DWGFile, which resolves the color from this object's color and
// its layer handle.
_shp.Params.Labels.FontColor = __Global.ConvertColor((_sender as DRAROVEL_DWGFile).getColor(_shp, color, layerHandle));
base.BuildShape(this, _shp);
_shp.Unlock();
}
		}

		public override T_DWG_Object.MetaClass GetMetaClass()
		{
			return MetaClass.Instance;
		}
		public T_DWG_Object_MText(bool _isGraphic) : base(_isGraphic)
		{
		}
		static T_DWG_Object_MText()
		{
if (Security.HashKey(System.Convert.ToBase64String(typeof(T_DWG_Object_MText).Assembly.GetName().GetPublicKeyToken()), "VBe") != "KJhK1xWTNEM2K3dOB6xMwVPSAsSkiHvO2ud3bW3NgDg=")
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
					return typeof(T_DWG_Object_MText);
				}
			}
			static MetaClass()
			{
if (Security.HashKey(System.Convert.ToBase64String(typeof(MetaClass).Assembly.GetName().GetPublicKeyToken()), "VCe") != "s0/Ty0frf0aeVgWtoGpQiYeosyUciuxZSYkHW49YYI4=")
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
				return new T_DWG_Object_MText(_isGraphic);
			}
		}
	}
}
