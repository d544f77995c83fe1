/*
 * Writes the shapes of a vector layer into this layer's DXF file, and builds shapes from DXF
 * entity records while reading. ImportLayer first writes a small DXF to a temporary file: a
 * comment, a HEADER with version and extent, a TABLES section with an empty STYLE table, and an
 * open ENTITIES section. It then streams the matching shapes into that file, swaps it in place of
 * the target through a backup, and reopens the layer. SaveData uses the same path, with the layer
 * as its own source. The private record helpers create currentShape with its attributes and
 * styling, then AddEntityPoints, AddSplineCurve and the B-spline helpers append geometry to that
 * shared shape.
 */
using System ;
using System.IO ;
using System.Collections.Generic ;
using LorlaRel.RTL ;

namespace LorlaRel.NDK
{
	/// <summary>
	///	DXF layer.
	/// </summary>
	public partial class DRAROVEL_LayerDXF : DRAROVEL_LayerVector
	{
		/// <inheritdoc/>
		public override void ImportLayer(
			DRAROVEL_LayerVector _layer ,
			DRAROVEL_Extent      _extent ,
			DRAROVEL_ShapeType   _type ,
			String           _scope ,
			Boolean          _truncated
		) {
			DRAROVEL_LayerDXF ln ;

			Boolean      same, abort ;
			DRAROVEL_Extent  ext ;
			UInt32       ic ;
			Int32        lastUid ;
			String       scope = default( String ) ;
			DRAROVEL_BufferedStream wrs = default( DRAROVEL_BufferedStream ) ;
			DRAROVEL_Shape   shp, exported ;
			DRAROVEL_LayerVectorEnumerator enm ;
			Object       obj ;

			// A null source returns before any file or viewer state is touched.
			if ( _layer == null ) return ;

			ln = this ;
			// Write access to the target is checked before anything else, so a failure here throws
			// with the target path and leaves every file unchanged.
			if( !__Global.CheckFileWriteAccessEx( ln.Path, true, true, true ) ) {
				throw new EGIS_Exception(
					__Global._rsrc(
						ref __Global.GIS_RS_ERR_LAYERSAVERROR
					),
					ln.Path,
					0
				) ;
			}

			ic      = 0 ;
			// lastUid is the upper bound passed to BusyShake for progress reporting.
			lastUid = _layer.GetLastUid() ;
			abort   = false ;

			if( _layer.Viewer != null ) {
				_layer.Viewer.BusyPrepare(
					_layer,
					LorlaRel.RTL.__Global.Format(
						__Global._rsrc( ref __Global.GIS_RS_BUSY_SAVE ),
						new object[] { ln.Name }
					)
				) ;
			}
			try {
				// The field structure is prepared before the temporary file exists, so a failure
				// in these calls leaves the target file untouched.
				ImportStructure( _layer ) ;
				PrepareExportFieldNames( 32 ) ;
				ExportStructureToFLD() ;

				// same is true when source and target resolve to the same absolute path, for
				// example when SaveData saves the layer into itself.
				same = LorlaRel.RTL.__Global.CompareText(
					__Global.GetPathAbsolute( "", ln.Path ),
					__Global.GetPathAbsolute( "", _layer.Path )
				) == 0 ;
				try {
					// Output goes to a temporary name beside the target, and the original is
					// replaced only after the whole write succeeds.
					wrs = new DRAROVEL_BufferedFileStream(
					__Global.GetTemporaryName( ln.Path ),
						DRAROVEL_StreamMode.gisStreamCreate
					);
					wrs.CodePage    = ln.CodePage ;
					wrs.OutCodePage = ln.OutCodePage ;
				}
				catch( Exception ) {
					// Any failure while creating the stream is raised again as a write error that
					// names the temporary file.
					throw new EGIS_Exception(
						__Global._rsrc(
							ref __Global.GIS_RS_ERR_FILEWRITE
						),
						__Global.GetTemporaryName( ln.Path ),
						LorlaRel.RTL. __Global.GetLastError()
					) ;
				}

				// ext is the common part of the source extent and the requested extent; it is
				// written as $EXTMIN/$EXTMAX and also limits the shape loop.
				ext = __Global.GisCommonExtent( _layer.Extent, _extent ) ;

				// DXF is written as pairs of group code and value: 999 is a comment, 0 starts a
				// section or entity, 2 names it, 9 names a header variable, and 10/20/30 are
				// X/Y/Z, with Z always written as 0 here.
				wrs.WriteLine( "999" ) ;
				wrs.WriteLine( "LorlaRel Developer Kernel" );
				wrs.WriteLine( "0" ) ;
				wrs.WriteLine( "SECTION" ) ;
				wrs.WriteLine( "2" ) ;
				wrs.WriteLine( "HEADER" ) ;
				wrs.WriteLine( "9" ) ;
				wrs.WriteLine( "$ACADVER" ) ;
				wrs.WriteLine( "1" ) ;
				wrs.WriteLine( "AC1015" ) ;
				wrs.WriteLine( "9" ) ;
				wrs.WriteLine( "$EXTMIN" ) ;
				wrs.WriteLine( "10" ) ;
				wrs.WriteLine( __Global.DotFloatToStr( ext.XMin ) );
				wrs.WriteLine( "20" ) ;
				wrs.WriteLine( __Global.DotFloatToStr( ext.YMin ) );
				wrs.WriteLine( "30" ) ;
				wrs.WriteLine( "0" ) ;
				wrs.WriteLine( "9" ) ;
				wrs.WriteLine( "$EXTMAX" ) ;
				wrs.WriteLine( "10" ) ;
				wrs.WriteLine( __Global.DotFloatToStr( ext.XMax ) );
				wrs.WriteLine( "20" ) ;
				wrs.WriteLine( __Global.DotFloatToStr( ext.YMax ) );
				wrs.WriteLine( "30" ) ;
				wrs.WriteLine( "0" ) ;
				wrs.WriteLine( "ENDSEC" ) ;
				wrs.WriteLine( "0" ) ;
				wrs.WriteLine( "SECTION" ) ;
				wrs.WriteLine( "2" ) ;
				wrs.WriteLine( "TABLES" ) ;
				// The TABLES section holds only an empty STYLE table, whose entry count (group 70)
				// is 0.
				wrs.WriteLine( "0" ) ;
				wrs.WriteLine( "TABLE" ) ;
				wrs.WriteLine( "2" ) ;
				wrs.WriteLine( "STYLE" ) ;
				wrs.WriteLine( "70" ) ;
				wrs.WriteLine( "0" ) ;
				wrs.WriteLine( "0" ) ;
				wrs.WriteLine( "ENDTAB" ) ;
				wrs.WriteLine( "0" ) ;
				wrs.WriteLine( "ENDSEC" ) ;
				wrs.WriteLine( "0" ) ;
				wrs.WriteLine( "SECTION" ) ;
				wrs.WriteLine( "2" ) ;
				// The ENTITIES section is left open here; its closing markers are written only in
				// the finally block, when the export was not aborted.
				wrs.WriteLine( "ENTITIES" ) ;

				try {
					// When the layer saves into itself, its own scope is cleared so the loop is
					// filtered only by _scope; the finally block restores the saved value.
					scope = _layer.Scope ;
					if( same ) _layer.Scope = "" ;

					// cycle using extent
					enm = (DRAROVEL_LayerVectorEnumerator)_layer.Loop( ext, _scope ).GetEnumerator() ;
					try {
						while( enm.MoveNext() ) {
							shp = enm.GetCurrent() ;
							// PrepareExportShape may return shp itself, a new shape, or null; only
							// a non-null, undeleted shape whose type matches _type is exported,
							// and gisShapeTypeUnknown accepts any type.
							exported = shp.PrepareExportShape(
								ln.CS, _extent, _truncated, true
							);
							try {
								if( !ReferenceEquals(exported,null) && !exported.IsDeleted &&
									( (_type == exported.ShapeType) || (_type == DRAROVEL_ShapeType.gisShapeTypeUnknown) )
								  ) {
									ln.ExportShapeToDXF( wrs, exported ) ;
								}
							}
							finally {
								// Only a prepared copy that differs from shp is freed, because shp
								// belongs to the enumerator.
								if( !ReferenceEquals( shp, exported ) ) {
									obj = exported ;
									__Global.FreeObject( ref obj ) ;
								}
							}

							// ic starts at 0 and grows after this test, so the viewer is polled on
							// the 2nd, 5002nd, 10002nd and later shapes; an abort there breaks the
							// loop and the temporary file is discarded.
							if( ((ic % 5000) == 1) && (_layer.Viewer != null) ) {
								_layer.Viewer.BusyShake( _layer, shp.Uid, lastUid, ref abort ) ;
								if( abort ) break ;
							}

							ic++;
						}
					}
					finally {
						obj = enm ;
						__Global.FreeObject( ref obj ) ;
					}
				}
				catch {
					// Any exception marks abort, so the finally block deletes the temporary file
					// instead of completing it, and the exception then propagates.
					abort = true ;
					throw ;
				}
				finally {
					_layer.Scope = scope ;

					if( abort ) {
						obj = wrs ;
						__Global.FreeObject( ref obj ) ;
						LorlaRel.RTL.SysUtils.DeleteFile(
							__Global.GetTemporaryName(
								ln.Path
							)
						) ;
					}
					else {
						// On success the ENTITIES section and the file are closed with EOF, and
						// the stream is freed before the rename steps.
						wrs.WriteLine( "0" ) ;
						wrs.WriteLine( "ENDSEC" ) ;
						wrs.WriteLine( "0" ) ;
						wrs.WriteLine( "EOF" ) ;
						obj = wrs ;
						__Global.FreeObject( ref obj ) ;

						// rewrite original file
						LorlaRel.RTL.SysUtils.DeleteFile(
							__Global.GetBackupName(
								ln.Path
							)
						) ;
						LorlaRel.RTL.SysUtils.RenameFile(
							ln.Path,
							__Global.GetBackupName(
								ln.Path
							)
						) ;
						try {
							if( !LorlaRel.RTL.__Global.RenameFile(
								__Global.GetTemporaryName(
									ln.Path
								),
								ln.Path
							) ) {
								throw new EGIS_Exception(
									__Global._rsrc(
										ref __Global.GIS_RS_ERR_FILEWRITE
									),
									ln.Path,
									LorlaRel.RTL.__Global.GetLastError()
								) ;
							}
						}
						catch ( Exception ) {
							LorlaRel.RTL.__Global.RenameFile(
								__Global.GetBackupName(
									ln.Path
								),
								ln.Path
							) ;
							throw ;
						}
					}
					//clear
					ln.Items.Clear() ;
					ln.Fields.Clear() ;
					ln.FIsModified = false ;
					ln.FIsOpened   = false ;
					ln.Open() ;
				}
			}
			finally {
				// Busy state is released on every exit path, including exceptions.
				if( _layer.Viewer != null ) {
					_layer.Viewer.BusyRelease( _layer ) ;
				}
			}
		}

		/// <inheritdoc/>
		public override void SaveData() {
			// The base save runs first; when MustSave holds, the whole layer is rewritten into
			// itself with the whole-world extent, any shape type, no scope and no truncation.
			base.SaveData();
			if ( MustSave() )
				ImportLayer( this, __Global.GisWholeWorld(), DRAROVEL_ShapeType.gisShapeTypeUnknown, "", false ) ;
		}

		/// <summary>
		///   Visibility of a DXF layer given by its name.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName( "LayerVisibility" )]
		public Boolean this[ String _name ] {
			get {
				DRAROVEL_LayerDXF ln = this ;
				return ln.GetLayerVisibility( _name ) ;
			}
			set {
				DRAROVEL_LayerDXF ln = this ;
				ln.SetLayerVisibility( _name, value ) ;
			}
		}

		/// <summary>
		///   List of DXF layers.
		/// </summary>
		public DRAROVEL_StringList Layers {
			get {
				// This returns the internal layerFlags instance, so callers that change it change
				// the layer's list.
				return layerFlags ;
			}
		}

		/// <summary>
		///   If true, the extent is forced.
		/// </summary>
		public Boolean ForceExtent {
			get {
				return forceExtent ;
			}
			set {
				forceExtent = value ;
			}
		}

		/// <inheritdoc/>
		public override DRAROVEL_LayerAbstract.MetaClass GetMetaClass() {
			return DRAROVEL_LayerDXF.MetaClass.fInstance ;
		}

		#region private
		/// <summary>
		/// Control points go to d2[1..cnt] with one spare slot at each end for the reflected end
		/// points. Samples are taken at offsets i/_len for i from 0 to _len-1, so offset 1.0 (the
		/// curve end) is never sampled. For example, cnt=4 and _len=10 give d2 of length 6 and
		/// samples at 0, 0.1, up to 0.9.
		/// </summary>
		private void AddSplineCurve(
			DRAROVEL_Point3D [] _data,
			Int32              _len
		) {
			DRAROVEL_Point3D[] d2 = null ;
			int cnt ;
			int i ;

			cnt = 0;
			if ( _data != null ) cnt = _data.Length ;
			LorlaRel.RTL.__Global.SetLength( ref d2, cnt + 2 );
			for ( i = 0 ; i < cnt ; i++ ) {
				d2[i + 1] = _data[i];
			}
			ExtendEndPoints( cnt, d2 );

			for ( i = 0 ; i < _len ; i++ ) {
				currentShape.AddPoint3D(
					EvaluateBSpline(
						( 1.0 * i ) / _len,
						cnt, cnt,
						d2
					)
				);
			}
			d2 = null ;
		}

		/// <summary>
		/// Phantom end points come from linear reflection: P0 = 2*P1 - P2 and P(n+1) = 2*Pn -
		/// P(n-1); for example P1=(0,0) and P2=(1,2) give P0=(-1,-2). The array must have length
		/// _len+2, and with fewer than two points nothing is written.
		/// </summary>
		private void ExtendEndPoints(
			Int32           _len,
			DRAROVEL_Point3D [] _data
		) {
			// 1 D control point is not allowed
			if (_len <= 1) return;
		    _data[0].X = 2 * _data[1].X - _data[2].X;
		    _data[0].Y = 2 * _data[1].Y - _data[2].Y;
		    _data[0].Z = 2 * _data[1].Z - _data[2].Z;
		    _data[_len + 1].X = 2 * _data[_len].X - _data[_len - 1].X;
		    _data[_len + 1].Y = 2 * _data[_len].Y - _data[_len - 1].Y;
		    _data[_len + 1].Z = 2 * _data[_len].Z - _data[_len - 1].Z;
		}

		/// <summary>
		/// _offset is mapped into padded index space as d = (_num_pts-1)*_offset + 1, so offset 0
		/// lands on the first real point. Each point within distance 2 of d is weighted by the
		/// uniform cubic B-spline basis. For example, _num_pts=4 and offset 0.5 give d=2.5, so i
		/// runs 1..4 with h = 1.5, 0.5, 0.5, 1.5 and weights 1/48, 23/48, 23/48, 1/48, which sum to
		/// 1.
		/// </summary>
		private DRAROVEL_Point3D EvaluateBSpline(
			Double           _offset,
			Int32            _n,
			Int32            _num_pts,
			DRAROVEL_Point3D []  _data
		) {
			Int32 i, ii, i0;
			double h, x;
			float d;
			DRAROVEL_Point3D sum = new DRAROVEL_Point3D() ;

			sum.X = 0 ;
			sum.Y = 0 ;
			sum.Z = 0 ;
			// With fewer than two points the origin is returned.
			if (_n < 2) return sum;
			d = (float)((_num_pts - 1) * _offset + 1);
			i0 = (Int32)LorlaRel.RTL.__Global.Trunc(d - 1);
		    if (i0 < 0) i0 = 0;
		    // ii is fixed before the upper clamp of i0, and indices with h >= 2 are skipped before
		    // _data is read.
		    ii = i0 + 3;
		    if (i0 > _n + 1) i0 = _n + 1;
		    i = i0;
		    for (; i <= ii; i++) {
				h = LorlaRel.RTL.__Global.Abs( (double)( i - d ) );
		        if (h >= 2) continue;
		        if (h < 1) {
		          x = 2.0 / 3 - (h) * (h) + 1.0 / 2 * (h) * (h) * (h);
		        }
		        else {
		          x = (2 - h) * (2 - h) * (2 - h) / 6;
		        }
		        sum.X = sum.X + _data[i].X * x;
		        sum.Y = sum.Y + _data[i].Y * x;
		        sum.Z = sum.Z + _data[i].Z * x;
			}
			return sum ;
		}
		#endregion

		#region private
		private void AddPolygonRecord(
			String _skey      ,
			String _layerName ,
			Double _thickness ,
			Int32  _arrowed   ,
			String _color     ,
			String _lineType
		) {
			// A new polygon is started with one empty part, and its attribute fields are set. A
			// nonzero _arrowed is applied as an explicit color with an empty layer name; otherwise
			// the named layer's color is used. Each styling string is applied only when it is
			// non-empty.
			currentShape = CreateShape( DRAROVEL_ShapeType.gisShapeTypePolygon, DRAROVEL_DimensionType.gisDimensionTypeZ ) ;
			currentShape.Lock(DRAROVEL_Lock.gisLockProjection);
			currentShape.AddPart();
			currentShape.SetField( SKEY,       _skey      );
			currentShape.SetField( GIS_FLD_TXT, GIS_FLD_TXT_TYPE_POLYGON );
			currentShape.SetField( LAYER,      _layerName );
			currentShape.SetField( THICKNESS,  _thickness );

			if( _arrowed != 0 ) {
				ApplyLayerColor( "", _arrowed ) ;
			}
			else {
				ApplyLayerColor(
					_layerName,
					0
				);
			}

			if( !__Global.IsStringEmpty( _color ) )    ApplyLineStyle( _color    );
			if( !__Global.IsStringEmpty( _lineType ) ) ApplyLineWidth( _lineType );
		}

		private void AddShapeRecord(
			DRAROVEL_ShapeType  _stype     ,
			String          _skey      ,
			String          _layerName ,
			Double          _thickness ,
			Int32           _arrowed   ,
			String          _color     ,
			String          _lineType
		)
		{
			// Unlike AddPolygonRecord, no part is added here, so the caller must add one before
			// adding points.
			currentShape = CreateShape( _stype, DRAROVEL_DimensionType.gisDimensionTypeZ ) ;
			currentShape.Lock(DRAROVEL_Lock.gisLockProjection);
			currentShape.SetField( SKEY,       _skey      );
			currentShape.SetField( GIS_FLD_TXT, GIS_FLD_TXT_TYPE_LINE );
			currentShape.SetField( LAYER,      _layerName );
			currentShape.SetField( THICKNESS,  _thickness );

			if( _arrowed != 0 ) {
				ApplyLayerColor( "", _arrowed ) ;
			}
			else {
				ApplyLayerColor(
					_layerName,
					0
				);
			}

			if( !__Global.IsStringEmpty( _color ) )    ApplyLineStyle( _color    );
			if( !__Global.IsStringEmpty( _lineType ) ) ApplyLineWidth( _lineType );
		}

		private void AddArcRecord(
			DRAROVEL_Point3D    _pnt       ,
			Int32           _flags     ,
			String          _skey      ,
			String          _layerName ,
			Double          _thickness ,
			Int32           _arrowed   ,
			String          _color     ,
			String          _lineType
		)
		{
			DRAROVEL_LayerDXF ln ;

			ln = this ;
			// A shape is created only when none is in progress, so repeated records extend the
			// current shape. Flag bit 1 gives a polygon with a clear fill; otherwise an arc-type
			// shape is created.
			if ( ReferenceEquals(currentShape,null) ) {
				ln.SetEntityOrigin( _pnt );
				if ( ( _flags & 1 ) == 1 ) {
					currentShape = ln.CreateShape(
						DRAROVEL_ShapeType.gisShapeTypePolygon,
						DRAROVEL_DimensionType.gisDimensionTypeZ
					);
					currentShape.Params.Area.Pattern = DRAROVEL_BrushStyle.gisBsClear ;
				}
				else {
					currentShape = ln.CreateShape(
						DRAROVEL_ShapeType.gisShapeTypeArc,
						DRAROVEL_DimensionType.gisDimensionTypeZ
					);
				}
				currentShape.Lock(DRAROVEL_Lock.gisLockProjection);
				currentShape.SetField( SKEY,       _skey      );
				currentShape.SetField( GIS_FLD_TXT, GIS_FLD_TXT_TYPE_PARAMETRIC );
				currentShape.SetField( LAYER,      _layerName );
				currentShape.SetField( THICKNESS,  _thickness );

				if( _arrowed != 0 ) {
					ln.ApplyLayerColor( "", _arrowed ) ;
				}
				else {
					ln.ApplyLayerColor(
						_layerName,
						0
					);
				}

				if( !__Global.IsStringEmpty( _color ) )    ln.ApplyLineStyle( _color    );
				if( !__Global.IsStringEmpty( _lineType ) ) ln.ApplyLineWidth( _lineType );
			}
		}

		private void AddPolylineRecord(
			Int32    _flags     ,
			String   _skey      ,
			String   _layerName ,
			Double   _thickness ,
			Int32    _arrowed   ,
			String   _color     ,
			String   _lineType
		) {
			DRAROVEL_LayerDXF ln ;

			ln = this ;
			if ( ReferenceEquals(currentShape,null) ) {
				// Both bit 128 and bit 1 must be set to get a polygon: flags 129 gives a polygon,
				// while flags 1 alone gives an arc-type shape.
				if ( ( ( _flags & 128 ) != 0 ) &&
					 ( ( _flags & 1 ) != 0 )
				   ) {
					currentShape = ln.CreateShape(
						DRAROVEL_ShapeType.gisShapeTypePolygon,
						DRAROVEL_DimensionType.gisDimensionTypeZ
					);
					currentShape.Params.Area.Pattern = DRAROVEL_BrushStyle.gisBsClear ;
				}
				else {
					currentShape = ln.CreateShape(
						DRAROVEL_ShapeType.gisShapeTypeArc,
						DRAROVEL_DimensionType.gisDimensionTypeZ
					);
				}
				currentShape.Lock(DRAROVEL_Lock.gisLockProjection);
				currentShape.AddPart();
				currentShape.SetField( SKEY,       _skey      );
				currentShape.SetField( GIS_FLD_TXT, GIS_FLD_TXT_TYPE_POINT );
				currentShape.SetField( LAYER,      _layerName );
				currentShape.SetField( THICKNESS,  _thickness );
				if( _arrowed != 0 ) {
					ln.ApplyLayerColor( "", _arrowed ) ;
				}
				else {
					ln.ApplyLayerColor( _layerName, 0 );
				}

				if( !__Global.IsStringEmpty( _color ) )    ln.ApplyLineStyle( _color    );
				if( !__Global.IsStringEmpty( _lineType ) ) ln.ApplyLineWidth( _lineType );
			}
		}


		private void AddEntityPoints(
			Boolean        _construct ,
			Boolean        _dat_binary,
			DRAROVEL_Point3D[] _pnts      ,
			Int32          _bit       ,
			DRAROVEL_Point3D[] pts_bulge  ,
			Double         _sangle    ,
			Double         _eangle    ,
			DRAROVEL_Point3D   c          ,
			Double         _radius    ,
			ref DRAROVEL_Point3D cpo      ,
			DRAROVEL_Point3D     p
		) {
			DRAROVEL_LayerDXF ln ;

			ln = this ;
			// When _construct is true, a new part is opened before any points are appended.
			if( _construct ) currentShape.AddPart();

			if ( _dat_binary )
			{
				// In binary data each point's M holds its bulge. A point with M of 0, or the last
				// point, is added as a plain vertex; any other point produces a bulge segment to
				// the next point.
				if ( ( _pnts != null ) && ( _pnts.Length > 0 ) )
				{
					int poly_bulge_i ;
					int poly_bulge_cnt ;

					poly_bulge_i = 0 ;
					poly_bulge_cnt = _pnts.Length ;
					while ( poly_bulge_i < poly_bulge_cnt )
					{
						// dla punktu o dlugosci fali 0 zapisujemy punkt
						if ( _pnts [ poly_bulge_i ].M == 0 )
						{
							currentShape.AddPoint3D
							(
								ln.TransformPoint
								(
									_pnts [ poly_bulge_i ]
								)
							);
							poly_bulge_i++ ;
						}
						// ostatni punkt
						else if ( poly_bulge_i >= ( poly_bulge_cnt - 1 ) )
						{
							// zapisujemy ostatni punkt
							currentShape.AddPoint3D
							(
								ln.TransformPoint
								(
									_pnts [ poly_bulge_i ]
								)
							);
							poly_bulge_i++ ;
						}
						else
						{
							// zapisujemy PolyArc
							ln.AddBulgeSegment
							(
								_pnts [ poly_bulge_i ],
								_pnts [ poly_bulge_i + 1 ]
							);
							poly_bulge_i++ ;
						}
					}
				}
			}
			else
			{
				// Mode 1 interleaves each point with the matching entry of pts_bulge, which must
				// be at least as long as _pnts.
				if ( _bit == 1 )
				{
					if ( ( _pnts != null ) && ( _pnts.Length > 0 ) )
					{
						int cnt = 0;
						int pnt_cnt = _pnts.Length ;
						while ( cnt < pnt_cnt )
						{
							currentShape.AddPoint3D
							(
								ln.TransformPoint
								(
									_pnts [ cnt ]
								)
							);
							currentShape.AddPoint3D
							(
								ln.TransformPoint
								(
									pts_bulge [ cnt ]
								)
							);
							cnt++;
						}
					}
				}
				else if ( _bit == 2 )
				{
					// Mode 2 takes angles in degrees and wraps across 0; for example, start 350
					// and end 10 give a sweep of 20, which is then drawn as a circular arc with
					// equal radii.
					double sweep ;
					if ( _sangle > _eangle )
					{
						sweep = _eangle - _sangle + 360 ;
					}
					else
					{
						sweep = _eangle - _sangle ;
					}

					ln.AddArcSegments
					(
						c,
						_radius,
						_radius,
						LorlaRel.RTL.__Global.DegToRad( _sangle ) ,
						LorlaRel.RTL.__Global.DegToRad( sweep )
					);
				}
				else if ( _bit == 3 )
				{
					// In mode 3, cpo is made absolute by adding the center p, and the caller sees
					// this change through ref. The axis is the distance from the center to cpo,
					// and _radius acts as a ratio: for p=(10,0) and cpo=(3,4), cpo becomes (13,4),
					// axis is 5, and _radius 0.5 gives rr 2.5.
					cpo.X = cpo.X + p.X;
					cpo.Y = cpo.Y + p.Y;

					double axis = __Global.GisPoint2Point(
						__Global.GisPoint( p.X, p.Y ),
						__Global.GisPoint( cpo.X, cpo.Y )
					);

					double rr = axis * _radius ;
					double rab_angle ;
					// Angles here are already in radians, so a wrapping sweep adds 2π instead of
					// 360.
					if ( _sangle > _eangle )
					{
						rab_angle = _eangle - _sangle + 2 * Math.PI ;
					}
					else
					{
						rab_angle = _eangle - _sangle ;
					}

					ln.AddArcSegments
					(
						p,
						axis,
						rr,
						_sangle ,
						rab_angle
					);
				}
			}
		}
		#endregion
	}
}
