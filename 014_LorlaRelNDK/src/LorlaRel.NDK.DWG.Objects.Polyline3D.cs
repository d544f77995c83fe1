namespace LorlaRel.NDK
{
	using System;
	using LorlaRel.RTL;

	/// <summary>
	///   Structure defining DWG object.
	/// </summary>
	internal class T_DWG_Object_Polyline3D : T_DWG_Object
	{              
		internal int splineFlags;
		internal int closedFlags;
		internal uint firstVertexHandle;
		internal uint lastVertexHandle;
		internal uint seqendHandle;
		internal DRAROVEL_Point3DList ptgList;

		/// <inheritdoc/>
		protected override void doDestroy(
		)
		{
		  // FreeObject takes an object by ref, so the list goes through a local and the result is
		  // written back.
		  Object _t = ptgList;
		  __Global.FreeObject( ref _t );
		  ptgList = (DRAROVEL_Point3DList)_t;
		  base.doDestroy() ;
		}


		/// <inheritdoc />
		public T_DWG_Object_Polyline3D( 
			bool _isGraphic 
		)
			: base( _isGraphic )
		{
		   // ReadObject reads only flags and handles, so it never fills this list.
		   ptgList = new DRAROVEL_Point3DList();
		}

		/// <inheritdoc/>
		public override void ReadObject(
			ref T_DWG_Bits _data
		)
		{
			T_DWG_Object_Polyline3D self = this;

			// One handler is reused for all three handle reads; only its value is kept after each
			// read.
			T_DWG_Handler value, NULL_HANDLER = new T_DWG_Handler();
			value = NULL_HANDLER;
			  
			self.readObjectHeader( ref _data ) ;

			splineFlags = self.bit_read_RC( ref _data );
			closedFlags = self.bit_read_RC( ref _data );

			// The three handles follow the tail in the stream: first vertex, last vertex, then the
			// sequence end; this order must be kept.
			self.readObjectTail( ref _data ) ;

			self.bit_read_H( ref _data, ref value );
			firstVertexHandle = value.value;
			self.bit_read_H( ref _data, ref value );
			lastVertexHandle  = value.value;
			self.bit_read_H( ref _data, ref value );
			seqendHandle      = value.value;
		}

		/// <inheritdoc/>
		public override DRAROVEL_ShapeType GetShapeType()
		{
			DRAROVEL_ShapeType result = DRAROVEL_ShapeType.gisShapeTypeArc;
			return result;
		}

		/// <inheritdoc/>
		public override void BuildShape(
			object     _sender,
			DRAROVEL_Shape _shp
		)

		{
			if ( DebugUtils.IsDebugBreakPoint( "BuildShape_Polyline3D_" ) )
				return ;

			_shp.Lock( DRAROVEL_Lock.gisLockInternal );
			_shp.Reset();
			_shp.AddPart();

			for( int i = 0 ; i <  ptgList.Count ; i++ )
			{
				 _shp.AddPoint3D(ptgList[i]);
			}
			// Bit 1 of closedFlags closes the line by adding the first point again.
			if(( closedFlags & 1 ) == 1 )
			{
				_shp.AddPoint3D(ptgList[0]);
			}

			_shp.Params.Line.Color =
				__Global.ConvertColor( ( _sender as DRAROVEL_DWGFile ).
				getColor( _shp, color, layerHandle ) ) ;
			_shp.SetField( DebugUtils.fieldsPolyline3D[2], 
						DebugUtils.fieldsPolyline3D[3] );

			base.BuildShape(  this, _shp ) ;

			_shp.Unlock();
		}


		/// <inheritdoc/>
		public override T_DWG_Object Clone(
		)
		{
			T_DWG_Object result
				= new T_DWG_Object_Polyline3D( graphicsFlag ) ;

			result.assignHeader( this  );

			((result as T_DWG_Object_Polyline3D)).closedFlags = closedFlags;
			((result as T_DWG_Object_Polyline3D)).ptgList.Assign(ptgList);
			
			return result ;
		}

		/// <summary>
		///   Returns an instance of the Meta class which provides access to
		///   class methods without having an instance of the class.
		/// </summary>
		/// <returns>
		///   Instance of the Meta class.
		/// </returns>
		public override T_DWG_Object.MetaClass GetMetaClass()
		{
			return T_DWG_Object_Polyline3D.MetaClass.Instance;
		}

		#region MetaClass

		/// <summary>
		///   Meta class which provides access to class methods without having
		///   an instance of the class. Uses Singleton pattern to provide
		///   a global access point.
		/// </summary>
		public new class MetaClass : T_DWG_Object.MetaClass
		{
			internal static readonly MetaClass fInstance
			   = new MetaClass(); // singleton pattern

			/// <summary>
			///   Obtain an access to MetaClass singleton.
			/// </summary>
			/// <value>
			///   Singleton to MetaClass class.
			/// </value>
			public static MetaClass Instance
			{
				get
				{
					return fInstance;
				}
			}

			/// <inheritdoc/>
			public override Type ActualType
			{
				get
				{
					  return typeof( T_DWG_Object_Polyline3D );
				}
			}

			/// <inheritdoc/>
			public override object @new( bool _isGraphic )
			{
				return new T_DWG_Object_Polyline3D( _isGraphic ) ;
			}
		}

		#endregion
	}
}
