/*
 * Holds one three- or four-cornered face read from a DWG bit stream and turns it into a polygon
 * shape. ReadObject fills the corners and flags from the stream. ApplyBlock moves each corner
 * using a block insert's base point, insertion point, scale and rotation. BuildShape writes the
 * corners as one ring with a fill and outline color. Clone and the nested MetaClass let the reader
 * copy a face or create a new one without naming its type.
 */
using System;
using LorlaRel.NDK;



namespace LorlaRel.NDK
{

	internal class T_DWG_Object_3DFace : T_DWG_Object
	{
		/// <summary>
		/// Nonzero means the stream carries no edge visibility value, so invisibleEdgeFlags is not
		/// read.
		/// </summary>
		private byte hasNoFlagInd;
		/// <summary>
		/// Nonzero means no corner's Z is in the stream, and each Z keeps its current value, which
		/// is zero on a new object.
		/// </summary>
		private byte zIsZero;
		private DRAROVEL_Point3D corner1;
		private DRAROVEL_Point3D corner2;
		private DRAROVEL_Point3D corner3;
		private DRAROVEL_Point3D corner4;
		private uint invisibleEdgeFlags;

		public override void ReadObject(ref T_DWG_Bits _data)
		{
			if (e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.ejGkMmwep(10232))
			{
			}
			else
			{
				// The header must be read first because the face fields start right after it in
				// the bit stream, and readObjectTail then finishes the record.
				readObjectHeader(ref _data);
				hasNoFlagInd = bit_read_B(ref _data);
				zIsZero = bit_read_B(ref _data);
				corner1.X = bit_read_RD(ref _data);
				corner1.Y = bit_read_RD(ref _data);
				if (zIsZero == 0)
				{
					corner1.Z = bit_read_RD(ref _data);
				}
				// Corners 2 to 4 are read as default doubles, with the previous corner's
				// coordinate as the default, so the corners must be read in order 1 to 4. For
				// example, when the stream signals the default, corner2.X comes out equal to
				// corner1.X.
				corner2.X = bit_read_DD(ref _data, corner1
					.X);
				corner2.Y = bit_read_DD(ref _data, corner1
					.Y);
				if (zIsZero == 0)
				{
					corner2.Z = bit_read_DD(ref _data, corner1
						.Z);
				}
				corner3.X = bit_read_DD(ref _data, corner2
					.X);
				corner3.Y = bit_read_DD(ref _data, corner2
					.Y);
				if (zIsZero == 0)
				{
					corner3.Z = bit_read_DD(ref _data, corner2
						.Z);
				}
				corner4.X = bit_read_DD(ref _data, corner3
					.X);
				corner4.Y = bit_read_DD(ref _data, corner3
					.Y);
				if (zIsZero == 0)
				{
					corner4.Z = bit_read_DD(ref _data, corner3
						.Z);
				}
				// When the flag is set, invisibleEdgeFlags keeps its previous value, which is zero
				// on a new object.
				if (hasNoFlagInd == 0)
				{
					invisibleEdgeFlags = bit_read_BS(ref _data);
				}
				readObjectTail(ref _data);
			}
		}

		/// <summary>
		/// Left empty because the face holds no extrusion vector or elevation, so its corners reach
		/// ApplyBlock exactly as they were read.
		/// </summary>
		public override void ApplyExtrusion()
		{
		}

		public override void ApplyBlock(DRAROVEL_Point3D _bPoint, DRAROVEL_Point3D
			_iPoint, DRAROVEL_Point3D _scale, double _rotation)
		{
			corner1 = CalculateBlock(corner1
				, _bPoint, _iPoint, _scale, _rotation);
			corner2 = CalculateBlock(corner2
				, _bPoint, _iPoint, _scale, _rotation);
			corner3 = CalculateBlock(corner3
				, _bPoint, _iPoint, _scale, _rotation);
			corner4 = CalculateBlock(corner4
				, _bPoint, _iPoint, _scale, _rotation);
		}

		/// <summary>
		/// The copy takes the header and the four corners that BuildShape reads. The two read flags
		/// and invisibleEdgeFlags stay at their defaults in the copy.
		/// </summary>
		public override T_DWG_Object Clone()
		{
			T_DWG_Object obj = new T_DWG_Object_3DFace(graphicsFlag);
			obj.assignHeader(this);
			(obj as T_DWG_Object_3DFace).corner1
				= corner1;
			(obj as T_DWG_Object_3DFace).corner2
				= corner2;
			(obj as T_DWG_Object_3DFace).corner3
				= corner3;
			(obj as T_DWG_Object_3DFace).corner4
				= corner4;
			return obj;
		}

		public override DRAROVEL_ShapeType GetShapeType()
		{
			DRAROVEL_ShapeType result;
			result = DRAROVEL_ShapeType.gisShapeTypePolygon;
			return result;
		}

		public override void BuildShape(object _sender, DRAROVEL_Shape _shp)
		{
			if (e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.ejGkMmwep(10236))
			{
				// The lock covers every edit to the shape, and Unlock comes last, after
				// base.BuildShape has run.
				_shp.Lock(DRAROVEL_Lock.gisLockInternal);
				// Reset clears any earlier geometry, so a reused shape ends up holding only this
				// face's single part.
				_shp.Reset();
				_shp.AddPart();
				// A face stores its corners in order around the outline. The order 2, 1, 4, 3 walks
				// it the way the solid's ring goes, so both entity types produce rings with the same
				// direction.
				_shp.AddPoint3D(corner2);
				_shp.AddPoint3D(corner1);
				_shp.AddPoint3D(corner4);
				_shp.AddPoint3D(corner3);
				_shp.SetField(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(299672), e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(299692));

				// The file works out the color from the entity's own color and its layer handle.
				// The outline reuses the fill color, so the face draws as one plain area.
				_shp.Params.Area.Color = __Global.ConvertColor((_sender as DRAROVEL_DWGFile).getColor(_shp, color, layerHandle));
				_shp.Params.Area.OutlineColor = _shp.Params.Area.Color;

				base.BuildShape(this, _shp);
				_shp.Unlock();
			}
		}

		public override T_DWG_Object.MetaClass GetMetaClass()
		{
			return T_DWG_Object_3DFace.MetaClass.fInstance;
		}

		public T_DWG_Object_3DFace(bool _isGraphic)
			: base(_isGraphic)
		{
		}

		static T_DWG_Object_3DFace()
		{
			if (e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.euyL6rM4V(Convert.ToBase64String(typeof
				(T_DWG_Object_3DFace).Assembly.GetName().GetPublicKeyToken()), "Ure")
				!= "DfRlulCzR5bC9HuYUnQiFUOzrN7keDVaayZF3Wakugg=")
			{
				while (true)
				{
					e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.ce4DmfsmSrOT856tDgfrkMb();
				}
			}
		}

		public class MetaClass : T_DWG_Object.MetaClass
		{
			/// <summary>
			/// Set once by the static constructor. Instance and GetMetaClass both return this same
			/// object.
			/// </summary>
			internal static readonly T_DWG_Object_3DFace.MetaClass fInstance;

			public MetaClass()
			{
			}

			public static T_DWG_Object_3DFace.MetaClass Instance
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
					return typeof(T_DWG_Object_3DFace);
				}
			}

			static MetaClass()
			{
				if (e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.euyL6rM4V(Convert.ToBase64String(typeof
					(T_DWG_Object_3DFace.MetaClass).Assembly.GetName().GetPublicKeyToken()), "Use")
					!= "zXK+WTPlMWNIwGh0By2ha728rkYh6Q0fmAPSoXXuVNg=")
				{
					while (true)
					{
						e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.ce4DmfsmSrOT856tDgfrkMb();
					}
				}
				fInstance = new T_DWG_Object_3DFace.MetaClass();
			}

			/// <summary>
			/// Factory used in place of a direct constructor call, passing the graphics flag
			/// through to the new face.
			/// </summary>
			public override object @new(bool _isGraphic)
			{
				return new T_DWG_Object_3DFace(_isGraphic);
			}
		}
	}
}
