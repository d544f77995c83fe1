/*
 * Holds a flat four-cornered filled area read from a DWG bit stream and turns it into a polygon
 * shape. ReadObject stores the corners as 2D points together with a shared elevation and an
 * extrusion direction. ApplyExtrusion must run after ReadObject to give the corners their Z and
 * move them by that direction. ApplyBlock places the corners within a block insert, and BuildShape
 * writes them as one colored ring. Clone and the nested MetaClass copy or create a solid without
 * naming its type.
 */
using System;
using LorlaRel.NDK;



namespace LorlaRel.NDK
{

	internal class T_DWG_Object_Solid : T_DWG_Object
	{
		/// <summary>
		/// Z value shared by all four corners. After ApplyExtrusion it holds corner1's transformed
		/// Z.
		/// </summary>
		private double elevation;
		private DRAROVEL_Point3D corner1;
		private DRAROVEL_Point3D corner2;
		private DRAROVEL_Point3D corner3;
		private DRAROVEL_Point3D corner4;
		private double thickness;
		private DRAROVEL_Point3D extrusion;

		public override void ReadObject(ref T_DWG_Bits _data)
		{
			if (e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.ejGkMmwep(10220))
			{
				readObjectHeader(ref _data);
				// The reads follow the stream's field order: thickness and elevation come before
				// the corners and the extrusion vector comes after them, so these steps can't be
				// reordered.
				thickness = bit_read_BT(ref _data);
				elevation = bit_read_BD(ref _data);
				// Corners are read as plain X and Y doubles with no Z. Their Z comes only from
				// elevation, in ApplyExtrusion.
				corner1.X = bit_read_RD(ref _data);
				corner1.Y = bit_read_RD(ref _data);
				corner2.X = bit_read_RD(ref _data);
				corner2.Y = bit_read_RD(ref _data);
				corner3.X = bit_read_RD(ref _data);
				corner3.Y = bit_read_RD(ref _data);
				corner4.X = bit_read_RD(ref _data);
				corner4.Y = bit_read_RD(ref _data);
				// The extrusion vector's three components are filled in by reference in one call.
				bit_read_BE(ref _data, ref extrusion.X, ref extrusion.Y, ref extrusion.Z);
				readObjectTail(ref _data);
			}
		}

		public override void ApplyExtrusion()
		{
			if (e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.ejGkMmwep(10224))
			{
				// Z must be set before the transform. Otherwise each corner would be extruded from
				// Z equal to zero instead of from the elevation.
				corner1.Z = elevation;
				corner2.Z = elevation;
				corner3.Z = elevation;
				corner4.Z = elevation;
				corner1 = CalculateExtrusion(corner1
					, extrusion);
				corner2 = CalculateExtrusion(corner2
					, extrusion);
				corner3 = CalculateExtrusion(corner3
					, extrusion);
				corner4 = CalculateExtrusion(corner4
					, extrusion);
				// The elevation now holds the transformed Z. A second call would reset the Z
				// values to it and transform the already moved corners again, so the method
				// belongs once per object.
				elevation = corner1.Z;
			}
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
		/// Every read field is copied, including elevation and extrusion, so a clone can go through
		/// ApplyExtrusion or ApplyBlock on its own.
		/// </summary>
		public override T_DWG_Object Clone()
		{
			T_DWG_Object obj = new T_DWG_Object_Solid(graphicsFlag);
			obj.assignHeader(this);
			(obj as T_DWG_Object_Solid).elevation
				= elevation;
			(obj as T_DWG_Object_Solid).corner1
				= corner1;
			(obj as T_DWG_Object_Solid).corner2
				= corner2;
			(obj as T_DWG_Object_Solid).corner3
				= corner3;
			(obj as T_DWG_Object_Solid).corner4
				= corner4;
			(obj as T_DWG_Object_Solid).thickness
				= thickness;
			(obj as T_DWG_Object_Solid).extrusion
				= extrusion;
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
			if (e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.ejGkMmwep(10228))
			{
				_shp.Lock(DRAROVEL_Lock.gisLockInternal);
				_shp.Reset();
				_shp.AddPart();
				// Geometry made in clockwise order, because of exterior ring area convention (GeoJson)
				_shp.AddPoint3D(corner2);
				_shp.AddPoint3D(corner1);
				_shp.AddPoint3D(corner3);
				_shp.AddPoint3D(corner4);

				// The file works out the fill color from the entity's color and its layer handle.
				// The outline repeats it.
				_shp.Params.Area.Color = __Global.ConvertColor((_sender as DRAROVEL_DWGFile).getColor(_shp, color, layerHandle));
				_shp.Params.Area.OutlineColor = _shp.Params.Area.Color;

				// The field is set while the shape is still locked, before base.BuildShape runs
				// and Unlock ends the edit.
				_shp.SetField(e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(299638), e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.eqv82WI1g(299658));
				base.BuildShape(this, _shp);
				_shp.Unlock();
			}
		}

		public override T_DWG_Object.MetaClass GetMetaClass()
		{
			return T_DWG_Object_Solid.MetaClass.fInstance;
		}

		public T_DWG_Object_Solid(bool _isGraphic)
			: base(_isGraphic)
		{
		}

		static T_DWG_Object_Solid()
		{
			if (e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.euyL6rM4V(Convert.ToBase64String(typeof
				(T_DWG_Object_Solid).Assembly.GetName().GetPublicKeyToken()), "Upe")
				!= "n63+tV3Nny426y/5CF5EIJv5bTTPbQkxCC0HpbrXFW4=")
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
			internal static readonly T_DWG_Object_Solid.MetaClass fInstance;

			public MetaClass()
			{
			}

			public static T_DWG_Object_Solid.MetaClass Instance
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
					return typeof(T_DWG_Object_Solid);
				}
			}

			static MetaClass()
			{
				if (e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.euyL6rM4V(Convert.ToBase64String(typeof
					(T_DWG_Object_Solid.MetaClass).Assembly.GetName().GetPublicKeyToken()), "Uqe")
					!= "RBQQ8RCgC4XB7hbp0WeLUWeTMnhu1B3wQe26+DTEYxE=")
				{
					while (true)
					{
						e2rUp6TJM8DlbQfiat.erdrg8r7JKZytuAh5F.ce4DmfsmSrOT856tDgfrkMb();
					}
				}
				fInstance = new T_DWG_Object_Solid.MetaClass();
			}

			/// <summary>
			/// Factory used in place of a direct constructor call, passing the graphics flag
			/// through to the new solid.
			/// </summary>
			public override object @new(bool _isGraphic)
			{
				return new T_DWG_Object_Solid(_isGraphic);
			}
		}
	}
}
