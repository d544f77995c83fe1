namespace LorlaRel.NDK
{
	using System;
	using LorlaRel.RTL;

	/// <summary>
	///   Structure defining DWG object.
	/// </summary>
	internal class T_DWG_Object_Ray : T_DWG_Object
	{              
		private DRAROVEL_Point3D point;
		
		private DRAROVEL_Point3D vector;  


		/// <inheritdoc/>
		public override void ReadObject(
			ref T_DWG_Bits _data
		)
		{
			T_DWG_Object_Ray self = this;

			self.readObjectHeader( ref _data ) ;

			// The stream holds the base point, then the direction vector, three values each.
			point.X = self.bit_read_BD( ref _data );
			point.Y = self.bit_read_BD( ref _data );
			point.Z = self.bit_read_BD( ref _data );

			vector.X = self.bit_read_BD( ref _data );
			vector.Y = self.bit_read_BD( ref _data );
			vector.Z = self.bit_read_BD( ref _data );

			self.readObjectTail( ref _data ) ;
		}

		/// <inheritdoc/>
		public override void ApplyExtrusion(
		)
		{
		}

		/// <inheritdoc/>
		public override void ApplyBlock(
			 DRAROVEL_Point3D _bPoint,
			 DRAROVEL_Point3D _iPoint,
			 DRAROVEL_Point3D _scale ,
			 double       _rotation
		)
		{
			T_DWG_Object_Ray self = this;

			// Only the base point goes through the block transform; the direction vector is kept
			// as read.
			point = self.CalculateBlock( point, _bPoint, _iPoint, _scale, _rotation );
			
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
			if ( !DebugUtils.IsDebugBreakPoint( "BuildShape_Ray_" ) )
			{
				_shp.Lock( DRAROVEL_Lock.gisLockInternal );
				_shp.Reset();
				_shp.AddPart();

				_shp.AddPoint3D(  point);
				// The second point is the base point plus the vector; for point (1,2,0) and vector
				// (3,0,0) the segment ends at (4,2,0). The shape is therefore one segment as long
				// as the vector, not an unbounded line.
				_shp.AddPoint3D( __Global.GisPoint3D( point.X + vector.X, 
													point.Y + vector.Y,
													point.Z + vector.Z));

				// The colour comes from the file passed as sender, resolved from this object's
				// colour and layer handle.
				_shp.Params.Line.Color =
					__Global.ConvertColor( ( _sender as DRAROVEL_DWGFile ).
					getColor( _shp, color, layerHandle ) ) ;
				_shp.SetField( DebugUtils.fieldsRay[2], 
								DebugUtils.fieldsRay[3] );

				base.BuildShape(  this, _shp ) ;

				_shp.Unlock();
			}
		}

		/// <inheritdoc/>
		public override T_DWG_Object Clone(
		)
		{
			T_DWG_Object result
				= new T_DWG_Object_Ray( graphicsFlag ) ;

			result.assignHeader( this  );

			((result as T_DWG_Object_Ray)).point = point;
			((result as T_DWG_Object_Ray)).vector = vector;
			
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
			return T_DWG_Object_Ray.MetaClass.Instance;
		}

		/// <summary>
		///   Creates an instance.
		/// </summary>
		/// <param name="_isGraphic">
		///   Is there a need to store graphical information.
		/// </param>
		public T_DWG_Object_Ray( bool _isGraphic )
			:base( _isGraphic )
		{
			// Left empty intentionally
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
					  return typeof( T_DWG_Object_Ray );
				}
			}

			/// <inheritdoc/>
			public override object @new( bool _isGraphic )
			{
				return new T_DWG_Object_Ray( _isGraphic ) ;
			}
		}

		#endregion
	}
}
