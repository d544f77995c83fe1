/*
 * Declares a class-level attribute that ties a class to a map layer definition type. The
 * constructor checks that the given type derives directly from the generic MapLayerDefinition<T>
 * and creates an instance of it. It then copies that instance's LayerDefaults and ImageProvider.
 * The nested abstract classes supply a non-generic base for that cast and a generic base whose
 * constraint makes each definition name itself as T.
 */
using System;
using System.Collections.Generic;
using System.Reflection;

namespace DALRINOR.Roadsoft.Shared.PCL
{
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class MapShapeLayerAttribute : Attribute
	{
		#region Properties
		public Type Type { get; private set; }
		public bool AllowGeoReferenceOnly { get; set; }
		public LayerDefaultLookupValue LayerDefaults { get; set; }

		/// <summary>
		/// Not set by the constructor; ShapeFields and the properties below are given as named
		/// attribute arguments or left at their defaults.
		/// </summary>
		public IEnumerable<ShapeFieldLookupValue> ShapeFields { get; set; }

		public LinearReferenceType LinearReferenceType { get; set; } = LinearReferenceType.PointAsPoint;
		public LinearReferenceOffsetOption OffsetOptions { get; set; } = LinearReferenceOffsetOption.All;

		public string ImageSource { get; set; } = "";

		public bool IsLDCSupported { get; set; } = true;
		#endregion

		public MapShapeLayerAttribute(Type type)
		{
			Type = type;

			// For class Roads : MapLayerDefinition<Roads> both checks pass. A subclass of Roads
			// fails the first check because its direct base, Roads, is not generic.
			Type baseType = type.GetTypeInfo().BaseType;
			if (!baseType.GetTypeInfo().IsGenericType)
				throw new InvalidCastException("type must be a direct subclass of " + typeof(MapLayerDefinition<>).Name);

			if (baseType.GetGenericTypeDefinition() != typeof(MapLayerDefinition<>))
				throw new InvalidCastException("type must be a subclass of " + typeof(MapLayerDefinition<>).Name);

			// The cast succeeds because the generic base derives from the non-generic one, and the
			// new() constraint on T guarantees the parameterless constructor Activator needs.
			var instance = (MapLayerDefinition)Activator.CreateInstance(type);
			LayerDefaults = instance.LayerDefaults;
			ImageProvider = instance.ImageProvider;
		}

		public ImageProvider ImageProvider
		{
			get; private set;
		}

		public abstract class MapLayerDefinition
		{
			public abstract LayerDefaultLookupValue LayerDefaults { get; protected set; }

			public abstract ImageProvider ImageProvider { get; }
		}

		public abstract class MapLayerDefinition<T> : MapLayerDefinition where T : MapLayerDefinition<T>, new()
		{
			protected MapLayerDefinition(LayerDefaultLookupValue defaults)
			{
				LayerDefaults = defaults;
			}

			public override LayerDefaultLookupValue LayerDefaults { get; protected set; }

			public IEnumerable<PropertyInfo> ShapeFields { get; protected set; }
		}
	}
}
