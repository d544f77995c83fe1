/*
 * Decodes a single-line text entity, transforms its insertion point by extrusion or by block
 * placement, and renders it as one point shape labeled with the text. ReadObject uses the data
 * flag byte to skip fields the stream leaves out. ApplyExtrusion and ApplyBlock move the insertion
 * point afterwards, and BuildShape writes the point, label and colors into the caller's shape.
 * Clone copies the header and a subset of fields, and MetaClass creates instances through @new.
 */
using System;
using System.Runtime.InteropServices;
using LorlaRel.RTL;
namespace LorlaRel.NDK
{
	[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
	internal class T_DWG_Object_Text : T_DWG_Object
	{
		/// <summary>
		/// Each set bit from 1 to 128 marks one optional field as absent from the stream.
		/// </summary>
		private byte dataFlags;
		private double elevation;
		private DRAROVEL_Point3D insertionPoint;
		private DRAROVEL_Point alignmentPoint;
		private double rotationAngle;
		private double obliqueAngle;
		private double height;
		private double widthFactor;
		private string text;
		private uint generation;
		private uint horizontalAlignment;
		private uint verticalAlignment;
		private double thickness;
		private DRAROVEL_Point3D extrusion;
		public override void ReadObject(ref T_DWG_Bits _data)
		{
T_DWG_Object_Text obj = this;

if (Security.Check(10256))
{
obj.readObjectHeader(ref _data);
dataFlags = obj.bit_read_RC(ref _data);
// A set flag bit skips the read and leaves the field at its current value. With dataFlags 3,
// neither the elevation nor the alignment point is read.
if ((dataFlags & 1) == 0)
{
elevation = obj.bit_read_RD(ref _data);
}
insertionPoint.X = obj.bit_read_RD(ref _data);
insertionPoint.Y = obj.bit_read_RD(ref _data);
if ((dataFlags & 2) == 0)
{
// The insertion coordinates already read are passed as the default values for the alignment
// coordinates.
alignmentPoint.X = obj.bit_read_DD(ref _data, insertionPoint.X);
alignmentPoint.Y = obj.bit_read_DD(ref _data, insertionPoint.Y);
}
obj.bit_read_BE(ref _data, ref extrusion.X, ref extrusion.Y, ref extrusion.Z);
thickness = obj.bit_read_BT(ref _data);
if ((dataFlags & 4) == 0)
{
obliqueAngle = obj.bit_read_RD(ref _data);
}
if ((dataFlags & 8) == 0)
{
rotationAngle = obj.bit_read_RD(ref _data);
}
height = obj.bit_read_RD(ref _data);
if ((dataFlags & 16) == 0)
{
widthFactor = obj.bit_read_RD(ref _data);
}
text = obj.bit_read_T(ref _data);
if ((dataFlags & 32) == 0)
{
generation = obj.bit_read_BS(ref _data);
}
if ((dataFlags & 64) == 0)
{
horizontalAlignment = obj.bit_read_BS(ref _data);
}
if ((dataFlags & 128) == 0)
{
verticalAlignment = obj.bit_read_BS(ref _data);
}
obj.readObjectTail(ref _data);
}
		}

		public override void ApplyExtrusion()
		{
T_DWG_Object_Text obj = this;
// Elevation is placed in Z before the transform and taken back from Z after it, so the elevation
// follows the extruded point.
insertionPoint.Z = elevation;
insertionPoint = obj.CalculateExtrusion(insertionPoint, extrusion);
elevation = insertionPoint.Z;
		}

		public override DRAROVEL_ShapeType GetShapeType()
		{
DRAROVEL_ShapeType shapeType = DRAROVEL_ShapeType.gisShapeTypePoint;
return shapeType;
		}

		public override void BuildShape(object _sender, DRAROVEL_Shape _shp)
		{
// Drawing happens only when Security.Check(10260) returns false.
if (Security.Check(10260))
{
}
else
{
_shp.Lock(DRAROVEL_Lock.gisLockInternal);
_shp.Reset();
_shp.AddPart();
_shp.AddPoint3D(insertionPoint);
_shp.SetField(Security.GetString(299812), text);
_shp.SetField(Security.GetString(299834), Security.GetString(299854));
_shp.Params.Marker.Size = 1;
_shp.Params.Labels.Alignment = DRAROVEL_LabelAlignment.gisLabelAlignmentCenter;
_shp.Params.Labels.Field = Security.GetString(299866);
// The label rotation has the opposite sign of the stored angle: 30 becomes -30.
_shp.Params.Labels.Rotate = -rotationAngle;
// Label color and font color both come from the same getColor lookup on the sender.
_shp.Params.Labels.Color = __Global.ConvertColor((_sender as DRAROVEL_DWGFile).getColor(_shp, color, layerHandle));
_shp.Params.Labels.FontColor = __Global.ConvertColor((_sender as DRAROVEL_DWGFile).getColor(_shp, color, layerHandle));
base.BuildShape(this, _shp);
_shp.Unlock();
}
		}

		public override void ApplyBlock(DRAROVEL_Point3D _bPoint, DRAROVEL_Point3D _iPoint, DRAROVEL_Point3D _scale, double _rotation)
		{
T_DWG_Object_Text obj = this;
// Only the insertion point is moved, using the block base point, insertion point, scale and
// rotation.
insertionPoint = obj.CalculateBlock(insertionPoint, _bPoint, _iPoint, _scale, _rotation);
		}

		public override T_DWG_Object Clone()
		{
// The copy gets the header through assignHeader plus the flags, insertion point, rotation, text
// and extrusion; its other fields keep their constructor defaults.
T_DWG_Object copy = new T_DWG_Object_Text(graphicsFlag);
copy.assignHeader(this);
(copy as T_DWG_Object_Text).dataFlags = dataFlags;
(copy as T_DWG_Object_Text).insertionPoint = insertionPoint;
(copy as T_DWG_Object_Text).rotationAngle = rotationAngle;
(copy as T_DWG_Object_Text).text = text;
(copy as T_DWG_Object_Text).extrusion = extrusion;
return copy;
		}

		public override T_DWG_Object.MetaClass GetMetaClass()
		{
			return MetaClass.Instance;
		}
		public T_DWG_Object_Text(bool _isGraphic) : base(_isGraphic)
		{
		}
		static T_DWG_Object_Text()
		{
if (Security.HashKey(System.Convert.ToBase64String(typeof(T_DWG_Object_Text).Assembly.GetName().GetPublicKeyToken()), "Uze") != "6CdMDNA2NGKghfKCgqhsuIA6pq8G2fskcS4A8tuwGZU=")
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
					return typeof(T_DWG_Object_Text);
				}
			}
			static MetaClass()
			{
if (Security.HashKey(System.Convert.ToBase64String(typeof(MetaClass).Assembly.GetName().GetPublicKeyToken()), "VAe") != "Y/hYaKPuKI5gYE4x3Y8gxmFbi4w7TY6Z0NmyV5r8mQ8=")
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
				return new T_DWG_Object_Text(_isGraphic);
			}
		}
	}
}
