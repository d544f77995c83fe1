namespace LorlaRel.NDK
{
	using System;
	using LorlaRel.RTL;

	/// <summary>
	///   Structure defining DWG object.
	/// </summary>
	internal class T_DWG_Object_LwPLine : T_DWG_Object
	{        
		/** \var
		 *    flags defined closure and linetype options
		 */
		private int              flag ;
		/** \var
		 *    polyline const width
		 */         
		private double           constWidth;
	    /** \var
		 *    polyline elevation
		 */
		private double           elevation;
		/** \var
		 *    polyline thickness
		 */
		private double           thickness;
		/** \var
		 *    the point of polyline extrusion
		 */ 
		private DRAROVEL_Point3D     extrusion;  
		/** \var
		 *    count of vertex
		 */
		private int              nBulges; 
		/** \var
		 *    list of 3d vertexes
		 */
		private DRAROVEL_Point3D []  ptg;     
		/** \var
		 *    the count of width
		 */
		private int              nWidth;     
		/** \var
		 *    list of width
		 */
		private double []        widthF;        
		/** \var
		 *    the count of verte width
		 */         
		private int              nVertWidth; 
		/**
		 * Array of vertex width
		 */
		private double [][]      widthList;   


		/// <inheritdoc/>
		public override void ReadObject(
			ref T_DWG_Bits _data
		)
		{
			T_DWG_Object_LwPLine self = this;

			if ( DebugUtils.IsDebugBreakPoint( "ReadObject_LwPLine_" ) )
				return ;

			self.readObjectHeader( ref _data ) ;

			// Each set bit of this flag word adds one optional field further on, so flag must be
			// read before anything else in the body.
			flag = ( int )self.bit_read_BS( ref _data ) ;

			// A negative flag skips the whole body, leaving every field at its initial value; only
			// header and tail are read.
			if ( flag >= 0 )
			{
				// The optional scalars are read in stream order (bit 4, 8, 2, then 1), not bit
				// order; reordering these reads misaligns every later field.
				if ( ( flag &   4 ) > 0 )
					constWidth = self.bit_read_BD( ref _data ) ;
				if ( ( flag &   8 ) > 0 )
					elevation = self.bit_read_BD( ref _data ) ;
				if ( ( flag &   2 ) > 0 )
					thickness = self.bit_read_BD( ref _data ) ;
				if ( ( flag &   1 ) > 0 )
				{
					extrusion.X = self.bit_read_BD( ref _data );
					extrusion.Y = self.bit_read_BD( ref _data );
					extrusion.Z = self.bit_read_BD( ref _data );
				}

				// The vertex count comes before the two optional width counts, and all three
				// counts come before any array data.
				nBulges = ( int )self.bit_read_BL( ref _data );

				if ( ( flag & 16 ) > 0 )
				{
					nWidth = ( int )self.bit_read_BL( ref _data );
				}
				if ( ( flag & 32 ) > 0 )
				{
					nVertWidth = ( int )self.bit_read_BL( ref _data );
				}

				__Global.SetLength( ref ptg, nBulges ) ;
				for( int i = 0; i < nBulges; i++ )
				{
					// Only the first vertex is stored raw; each later coordinate is read as a
					// delta against the previous vertex, so vertices must be read in index order.
					if( i == 0 )
					{
						ptg[i].X = self.bit_read_RD( ref _data );
						ptg[i].Y = self.bit_read_RD( ref _data );
					}
					else
					{
						ptg[i].X = self.bit_read_DD( ref _data, ptg[i-1].X );
						ptg[i].Y = self.bit_read_DD( ref _data, ptg[i-1].Y );
					}
				}

				// Constant widths follow the vertices and are only read when bit 16 gave a count.
				if( nWidth > 0 )
				{
					__Global.SetLength( ref widthF, nWidth ) ;
					for( int i = 0; i < nWidth; i++ )
					{
						widthF[i] = self.bit_read_BD( ref _data );
					}
				}
				else
				{
					// With no width count, the array is still sized to the vertex count, but no
					// values are read for it.
					__Global.SetLength( ref widthF, nBulges ) ;
				}

				if( nVertWidth > 0 )
				{
					__Global.SetLength( ref widthList, nVertWidth ) ;
					for( int i = 0; i < nVertWidth; i++ )
					{
						// Each vertex width entry is two values read back to back.
						__Global.SetLength( ref widthList[i], 2 ) ;
						widthList[i][0] = self.bit_read_BD( ref _data );
						widthList[i][1] = self.bit_read_BD( ref _data );
					}
				}
				else
				{
					__Global.SetLength( ref widthList, nBulges ) ;
				}
			}

			// The tail is read whatever the flag was, so it follows the header and body fields.
			self.readObjectTail( ref _data ) ;
		}

		/// <inheritdoc/>
		public override void ApplyExtrusion(
		)
		{
			T_DWG_Object_LwPLine self = this;

			if ( !DebugUtils.IsDebugBreakPoint( "ApplyExtrusion_LwPLine_" ) )
			{
				// 2d polyline has no extrusion and always has elevation
				if( extrusion.X == 0 && extrusion.Y == 0 && extrusion.Z == 0 )
					extrusion.Z = 1;

				// Vertices are read as 2D, so Z must be set to the elevation before the extrusion
				// transform uses it.
				for( int i = 0; i < nBulges; i++ )
				{
					ptg[i].Z = elevation;
					ptg[i] = self.CalculateExtrusion( ptg[i], extrusion );
				}
			}
		}

		/// <inheritdoc/>
		public override void ApplyBlock(
			 DRAROVEL_Point3D _bPoint,
			 DRAROVEL_Point3D _iPoint,
			 DRAROVEL_Point3D _scale ,
			 double       _rotation
		)
		{
			T_DWG_Object_LwPLine self = this;

			// Every vertex goes through the same block transform; elevation and the extrusion
			// vector are not changed here.
			for( int i = 0 ; i < nBulges ; i++ )
			{
				ptg[i] = self.CalculateBlock(
					ptg[i], 
					_bPoint,
					_iPoint,
					_scale,
					_rotation
				);
			}
		  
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
			if ( DebugUtils.IsDebugBreakPoint( "BuildShape_LwPLine_" ) )
				return ;

			// The shape stays locked through base.BuildShape and is unlocked only after all points
			// and attributes are set.
			_shp.Lock( DRAROVEL_Lock.gisLockInternal );
			_shp.Reset();
			_shp.AddPart();

			for( int i = 0 ; i < nBulges ; i++ )
			{
				_shp.AddPoint3D( ptg[i] );
			}

			// Bit 512 marks a closed polyline: the first vertex is added again to close the ring.
			if( ( flag & 512 ) != 0 )
			{
				_shp.AddPoint3D( ptg[0] );
			}

			_shp.Params.Line.Color =
				__Global.ConvertColor( ( _sender as DRAROVEL_DWGFile ).
				getColor( _shp, color, layerHandle ) ) ;
			_shp.SetField( DebugUtils.fieldsLwPLine[2], 
						DebugUtils.fieldsLwPLine[3] );

			base.BuildShape(  this, _shp ) ;

			_shp.Unlock();
		}

		/// <inheritdoc/>
		public override T_DWG_Object Clone(
		)
		{
			// Returns null, not a copy, while this debug breakpoint is active.
			if ( DebugUtils.IsDebugBreakPoint( "Clone_LwPLine_" ) )
				return null ;

			T_DWG_Object_LwPLine result
				= new T_DWG_Object_LwPLine( graphicsFlag ) ;

			result.assignHeader( this  );

			result.flag = flag;
    		result.constWidth = constWidth;    
			result.elevation = elevation;     
			result.thickness = thickness;     
			result.extrusion = extrusion;     
			result.nBulges = nBulges;     
			__Global.SetLength( ref result.ptg, nBulges );
			for(int i = 0 ; i < nBulges ; i++)
			{
				result.ptg[i] = ptg[i];
			}
			result.nWidth = nWidth;        
			__Global.SetLength( ref result.widthF, nWidth );
			for(int i = 0 ; i < nWidth ; i++)
			{
				result.widthF[i] = widthF[i];
			}
			result.nVertWidth = nVertWidth;    
			// Each row of widthList is copied by reference, so the clone and this object share the
			// same inner arrays.
			__Global.SetLength( ref result.widthList, nVertWidth );
			for(int i = 0 ; i < nVertWidth ; i++)
			{
				result.widthList[i] = widthList[i];
			}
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
			return T_DWG_Object_LwPLine.MetaClass.Instance;
		}

		/// <summary>
		///   Creates an instance.
		/// </summary>
		/// <param name="_isGraphic">
		///   Is there a need to store graphical information.
		/// </param>
		public T_DWG_Object_LwPLine( bool _isGraphic )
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
					  return typeof( T_DWG_Object_LwPLine );
				}
			}

			/// <inheritdoc/>
			public override object @new( bool _isGraphic )
			{
				return new T_DWG_Object_LwPLine( _isGraphic ) ;
			}
		}

		#endregion
	}
}
