/*
 * Decodes five kinds of drawing records from a bit stream into objects and turns the drawable ones
 * into GIS shapes. Each ReadObject reads the common header with readObjectHeader, then its own
 * fields in a fixed order, then readObjectTail, and for some classes trailing handles. Reading one
 * field out of order shifts every later one. Each class has a nested MetaClass singleton whose
 * @new creates that class, so code holding only the metaclass can build the right type. BuildShape
 * locks the shape, rebuilds its geometry and attributes, resolves colour through the sender as a
 * DRAROVEL_DWGFile, calls the base, then unlocks.
 */
using System ;
using System.Runtime.InteropServices ;

using LorlaRel.RTL ;

namespace LorlaRel.NDK
{
	[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
	internal class T_DWG_Object_Polyline2D : T_DWG_Object
	{
		/// <summary>
		/// Bit 1 is tested in BuildShape and, when set, closes the outline back to the first point.
		/// </summary>
		internal int flags ;
		internal int curveType ;
		internal double initWidth ;
		internal double endWidth ;
		internal double thickness ;
		internal double elevation ;
		internal DRAROVEL_Point3D extrusion ;
		/// <summary>
		/// Handles are stored as uint, cast from the handler's value after the tail is read.
		/// </summary>
		internal uint firstVertexHandle ;
		internal uint lastVertexHandle ;
		internal uint seqendHandle ;
		/// <summary>
		/// Owned by this object: created in the constructor and released in doDestroy; the
		/// extrusion, block and shape methods all walk it.
		/// </summary>
		internal DRAROVEL_Point3DList ptgList ;

		protected override void doDestroy()
		{
			// FreeObject takes a ref Object, so the typed field goes through a temporary and the
			// result is cast back into ptgList.
			Object tmp = ptgList; __Global.FreeObject( ref tmp ) ; ptgList = (DRAROVEL_Point3DList)tmp ;
			base.doDestroy();
		}

		public T_DWG_Object_Polyline2D( bool _isGraphic  )
			: base (_isGraphic)
		{
			ptgList  = new DRAROVEL_Point3DList();
		}

		/// <summary>
		/// Reads the header, then the flags, curve type, widths, thickness, elevation and
		/// extrusion, then the tail, then three handles, in that exact order.
		/// </summary>
		public override void ReadObject( ref T_DWG_Bits _data )
		{
			// One handler is reused for all three handle reads; each bit_read_H overwrites it
			// before its value is copied out.
			T_DWG_Handler href = new   T_DWG_Handler ();

			readObjectHeader( ref _data ) ;

			flags = (int)
				bit_read_BS( ref _data );
			curveType = (int)
				bit_read_BS( ref _data );
			initWidth =
				bit_read_BD( ref _data );
			endWidth =
				bit_read_BD( ref _data );
			// Thickness uses the BT reader, unlike the BD reads around it.
			thickness =
				bit_read_BT( ref _data );
			elevation =
				bit_read_BD( ref _data);
			bit_read_BE( ref _data, ref extrusion.X, ref extrusion.Y, ref extrusion.Z );
			readObjectTail( ref _data ) ;

			// The three handles come after readObjectTail, in the order first vertex, last vertex,
			// end marker.
			bit_read_H( ref _data, ref href );
			firstVertexHandle = (uint)href.value ;
			bit_read_H( ref _data, ref href );
			lastVertexHandle = (uint)href.value ;
			bit_read_H( ref _data, ref href );
			seqendHandle = (uint)href.value ;
		}

		public override void ApplyExtrusion()
		{
			// Replaces each point in place with its extruded form; an empty list leaves nothing to
			// do.
			for ( int i =  0; i <=  ptgList.Count - 1; i++ )
				ptgList[ i ] = CalculateExtrusion( ptgList[ i ], extrusion );
		}

		public override void ApplyBlock( DRAROVEL_Point3D _bPoint,
                                                         DRAROVEL_Point3D _iPoint, DRAROVEL_Point3D _scale,
                                                         double _rotation ) 
		{
			// Maps every point through the block's base point, insertion point, scale and
			// rotation, in place.
			for ( int i =  0; i <=  ptgList.Count - 1; i++ )
				ptgList[ i ] = CalculateBlock( ptgList[ i ],
                                                               _bPoint, _iPoint, _scale, _rotation ) ;
		}

		public override DRAROVEL_ShapeType GetShapeType()
		{
			// The polyline is reported as the arc shape type, so it becomes a line outline and not
			// a filled area.
			return DRAROVEL_ShapeType.gisShapeTypeArc ;
		}

		public override void  BuildShape( Object _sender, DRAROVEL_Shape _shp )
		{
			_shp.Lock( DRAROVEL_Lock.gisLockInternal );

			// Reset clears earlier content, so calling BuildShape again does not append a second
			// copy of the points.
			_shp.Reset();
			_shp.AddPart();
			for( int i = 0 ; i <= ptgList.Count -1 ; i++ )
				_shp.AddPoint3D( ptgList[i] );

			// With flags bit 1 set, points A, B, C become A, B, C, A in the shape.
			if ( ( flags & 1 /*closed or first=last*/ )   == 1)
				_shp.AddPoint3D( ptgList[0] );

			// The line colour is resolved from the entity colour and its layer. This only works
			// when _sender is a DRAROVEL_DWGFile.
			_shp.Params.Line.Color = __Global.ConvertColor( ( _sender as DRAROVEL_DWGFile ).getColor( _shp, color,
                                                                         layerHandle ) ) ;

			// Stores one resource text as the value of the field named by another.
			_shp.SetField( resourceText( 300078 ), resourceText( 300098 ) );

			// Passes this object as the sender, so the base sees the entity and not the file.
			base.BuildShape( this, _shp );

			_shp.Unlock();
		}

		public override T_DWG_Object.MetaClass GetMetaClass()
		{
			return  MetaClass.Instance  ;
		}

		/// <summary>
		/// Hides the base nested MetaClass, and its singleton supplies the type and the factory for
		/// polylines.
		/// </summary>
		[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
		public new class MetaClass : T_DWG_Object.MetaClass
		{
			/// <summary>
			/// Created once during type initialisation, so Instance returns the same object on
			/// every call.
			/// </summary>
			internal static readonly MetaClass fInstance = new MetaClass ();

			public MetaClass()
			{
			}

			public static new T_DWG_Object_Polyline2D.MetaClass Instance
			{
				get
				{
					return fInstance ;
				}
			}

			public override System.Type ActualType
			{
				get
				{
					return typeof( LorlaRel.NDK.T_DWG_Object_Polyline2D ) ;
				}
			}

			/// <summary>
			/// Factory used through the metaclass; it forwards the graphic flag to the constructor.
			/// </summary>
			public override object @new( bool _isGraphic )
			{
				return new LorlaRel.NDK.T_DWG_Object_Polyline2D( _isGraphic ) ;
			}
		}
	}

	/// <summary>
	/// Holds one 3D vertex: a raw-char flag byte and three BD coordinates, with no handles after
	/// the tail.
	/// </summary>
	[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
	internal class T_DWG_Object_Vertex3D : T_DWG_Object
	{
		internal int flags ;
		internal DRAROVEL_Point3D  point ;

		public override void ReadObject( ref T_DWG_Bits _data )
		{
			readObjectHeader( ref _data ) ;

			flags = (int)
				bit_read_RC( ref _data );
			point.X = 
				bit_read_BD( ref _data);
			point.Y = 
				bit_read_BD( ref _data);
			point.Z = 
				bit_read_BD( ref _data);
			readObjectTail( ref _data ) ;
		}

		public override T_DWG_Object.MetaClass GetMetaClass()
		{
			return  MetaClass.Instance  ;
		}

		public T_DWG_Object_Vertex3D( bool _isGraphic  )
			: base (_isGraphic)
		{
		}

		[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
		public new class MetaClass : T_DWG_Object.MetaClass
		{
			internal static readonly MetaClass fInstance = new MetaClass () ;

			public MetaClass()
			{
			}

			public static new T_DWG_Object_Vertex3D.MetaClass Instance
			{
				get
				{
					return fInstance ;
				}
			}

			public override System.Type ActualType
			{
				get
				{
					return typeof( LorlaRel.NDK.T_DWG_Object_Vertex3D ) ;
				}
			}

			public override object @new( bool _isGraphic )
			{
				return new LorlaRel.NDK.T_DWG_Object_Vertex3D( _isGraphic ) ;
			}
		}
	}

	/// <summary>
	/// Holds one 2D vertex with its widths, bulge and tangent direction; the widths are stored in a
	/// compact form.
	/// </summary>
	[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
	internal class T_DWG_Object_Vertex2D : T_DWG_Object
	{
		internal int flags ;
		internal DRAROVEL_Point3D point ;
		internal double initWidth ;
		internal double endWidth ;
		internal double bulge ;
		internal double tangentDir ;

		public override void ReadObject( ref T_DWG_Bits _data )
		{
			readObjectHeader( ref _data ) ;

			flags = (int)
				bit_read_RC( ref _data );
			point.X = 
				bit_read_BD( ref _data);
			point.Y = 
				bit_read_BD( ref _data);
			point.Z = 
				bit_read_BD( ref _data);
			initWidth =
				bit_read_BD( ref _data );
			// A negative start width means both widths equal its magnitude and no end width
			// follows. For example, -2.5 gives initWidth 0 and endWidth 2.5, and the next value
			// read is the bulge.
			if ( initWidth < 0 )
			{
				endWidth = LorlaRel.RTL.__Global.Abs( initWidth );
				initWidth = 0;
			}
			else
				endWidth =
					bit_read_BD( ref _data );
			bulge =
				bit_read_BD( ref _data );	
			tangentDir =
				bit_read_BD( ref _data );

			readObjectTail( ref _data ) ;
		}

		public override T_DWG_Object.MetaClass GetMetaClass()
		{
			return  MetaClass.Instance  ;
		}

		public T_DWG_Object_Vertex2D( bool _isGraphic  )
			: base (_isGraphic)
		{
		}

		[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
		public new class MetaClass : T_DWG_Object.MetaClass
		{
			internal static readonly MetaClass fInstance = new MetaClass () ;

			public MetaClass()
			{
			}

			public static new T_DWG_Object_Vertex2D.MetaClass Instance
			{
				get
				{
					return fInstance ;
				}
			}

			public override System.Type ActualType
			{
				get
				{
					return typeof( LorlaRel.NDK.T_DWG_Object_Vertex2D ) ;
				}
			}

			public override object @new( bool _isGraphic )
			{
				return new LorlaRel.NDK.T_DWG_Object_Vertex2D( _isGraphic ) ;
			}
		}
	}

	/// <summary>
	/// End marker of a vertex sequence: it has no fields of its own, only the common header and
	/// tail.
	/// </summary>
	[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
	internal class T_DWG_Object_Seqend : T_DWG_Object
	{
		public override void ReadObject( ref T_DWG_Bits _data )
		{
			readObjectHeader( ref _data ) ;

			readObjectTail( ref _data ) ;
		}

		public override T_DWG_Object.MetaClass GetMetaClass()
		{
			return  MetaClass.Instance  ;
		}

		public T_DWG_Object_Seqend( bool _isGraphic  )
			: base (_isGraphic)
		{
		}

		[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
		public new class MetaClass : T_DWG_Object.MetaClass
		{
			internal static readonly MetaClass fInstance = new MetaClass () ;

			public MetaClass()
			{
			}

			public static new T_DWG_Object_Seqend.MetaClass Instance
			{
				get
				{
					return fInstance ;
				}
			}

			public override System.Type ActualType
			{
				get
				{
					return typeof( LorlaRel.NDK.T_DWG_Object_Seqend ) ;
				}
			}

			public override object @new( bool _isGraphic )
			{
				return new LorlaRel.NDK.T_DWG_Object_Seqend( _isGraphic ) ;
			}
		}
	}

	/// <summary>
	/// Attribute definition, read as text-like data and shown as a labelled point.
	/// </summary>
	[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
	internal class T_DWG_Object_Attdef : T_DWG_Object
	{
		/// <summary>
		/// Each set bit marks a field that is absent from the stream; that field keeps its default
		/// value of zero.
		/// </summary>
		private int dataFlags ;

		private double elevation ;
		private DRAROVEL_Point3D insertionPoint ;
		private DRAROVEL_Point alignmentPoint ;
		private DRAROVEL_Point3D extrusion ;
		private double thickness ;
		private double obliqueAngle ;
		private double rotationAngle ;
		private double height ;
		private double widthFactor ;
		private string defaultValue ;
		private int generation ;
		private int horizontalAlignment ;
		private int verticalAlignment ;
		private string tag ;
		private int fieldLength ;
		private int attdefFlags ;
		private string prompt ;
		private int styleHandle ;

		public override void ReadObject( ref T_DWG_Bits _data )
		{
			T_DWG_Handler href = new   T_DWG_Handler ();

			readObjectHeader( ref _data ) ;

			dataFlags = (int)
				bit_read_RC( ref _data ) ;
			// Bit 1 clear means the elevation is present.
			if( (dataFlags & 1 /*dataflags */ ) == 0 )
				elevation = 
					bit_read_RD( ref _data );
			insertionPoint.X =
				bit_read_RD( ref _data );
			insertionPoint.Y =
				bit_read_RD( ref _data );

			// Bit 2 clear means the alignment point is present. It is read with the insertion
			// point's X and Y as the default values. For example, dataFlags 3 skips both the
			// elevation and the alignment point, so the extrusion follows the insertion Y.
			if( (dataFlags & 2 /*dataflags */ ) == 0 )
			{
				alignmentPoint.X =
					bit_read_DD( ref _data, insertionPoint.X );
				alignmentPoint.Y =
					bit_read_DD( ref _data, insertionPoint.Y );
			}

			bit_read_BE( ref _data, ref extrusion.X,
                                    ref extrusion.Y,
                                    ref extrusion.Z );

			thickness =
				bit_read_BT( ref _data );

			if( (dataFlags & 4 /*dataflags */ ) == 0 )
				obliqueAngle = 
					bit_read_RD( ref _data );
			if( (dataFlags & 8 /*dataflags */ ) == 0 )
				rotationAngle = 
					bit_read_RD( ref _data );

			// Height, the default value, the tag, the field length, the attribute flags and the
			// prompt are always read; only the fields guarded by dataFlags bits are optional.
			height =
				bit_read_RD( ref _data );

			if( (dataFlags & 16 /*dataflags */ ) == 0 )
				widthFactor = 
					bit_read_RD( ref _data );

			defaultValue =
				bit_read_T( ref _data );

			if( (dataFlags & 32 /*dataflags */ ) == 0 )
				generation = (int)
					bit_read_BS( ref _data );
			if( (dataFlags & 64 /*dataflags */ ) == 0 )
				horizontalAlignment = (int)
					bit_read_BS( ref _data );
			if( (dataFlags & 128 /*dataflags */ ) == 0 )
				verticalAlignment = (int)
					bit_read_BS( ref _data );

			tag =
				bit_read_T( ref _data );
			fieldLength = (int)
				bit_read_BS( ref _data );
			attdefFlags = 
				bit_read_RC( ref _data ) ;
			prompt =
				bit_read_T( ref _data );

			readObjectTail( ref _data ) ;

			// The text style handle follows the tail and is cast to int.
			bit_read_H( ref _data, ref href );
			styleHandle = (int)href.value ;
		}

		public override DRAROVEL_ShapeType GetShapeType()
		{
			return DRAROVEL_ShapeType.gisShapeTypePoint ;
		}

		public override void  BuildShape( Object _sender, DRAROVEL_Shape _shp )
		{
			_shp.Lock( DRAROVEL_Lock.gisLockInternal );

			_shp.Reset();
			_shp.AddPart();
			// Only the insertion point becomes geometry; the alignment point, height and width
			// factor are not used in the shape.
			_shp.AddPoint3D( insertionPoint );

			_shp.SetField( resourceText( 300122 ), defaultValue );
			_shp.SetField( resourceText( 300144 ), resourceText( 300164 ) );

			_shp.Params.Marker.Size = 1 ;
			_shp.Params.Labels.Alignment = DRAROVEL_LabelAlignment.gisLabelAlignmentCenter ;
			// The label is turned by the negated rotation angle.
			_shp.Params.Labels.Rotate = -rotationAngle ;
			_shp.Params.Labels.Field = resourceText( 300180 );
			// The same colour lookup is made twice, once for the label colour and once for the
			// font colour.
			_shp.Params.Labels.Color = __Global.ConvertColor( ( _sender as DRAROVEL_DWGFile ).getColor( _shp, color,
                                                                      layerHandle ) ) ;
			_shp.Params.Labels.FontColor = __Global.ConvertColor( ( _sender as DRAROVEL_DWGFile ).getColor( _shp, color,
                                                                          layerHandle ) ) ;

			base.BuildShape( this, _shp );

			_shp.Unlock();
		}

		/// <summary>
		/// Copies the header and only the three fields that BuildShape and ApplyBlock read from
		/// this class; all other fields stay at their defaults in the copy.
		/// </summary>
		public override T_DWG_Object Clone()
		{
			T_DWG_Object result = new  T_DWG_Object_Attdef( graphicsFlag  ) ;
			result.assignHeader( this ) ;
			( result as T_DWG_Object_Attdef ).insertionPoint = insertionPoint;
			( result as T_DWG_Object_Attdef ).rotationAngle = rotationAngle;
			( result as T_DWG_Object_Attdef ).defaultValue = defaultValue;
			return result;
		}

		public override void ApplyBlock( DRAROVEL_Point3D _bPoint,
                                                         DRAROVEL_Point3D _iPoint, DRAROVEL_Point3D _scale,
                                                         double _rotation ) 
		{
			// Only the insertion point is transformed by the block.
			insertionPoint = CalculateBlock( insertionPoint, _bPoint,
                                                                           _iPoint, _scale, _rotation );
		}

		public override T_DWG_Object.MetaClass GetMetaClass()
		{
			return  MetaClass.Instance  ;
		}

		public T_DWG_Object_Attdef( bool _isGraphic  )
			: base (_isGraphic)
		{
		}

		[StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
		public new class MetaClass : T_DWG_Object.MetaClass
		{
			internal static readonly MetaClass fInstance = new MetaClass () ;

			public MetaClass()
			{
			}

			public static new T_DWG_Object_Attdef.MetaClass Instance
			{
				get
				{
					return fInstance ;
				}
			}

			public override System.Type ActualType
			{
				get
				{
					return typeof( LorlaRel.NDK.T_DWG_Object_Attdef ) ;
				}
			}

			public override object @new( bool _isGraphic )
			{
				return new LorlaRel.NDK.T_DWG_Object_Attdef( _isGraphic ) ;
			}
		}
	}
}
