/*
 * Places the 3D camera from a map point, recolours the vertex range of one shape or shape part
 * inside vector tiles and Direct3D meshes, groups buffered objects into texture subsets, and
 * builds vertices, normals and edge lines for extruded vector shapes. Each recolour entry point
 * (changeVectTileColor1/2, changeMeshColor, changeMeshColor1/2) calls findShapeOffsets, which
 * finds the shape's range in arBufSelInfo and then asks getShapeColor for the ARGB value.
 * prepareShapeParams returns the extents, ground and basement types and base height that
 * makeTextureVertex takes as parameters. computeWallNormals and drawEdges both work on a counted
 * ring of texture vertices. All methods share the viewer's fields, such as the extents, the DEM
 * frame size, the z scale values and the read/write subset counters.
 */
namespace LorlaRel.NDK
{
	using System;

	internal partial class T_viewer3DInternal : DRAROVEL_BaseObjectDisposable
	{

		/// <summary>
		/// Moves the camera so it looks from _point toward the centre of rotation, rebuilds
		/// basicEyeAt, basicEyeTo and dRadius, resets the reference point to the point's height and
		/// redraws.
		/// </summary>
		private void setEyePosition(
			DRAROVEL_Point3D _point
		)
		{
			T_viewer3DInternal viewer = this;

			double angleX;
			double angleY;
			double angleZ;
			double offsetX;
			double offsetY;
			double zOffset;
			double distance;
			DRAROVEL_Point3D eyeVector, relPoint, rotCenter;
			eyeVector = new DRAROVEL_Point3D();
			DRAROVEL_Point center, centerNext;
			int oddWidth, oddHeight;

			// cspinX is added to spinX and cleared, so a pending spin is applied once and not
			// again on the next call.
			viewer.spinX += viewer.cspinX;
			viewer.cspinX = 0;
			// Flags odd window sizes: for width 801, Trunc(400.5) is 400, which differs from
			// 400.5, so oddWidth is 1; for width 800 both sides are 400 and oddWidth is 0.
			if ( LorlaRel.RTL.__Global.Trunc ( ( double )viewer.windowWidth / 2 ) !=
				 ( double )viewer.windowWidth / 2 )
			{
				oddWidth = 1;
			}
			else
			{
				oddWidth = 0;
			}
			if ( LorlaRel.RTL.__Global.Trunc ( ( double )viewer.windowHeight / 2 ) !=
				 ( double )viewer.windowHeight / 2 )
			{
				oddHeight = 1;
			}
			else
			{
				oddHeight = 0;
			}

			// For an odd size the map points under pixels 400 and 401 are taken, and adding half
			// their difference below moves center to the midpoint between them; for an even size
			// both pixels are the same and the offset is zero.
			centerNext =
				viewer.screenToMap3D
					( LorlaRel.RTL.__Global.Point
					  (
						  ( int )( LorlaRel.RTL.__Global.Trunc ( ( double )viewer.windowWidth / 2 ) + oddWidth ),
						  ( int )( LorlaRel.RTL.__Global.Trunc ( ( double )viewer.windowHeight / 2 ) + oddHeight )
					  )
					);

			center =
				viewer.screenToMap3D
					( LorlaRel.RTL.__Global.Point
					  (
						  ( int )LorlaRel.RTL.__Global.Trunc ( ( double )viewer.windowWidth   / 2 ),
						  ( int )LorlaRel.RTL.__Global.Trunc ( ( double )viewer.windowHeight  / 2 )
					  )
					);

			offsetX = ( centerNext.X - center.X ) / 2;
			offsetY = ( centerNext.Y - center.Y ) / 2;

			// zOffset expresses zLevel in scaled units; with zScaleFactor 2, zLevel 10 and zUnit 1
			// it is 20.
			zOffset = ( ( viewer.zScaleFactor ) * ( viewer.zLevel ) ) / ( viewer.zUnit );

			center.X = center.X + offsetX;
			center.Y = center.Y + offsetY;

			// Except in the straight-down view at spinX 90, the screen centre is replaced by the
			// viewer's rotation centre.
			if ( viewer.spinX != 90 )
			{
				center = viewer.getRotationCenter ();
			}

			// relPoint holds _point relative to the centre in X and Y with Z unchanged; eyeVector
			// is its negation, pointing from the point back toward the centre.
			relPoint = _point;
			relPoint.X = _point.X - center.X;
			relPoint.Y = _point.Y - center.Y;
			relPoint.Z = _point.Z;

			viewer.eyeX = ( float )( _point.X );
			viewer.eyeY = ( float )( -_point.Y );
			eyeVector.X = -relPoint.X;
			eyeVector.Y = -relPoint.Y;
			if ( viewer.spinX != 90 )
			{
				eyeVector.Z = -relPoint.Z;
			}
			else
			{
				// At spinX 90 the vertical component also includes zEyeTo.
				eyeVector.Z = -relPoint.Z + viewer.zEyeTo;
			}

			// The vector is rotated about relPoint flattened to Z 0, using all three spin angles
			// converted from degrees to radians; the centre is added back afterwards to return to
			// map coordinates.
			rotCenter = relPoint;
			rotCenter.Z = 0;
			angleX = LorlaRel.RTL.__Global.DegToRad ( viewer.spinX );
			angleY = LorlaRel.RTL.__Global.DegToRad ( viewer.spinY );
			angleZ = LorlaRel.RTL.__Global.DegToRad ( viewer.spinZ );

			relPoint =
				viewer.rotatePoint3D
					(
						eyeVector,
						angleX,
						angleY,
						angleZ,
						rotCenter
					);

			relPoint.X = relPoint.X + center.X;
			relPoint.Y = relPoint.Y + center.Y;

			viewer.basicEyeAt.X = ( float ) relPoint.X;
			// The 0.01 added to Y keeps basicEyeAt off the Y value of basicEyeTo, which gets the
			// unshifted relPoint.Y below.
			viewer.basicEyeAt.Y = ( float )( relPoint.Y + 0.01 );
			// distance runs from the pick-ray origin to the centre taken at Z 0.
			distance =
				LorlaRel.RTL.__Global.Sqrt
				(
					LorlaRel.RTL.__Global.Sqr
					(
						viewer.vPickRayOrig.X - center.X
					) +
					LorlaRel.RTL.__Global.Sqr
					(
						viewer.vPickRayOrig.Y - center.Y
					) +
					LorlaRel.RTL.__Global.Sqr ( viewer.vPickRayOrig.Z - 0 )
				);
			viewer.basicEyeAt.Z = ( float )( LorlaRel.RTL.__Global.Abs ( distance + relPoint.Z ) );
			// In the straight-down view, or when the pick-ray origin is at or below zero with
			// spinX up to 90, or at or above zero with spinX beyond 90, the smaller of the two
			// absolute values is used; distance 100 and relPoint.Z 30 give 70 instead of 130.
			if ( ( viewer.spinX == 90 ) ||
				 ( viewer.spinX <= 90 && viewer.vPickRayOrig.Z <= 0 ) ||
				 ( viewer.spinX >  90 && viewer.vPickRayOrig.Z >= 0 )
			   )
			{
				viewer.basicEyeAt.Z = ( float )(
					LorlaRel.RTL.__Global.Min
					(
						LorlaRel.RTL.__Global.Abs ( distance +
									   relPoint.Z ),
						LorlaRel.RTL.__Global.Abs ( distance -
									   relPoint.Z )
					)
				   );
			}

			viewer.basicEyeTo.X = ( float )relPoint.X;
			viewer.basicEyeTo.Y = ( float )relPoint.Y;
			// The target sits at the negated height of _point.
			viewer.basicEyeTo.Z = ( float )( -_point.Z );

			// dRadius is the straight-line distance between the eye and its target.
			viewer.dRadius =
				LorlaRel.RTL.__Global.Sqrt
				(
					LorlaRel.RTL.__Global.Sqr ( viewer.basicEyeAt.X - viewer.basicEyeTo.X ) +
					LorlaRel.RTL.__Global.Sqr ( viewer.basicEyeAt.Y - viewer.basicEyeTo.Y ) +
					LorlaRel.RTL.__Global.Sqr ( viewer.basicEyeAt.Z - viewer.basicEyeTo.Z )
				);

			viewer.referencePointMode = DRAROVEL_Viewer3DReferenceMode.gis3DReferenceZero;
			// Substituting zOffset gives _point.Z * zUnit / zScaleFactor + zLevel; with the
			// numbers above and _point.Z 5 that is (5 + 20) * 1 / 2 = 12.5. The offset is set
			// before SetReferencePoint reads referencePointOffset, and Draw comes last so the
			// frame uses the new eye.
			viewer.SetReferencePointOffset
				( ( _point.Z + zOffset ) * viewer.zUnit / viewer.zScaleFactor );
			viewer.SetReferencePoint
				( viewer.referencePointMode, viewer.referencePointOffset );
			viewer.Draw ();
		}

		/// <summary>
		/// Writes the ARGB value to use for _shp into _argb; a null shape leaves _argb untouched.
		/// </summary>
		private void getShapeColor(
			DRAROVEL_Shape _shp, bool _useColor, System.Drawing.Color _color,
			ref int _argb, int _mode
		)
		{
			if ( _shp == null )
				return;


			// An explicit colour overrides both the mode and the shape's style.
			if ( _useColor )
			{
				_argb =
					_color.ToArgb ();
			}
			else
			{
				// Modes 3, 4, 8 and 10 force opaque white whatever the shape's style.
				if ( ( _mode == 3 ) ||
					 ( _mode == 4 ) ||
					 ( _mode == 8 ) ||
					 ( _mode == 10 ) )
				{
					_argb = LorlaRel.D3D.__Global.D3DCOLOR_ARGB ( 255, 255, 255, 255 );
					return;
				}

				// Otherwise the fill colour comes from the style section matching the geometry:
				// marker for point and multipoint, line for arc, area for every other type.
				switch ( _shp.ShapeType )
				{
					case DRAROVEL_ShapeType.gisShapeTypePoint :
					case DRAROVEL_ShapeType.gisShapeTypeMultiPoint :
						_argb = _shp.Params.Marker.Color.ToArgb ();
						break;
					case DRAROVEL_ShapeType.gisShapeTypeArc :
						_argb = _shp.Params.Line.Color.ToArgb ();
						break;
					default :
						_argb = _shp.Params.Area.Color.ToArgb ();
						break;
				}
				// Mode 1 replaces that with the outline colour of the same section.
				if (
					( _mode == 1 ) ||
					( _mode == 3 )
				   )
				{
					switch ( _shp.ShapeType )
					{
						case DRAROVEL_ShapeType.gisShapeTypePoint :
						case DRAROVEL_ShapeType.gisShapeTypeMultiPoint :
							_argb = _shp.Params.Marker.OutlineColor.ToArgb ();
							break;
						case DRAROVEL_ShapeType.gisShapeTypeArc :
							_argb = _shp.Params.Line.OutlineColor.ToArgb ();
							break;
						default :
							_argb = _shp.Params.Area.OutlineColor.ToArgb ();
							break;
					}
				}
			}
		}
		/// <summary>
		/// Finds the run of ShpInfo entries for _uid (any part when _part is -1, else that part
		/// only), returns its first offset in _start and its end offset in _end, fills _argb
		/// through getShapeColor and returns true. If nothing matches it returns false with _start
		/// at -1 and _end and _argb untouched.
		/// </summary>
		private bool findShapeOffsets(
			ref int _start, ref int _end,
			SharpDX.Direct3D9.Mesh[] _meshes, int _selIndex, int _part, int _uid,
			int _meshIndex, DRAROVEL_Shape _shp, bool _useColor, System.Drawing.Color _color,
			ref int _argb, int _mode
		)
		{
			T_viewer3DInternal viewer = this;

			int idx;
			int count;
			bool res;

			res = false;

			// A null or empty ShpInfo array skips the search and leaves _start at -1.
			_start = -1;
			if ( arBufSelInfo[_selIndex].ShpInfo != null )
				count = arBufSelInfo[_selIndex].ShpInfo.Length;
			else
				count = 0;
			for ( idx = 0;
				  idx <= count - 1;
				  idx++ )
			{
				if ( _part == -1 )
				{
					if ( arBufSelInfo[_selIndex].ShpInfo[idx].Uid ==
						 _uid )
					{
						_start =
							arBufSelInfo[_selIndex].ShpInfo[idx].Offset;
						break;
					}
				}
				else if ( arBufSelInfo[_selIndex].ShpInfo[idx].Uid ==
						  _uid
						  &&
						  arBufSelInfo[_selIndex].ShpInfo[idx].Part == _part )
				{
					_start =
						arBufSelInfo[_selIndex].ShpInfo[idx].Offset;
					break;
				}
			}
			if ( _start == -1 )
				return res;

			// From the first match, idx advances until the first entry that no longer matches or
			// until the last entry; matching entries that come after a gap are not part of the
			// range.
			while ( true )
			{
				if ( _part == -1 )
				{
					if ( arBufSelInfo[_selIndex].ShpInfo[idx].Uid !=
						 _uid )
					{
						break;
					}
				}
				else if ( arBufSelInfo[_selIndex].ShpInfo[idx].Uid !=
						  _uid ||
						  arBufSelInfo[_selIndex].ShpInfo[idx].Part  != _part )
				{
					break;
				}

				if ( idx < count - 1 )
				{
					idx++;
				}
				else
				{
					break;
				}
			}
			// _end is the offset of the entry where the scan stopped, an exclusive bound: with
			// offsets 0, 12, 30 for uids 5, 5, 7, uid 5 gives 0 and 30. For uid 7 the scan stops
			// on the last entry itself, so _end equals _start until replaced below.
			_end =
				arBufSelInfo[_selIndex].ShpInfo[idx].Offset;
			// This applies only when meshes are given; tile callers pass null and apply the same
			// rule with the tile's Count.
			if ( _meshes != null )
				if ( _start == arBufSelInfo[_selIndex].ShpInfo[count - 1].Offset )
					_end =
						LorlaRel.D3D.ID3DXMeshExtender.GetNumVertices ( _meshes[_meshIndex] );

			viewer.getShapeColor
				( _shp, _useColor, _color, ref _argb, _mode );

			res = true;
			return res;
		}

		/// <summary>
		/// Sets the colour of each vertex in tile _tileIndex that falls in the range
		/// findShapeOffsets finds; nothing changes for a null shape or an unmatched uid and part.
		/// _tileIndex also goes in as the mesh index, which goes unused there because the mesh
		/// array is null.
		/// </summary>
		private void changeVectTileColor1(
			ref T_vectTileInfo[] _tiles,
			DRAROVEL_Shape _shp, int _selIndex, int _tileIndex,
			ref int _argb, int _part, int _uid,
			bool _useColor,
			System.Drawing.Color _color,
			int _mode
		)
		{
			T_viewer3DInternal viewer = this;

			int idx;
			int start = 0;
			int end = 0;

			if ( _shp == null )
				return;

			if ( !
				viewer.findShapeOffsets
				(
					ref start, ref end, null, _selIndex, _part, _uid, _tileIndex,
					_shp,
					_useColor,
					_color, ref _argb, _mode )
			)
				return;

			// A range that starts at the last ShpInfo entry runs to the tile's Count, since no
			// later entry supplies its end.
			if ( start ==
				 arBufSelInfo[_selIndex].ShpInfo[arBufSelInfo[_selIndex].ShpInfo.Length - 1].Offset )
			{
				end =
					_tiles[_tileIndex].Count;
			}

			// Writes indices start to end − 1, storing the ARGB int through a uint cast.
			for ( idx =
					  start;
				  idx <= end - 1;
				  idx++ )
			{
				_tiles[_tileIndex].Buffer[idx].Color =
					( uint )_argb;
			}
		}

		/// <summary>
		/// Performs the same lookup and recolouring as changeVectTileColor1 on the same tile array
		/// type.
		/// </summary>
		private void changeVectTileColor2(
			ref T_vectTileInfo[] _tiles,
			DRAROVEL_Shape _shp, int _selIndex, int _tileIndex,
			ref int _argb, int _part, int _uid,
			bool _useColor,
			System.Drawing.Color _color,
			int _mode
		)
		{
			T_viewer3DInternal viewer = this;

			int idx;
			int start = 0;
			int end = 0;

			if ( _shp == null )
				return;

			if ( !
				viewer.findShapeOffsets
				(
					ref start, ref end, null, _selIndex, _part, _uid, _tileIndex,
					_shp,
					_useColor,
					_color, ref _argb, _mode )
			)
				return;

			// As above, a range beginning at the final entry extends to the tile's Count.
			if ( start ==
				 arBufSelInfo[_selIndex].ShpInfo[arBufSelInfo[_selIndex].ShpInfo.Length - 1].Offset )
			{
				end =
					_tiles[_tileIndex].Count;
			}

			for ( idx =
					  start;
				  idx <= end - 1;
				  idx++ )
			{
				_tiles[_tileIndex].Buffer[idx].Color =
					( uint )_argb;
			}
		}

		/// <summary>
		/// Recolours the shape's range in mesh _meshIndex: the vertex buffer is locked, read whole,
		/// copied into _buf.TriLst, patched for indices start to end − 1, written back from
		/// position 0 and unlocked. The vertex count, stream and vertex array go back to the caller
		/// through the ref parameters.
		/// </summary>
		private void changeMeshColor(
			ref SharpDX.Direct3D9.Mesh[] _meshes,
			ref T_triangleListBuffer _buf,
			DRAROVEL_Shape _shp, int _meshIndex,
			ref int _numVertices, ref SharpDX.DataStream _stream,
			ref T_colorVertex[] _vertices,
			ref int _argb,
			int _selIndex, int _part, int _uid,
			bool _useColor,
			System.Drawing.Color _color,
			int _mode
		)
		{
			T_viewer3DInternal viewer = this;

			int idx;
			int start = 0;
			int end = 0;

			if ( _shp == null )
				return;

			if ( !
				viewer.findShapeOffsets
				(
					ref start, ref end, _meshes, _selIndex, _part, _uid,
					_meshIndex,
					_shp,
					_useColor,
					_color, ref _argb,
					_mode
				)
			)
				return;

			_numVertices =
				LorlaRel.D3D.ID3DXMeshExtender.GetNumVertices ( _meshes[_meshIndex] );
			LorlaRel.D3D.ID3DXMeshExtender.LockVertexBuffer ( _meshes[_meshIndex],
															  SharpDX.Direct3D9.LockFlags.NoSystemLock,
															  out
															  _stream );

			_vertices =
					_stream.ReadRange<T_colorVertex>( _numVertices );

			// The copy is taken before recolouring, so TriLst receives the previous colours; it
			// must hold at least _numVertices elements.
			System.Array.Copy( ( Array )_vertices,
							   ( Array )_buf.TriLst,
							   _vertices.Length );

			for ( idx = 0;
				  idx <= _numVertices - 1;
				  idx++ )
			{
				if ( idx >= start &&
					 idx < end )
				{
					_vertices[idx].Color =
						( uint )_argb;
				}
			}

			// ReadRange left the stream at its end, so it is rewound before the array is written
			// back over the same bytes.
			_stream.Seek( 0, System.IO.SeekOrigin.Begin );
			_stream.WriteRange<T_colorVertex>( _vertices );

			// The buffer stays locked from the LockVertexBuffer call until here.
			_meshes[_meshIndex].UnlockVertexBuffer ();
		}
		/// <summary>
		/// Same lock, read, snapshot, patch, write and unlock sequence as changeMeshColor, for
		/// meshes of texture vertices, with the snapshot going into a T_triangleListBuffer2.
		/// </summary>
		private void changeMeshColor2(
			ref SharpDX.Direct3D9.Mesh[] _meshes,
			ref T_triangleListBuffer2 _buf,
			DRAROVEL_Shape _shp, int _meshIndex,
			ref int _numVertices, ref SharpDX.DataStream _stream,
			ref T_textureVertex[] _vertices,
			ref int _argb,
			int _selIndex, int _part, int _uid,
			bool _useColor,
			System.Drawing.Color _color,
			int _mode
		)
		{
			T_viewer3DInternal viewer = this;

			int idx;
			int start = 0;
			int end = 0;

			if ( _shp == null )
				return;

			if ( !
				viewer.findShapeOffsets
				(
					ref start, ref end, _meshes, _selIndex, _part, _uid,
					_meshIndex,
					_shp,
					_useColor,
					_color, ref _argb,
					_mode
				)
			)
				return;

			_numVertices =
				LorlaRel.D3D.ID3DXMeshExtender.GetNumVertices ( _meshes[_meshIndex] );
			LorlaRel.D3D.ID3DXMeshExtender.LockVertexBuffer ( _meshes[_meshIndex],
															  SharpDX.Direct3D9.LockFlags.NoSystemLock,
															  out
															  _stream );

			_vertices =
				_stream.ReadRange<T_textureVertex>( _numVertices );

			// As in changeMeshColor, TriLst gets the colours from before this change.
			System.Array.Copy( ( Array )_vertices,
							   ( Array )_buf.TriLst,
							   _vertices.Length );

			for ( idx = 0;
				  idx <= _numVertices - 1;
				  idx++ )
			{
				if ( idx >= start &&
					 idx < end )
				{
					_vertices[idx].Color  =
						( uint )_argb;
				}
			}

			_stream.Seek( 0, System.IO.SeekOrigin.Begin );
			_stream.WriteRange<T_textureVertex>( _vertices );

			_meshes[_meshIndex].UnlockVertexBuffer ();
		}

		/// <summary>
		/// Matches changeMeshColor2 step for step, except that the snapshot goes into a
		/// T_triangleListBuffer1.
		/// </summary>
		private void changeMeshColor1(
			ref SharpDX.Direct3D9.Mesh[] _meshes,
			ref T_triangleListBuffer1 _buf,
			DRAROVEL_Shape _shp, int _meshIndex,
			ref int _numVertices, ref SharpDX.DataStream _stream,
			ref T_textureVertex[] _vertices,
			ref int _argb,
			int _selIndex, int _part, int _uid,
			bool _useColor,
			System.Drawing.Color _color,
			int _mode
		)
		{
			T_viewer3DInternal viewer = this;

			int idx;
			int start = 0;
			int end = 0;

			if ( _shp == null )
				return;

			if ( !
				viewer.findShapeOffsets
				(
					ref start, ref end, _meshes, _selIndex, _part, _uid,
					_meshIndex,
					_shp,
					_useColor,
					_color, ref _argb,
					_mode
				)
			)
				return;

			_numVertices =
				LorlaRel.D3D.ID3DXMeshExtender.GetNumVertices ( _meshes[_meshIndex] );
			LorlaRel.D3D.ID3DXMeshExtender.LockVertexBuffer ( _meshes[_meshIndex],
															  SharpDX.Direct3D9.LockFlags.NoSystemLock,
															  out
															  _stream );

			_vertices =
				_stream.ReadRange<T_textureVertex>( _numVertices );

			System.Array.Copy( ( Array )_vertices,
							   ( Array )_buf.TriLst,
							   _vertices.Length );

			for ( idx = 0;
				  idx <= _numVertices - 1;
				  idx++ )
			{
				if ( idx >= start &&
					 idx < end )
				{
					_vertices[idx].Color  =
						( uint )_argb;
				}
			}

			_stream.Seek( 0, System.IO.SeekOrigin.Begin );
			_stream.WriteRange<T_textureVertex>( _vertices );

			_meshes[_meshIndex].UnlockVertexBuffer ();
		}
		/// <summary>
		/// Puts the current object of the read (_read true) or write buffer into a mesh subset
		/// keyed by texture: a texture different from the last one seen on that side opens a new
		/// subset, and a repeated texture reuses the last subset number. Both sides take new
		/// numbers from the single counter curMeshSubset, so a number used on one side is not used
		/// again on the other.
		/// </summary>
		private void setMeshSubset(
			bool _read
		)
		{
			if ( _read )
			{
				if ( !
					 ( curMeshTexR ==
					   pdataTEX_v )
				   )
				{
					curMeshSubset++;
					// Grows the outer table to cover the current tile counter and that tile's
					// inner array to cover the new subset, then records which texture the subset
					// uses.
					LorlaRel.RTL.__Global.SetLength ( ref meshTileInfoR, meshVectTilesCounterTR + 1 );
					LorlaRel.RTL.__Global.SetLength
						( ref meshTileInfoR[meshVectTilesCounterTR], curMeshSubset + 1 );
					meshTileInfoR[meshVectTilesCounterTR][curMeshSubset].Subset =
						curMeshSubset;
					meshTileInfoR[meshVectTilesCounterTR][curMeshSubset].Tex =
						pdataTEX_v;
					curMeshTexR = pdataTEX_v;

					// The subset goes into slot NumObjects, the object being added; Subset must
					// already be long enough for that index.
					vTLBufTR.Subset[vTLBufTR.NumObjects] = curMeshSubset;
					lastMeshSubsetR = curMeshSubset;
				}
				else
				{
					// Same texture as the previous object, so consecutive objects sharing a
					// texture end up in one subset.
					vTLBufTR.Subset[vTLBufTR.NumObjects] = lastMeshSubsetR;
				}
			}
			else
			{
					if ( !
					 ( curMeshTexW ==
					   pdataTEX_v )
				   )
				{
					// Write-side counterpart of the steps above, using the W tables, counter and
					// last-subset field.
					curMeshSubset++;
					LorlaRel.RTL.__Global.SetLength ( ref meshTileInfoW, meshVectTilesCounterTW + 1 );
					LorlaRel.RTL.__Global.SetLength
						( ref meshTileInfoW[meshVectTilesCounterTW], curMeshSubset + 1 );
					meshTileInfoW[meshVectTilesCounterTW][curMeshSubset].Subset =
						curMeshSubset;
					meshTileInfoW[meshVectTilesCounterTW][curMeshSubset].Tex =
						pdataTEX_v;
					curMeshTexW = pdataTEX_v;

					vTLBufTW.Subset[vTLBufTW.NumObjects] = curMeshSubset;
					lastMeshSubsetW = curMeshSubset;
				}
				else
				{
					vTLBufTW.Subset[vTLBufTW.NumObjects] = lastMeshSubsetW;
				}
			}
		}
		/// <summary>
		/// Gives each corner of one triangle a normal from computeNormal, rotating the arguments so
		/// every corner comes first in its own call, then adds the triangle to the texture list
		/// when tinBmp is set or to the colour list otherwise. Only the first three elements of the
		/// chosen array are used, and the other array is not read. The corner positions are also
		/// handed back in _v1 to _v3.
		/// </summary>
		private void addTriangleWithNormals(
			T_textureVertex[] _texVertices,
			ref SharpDX.Vector3 _v1,
			ref SharpDX.Vector3 _v2,
			ref SharpDX.Vector3 _v3,
			T_colorVertex[] _colVertices
		)
		{
			T_viewer3DInternal viewer = this;

			if ( tinBmp )
			{
				_v1 = _texVertices[0].P;
				_v2 = _texVertices[1].P;
				_v3 = _texVertices[2].P;
				_texVertices[0].N = viewer.computeNormal(_v1,_v2,_v3);
				_texVertices[1].N = viewer.computeNormal(_v2,_v3,_v1);
				_texVertices[2].N = viewer.computeNormal(_v3,_v1,_v2);
			}
			else
			{
				_v1 = _colVertices[0].P;
				_v2 = _colVertices[1].P;
				_v3 = _colVertices[2].P;
				_colVertices[0].N = viewer.computeNormal(_v1, _v2, _v3);
				_colVertices[1].N = viewer.computeNormal(_v2, _v3, _v1);
				_colVertices[2].N = viewer.computeNormal(_v3, _v1, _v2);
			}

			if ( tinBmp )
			{
				viewer.addTextureTriangle ( _texVertices[0], _texVertices[1], _texVertices[2] );
			}
			else
			{
				viewer.addColorTriangle ( _colVertices[0], _colVertices[1], _colVertices[2] );
			}
		}
		/// <summary>
		/// Compares only the X and Y distance with pixSize * iVectorSmartSize and is true when it
		/// is strictly larger; Z is ignored. With pixSize 0.5 and iVectorSmartSize 4 the threshold
		/// is 2, so points 3 and 4 apart (distance 5) pass and a distance of exactly 2 does not.
		/// </summary>
		private bool isFarEnough(
			DRAROVEL_Point3D _ptA, DRAROVEL_Point3D _ptB
		)
		{
			double dist;
			dist =
				LorlaRel.RTL.__Global.Sqrt
				(
					LorlaRel.RTL.__Global.Sqr ( _ptA.X - _ptB.X ) + LorlaRel.RTL.__Global.Sqr ( _ptA.Y - _ptB.Y )
				);
			if ( dist >
				 pixSize * iVectorSmartSize )
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		/// <summary>
		/// Output parameters other than the first few are set only for a plane basement. _baseZ is
		/// defaultZ unless that branch finds a vertex at _zMin. The point loop uses each part's own
		/// point count.
		/// </summary>
		private void prepareShapeParams(
			DRAROVEL_Shape _shp,
			ref double _zMin,
			ref double _vectWidth,
			ref double _vectHeight,
			ref double _roughWidth,
			ref double _roughHeight,
			ref DRAROVEL_3DGroundType _ground,
			ref DRAROVEL_3DBasementType _basement,
			ref double _baseZ,
			ref int _numParts,
			ref int _numPoints,
			ref DRAROVEL_Point3D _ptg
		)
		{
			T_viewer3DInternal viewer = this;

			double ratioX, ratioY;
			int part, point;
			int col, row;
			// zMin is the lowest Z of the shape's 3D extent; the four spans come from vectExtent
			// and roughExtent, which makeTextureVertex uses to map coordinates.
			_zMin =
				_shp.Extent3D.ZMin;
			_vectWidth =
				viewer.vectExtent.XMax - viewer.vectExtent.XMin;
			_vectHeight =
				viewer.vectExtent.YMax - viewer.vectExtent.YMin;
			_roughWidth =
				viewer.roughExtent.XMax - viewer.roughExtent.XMin;
			_roughHeight =
				viewer.roughExtent.YMax - viewer.roughExtent.YMin;

			_ground = _shp.Params.Ground;
			_basement = _shp.Params.Basement;
			_baseZ = viewer.defaultZ;

			if ( _basement ==
				 DRAROVEL_3DBasementType.gis3DBasementPlane )
			{
				_numParts =
					_shp.GetNumParts ();
				_numPoints =
					_shp.GetNumPoints ();

				for ( part = 0;
					  part <= _numParts - 1;
					  part++ )
				{
					for ( point = 0;
						  point <= _shp.GetPartSize ( part ) - 1;
						  point++ )
					{
						_ptg =
							_shp.GetPoint3D ( part, point );

						// Only the first point lying exactly at zMin, in part and point order,
						// decides the base height, and the method returns right after it.
						if ( _ptg.Z == _zMin )
						{
							// Maps the point into the DEM grid: with demFrameSize 100 and
							// vectExtent X from 0 to 1000, X 250 gives ratioX 0.75 and col 100 −
							// 75 = 25; with Y from 0 to 1000, Y 900 gives ratioY 0.1 and row 10.
							ratioX =
								( ( viewer.vectExtent.XMax - _ptg.X ) /
								  _vectWidth );
							ratioY =
								( ( viewer.vectExtent.YMax - _ptg.Y ) /
								  _vectHeight );
							col =
								( viewer.demFrameSize -
								  ( int )( LorlaRel.RTL.__Global.Trunc ( ratioX *
															viewer.demFrameSize ) ) );
							row =
								( int )( LorlaRel.RTL.__Global.Trunc ( ratioY *
														  viewer.demFrameSize ) );

							// Cells on the last row or column, or outside the grid, fall back to
							// defaultZ, so getDemHeight is only asked for indices 0 to
							// demFrameSize − 2.
							if ( row < 0 ||
								 row >= viewer.demFrameSize - 1 ||
								 col < 0 ||
								 col >= viewer.demFrameSize - 1
							   )
							{
								_baseZ = viewer.defaultZ;
							}
							else
							{
								_baseZ =
									viewer.getDemHeight
										( col,
										  row );
							}
							return;
						}
					}
				}
			}
		}
		/// <summary>
		/// Builds one texture vertex from a map point: X and Y are mapped from vectExtent into
		/// roughExtent, and Z starts from the DEM height under the point (defaultZ off the grid,
		/// _baseZ for a plane basement) before the ground mode, extrusion and measure offsets are
		/// applied. The normal is fixed to (0, 1, 0) and the colour comes from _argb.
		/// </summary>
		private T_textureVertex makeTextureVertex(
			DRAROVEL_Point3D _ptg, double _zMin, DRAROVEL_ParamsSectionVector _params,
			double _zOffset, double _mOffset, double _vectWidth,
			double _vectHeight, double _roughWidth, double _roughHeight,
			DRAROVEL_3DBasementType _basement, double _baseZ,
			DRAROVEL_3DGroundType _ground,
			int _argb
		)
		{
			double ratioX,
				   scaledZ,
				   origZ, ratioY;
			double demHeight;

			DRAROVEL_Point3D ptg;
			int col, row;
			T_textureVertex vertex = new T_textureVertex();
			ptg = _ptg;
			origZ = ptg.Z;
			// scaledZ is the point's height above the shape's lowest Z, scaled by zFactor and the
			// section's ScaleZ; zFactor 1, ScaleZ 2, Z 15 and zMin 10 give 10.
			scaledZ = zFactor *
											 ( origZ - _zMin ) * _params.ScaleZ;
			// The copy ptg is projected in place by currentVL, leaving _ptg as passed.
			currentVL.Project3D_Ref( ref ptg );

			if ( bIgnoreEllipsoidHeight )
				ptg.Z = origZ;

			// ptg.Z becomes (_zMin + _zOffset) * zFactor, so the later ground formulas work from
			// this value rather than the point's own height.
			ptg.Z = _zMin + _zOffset;
			ptg.Z =
				ptg.Z * zFactor;
			ptg.M =
				ptg.M + _mOffset;
			// Ratios are measured from the maximum edge: with vectExtent X 0 to 1000, roughExtent
			// X −1 to 1 and X 250, ratioX is 0.75 and P.X is 1 − 0.75 * 2 = −0.5. Y is added to
			// roughExtent.YMin, so it is flipped: Y 900 of 0 to 1000 with roughExtent Y −1 to 1
			// gives P.Y −0.8.
			ratioX =
				( vectExtent.XMax - ptg.X ) / _vectWidth;
			ratioY =
				( vectExtent.YMax - ptg.Y ) / _vectHeight;

			vertex.P.X =
				( float )(
					roughExtent.XMax - ratioX * _roughWidth
				);
			vertex.P.Y =
				( float )(
					roughExtent.YMin +
						ratioY * _roughHeight
				);
			// The grid cell is found the same way as in prepareShapeParams, with the same bounds
			// test below.
			col =
				( int )
				( demFrameSize - LorlaRel.RTL.__Global.Trunc
									 ( ratioX *
									   demFrameSize ) );
			row =
				( int )LorlaRel.RTL.__Global.Trunc
					( ratioY * demFrameSize );

			if ( row < 0 ||
				 row >= demFrameSize - 1 ||
				 col < 0 ||
				 col >= demFrameSize - 1 )
			{
				vertex.P.Z = ( float )
													 ( ( defaultZ + ( scaledZ +
																	  _zOffset ) / zUnit ) );
			}
			else
			{
				demHeight =
					getDemHeight
						( col, row );


				// For a plane basement the DEM height under this vertex is replaced by _baseZ, so
				// all vertices of the shape share one base.
				if ( _basement == DRAROVEL_3DBasementType.gis3DBasementPlane )
				{
					demHeight =
						_baseZ;
				}

				vertex.P.Z = ( float )
													 ( ( demHeight +
														 ( scaledZ +
														   _zOffset ) / zUnit ) );
			}

			// Relative ground adds the projected height on top of the base; absolute ground
			// replaces the whole Z, dropping the DEM or default base; any other ground type keeps
			// the base value.
			if ( _ground ==
				 DRAROVEL_3DGroundType.gis3DGroundRelative )
			{
				vertex.P.Z =
					( float )( vertex.P.Z +
							   projFactor * ( ptg.Z /
											  zUnit ) );
			}
			else if ( _ground ==
					  DRAROVEL_3DGroundType.gis3DGroundAbsolute )
			{
				vertex.P.Z =
					( float )( projFactor *
							 ( ptg.Z +
								 scaledZ -
								 zLevel ) /
							 zUnit );
			}

			// A non-zero measure, after adding _mOffset, raises the vertex by M * projFactor *
			// mFactor / zUnit.
			if ( ptg.M != 0 )
			{
				vertex.P.Z = ( float )
													 ( vertex.P.Z +
													   ptg.M *
													   projFactor * mFactor / zUnit )
					;
			}
			vertex.N =
				__Global.D3DXVector3Init ( 0, 1, 0 );
			vertex.Color =
				( uint )_argb;

			return vertex;
		}

		/// <summary>
		/// True when vertex _count − 1 has exactly the same float position as vertex 0; _count must
		/// be at least 1 and within the array, and a count of 1 compares vertex 0 with itself.
		/// </summary>
		private bool isClosedRing(
			int _count,
			T_textureVertex[] _vertices
		)
		{
			if ( _vertices[0].P.X == _vertices[_count - 1].P.X &&
				 _vertices[0].P.Y == _vertices[_count - 1].P
					 .Y &&
				 _vertices[0].P.Z == _vertices[_count - 1].P
					 .Z )
			{
				return true;
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Adds edge lines from each vertex to the next and from the last back to the first, in
		/// colour _argb with the vertices' normals. A layer that ignores shape parameters follows
		/// the viewer's vectorEdges setting; otherwise _customEdges chooses between _drawOutline
		/// and vectorEdges.
		/// </summary>
		private void drawEdges(
			int _count,
			DRAROVEL_Shape _shp, bool _customEdges, bool _drawOutline,
			T_textureVertex[] _vertices,
			int _argb
		)
		{
			T_viewer3DInternal viewer = this;

			int idx;
			T_colorVertex vertexA;
			T_colorVertex vertexB;
			vertexA = new T_colorVertex();
			vertexB = new T_colorVertex();
			if ( !_shp.Layer.IgnoreShapeParams )
			{
				if ( !_customEdges )
				{
					if ( !vectorEdges )
						return;
				}
				else
				{
					if ( !_drawOutline )
						return;
				}
			}
			else
			{
				if ( !vectorEdges )
					return;
			}

			for ( idx = 0;
				  idx <= _count - 2;
				  idx++ )
			{
				vertexA.P =
					_vertices[idx].P;
				vertexA.N =
					_vertices[idx].N;
				vertexA.Color =
					( uint )_argb;
				vertexB.P =
					_vertices[idx + 1].P;
				vertexB.N =
					_vertices[idx + 1].N;
				vertexB.Color =
					( uint )_argb;
				viewer.addEdgeLine(
																					 vertexA,
																					 vertexB );
			}

			// The closing segment is added even when the ring already repeats its first point, and
			// with _count 1 it joins vertex 0 to itself.
			vertexA.P =
				_vertices[_count - 1].P;
			vertexA.N =
				_vertices[_count - 1].N;
			vertexA.Color =
				( uint )_argb;
			vertexB.P =
				_vertices[0].P;
			vertexB.N =
				_vertices[0].N;
			vertexB.Color =
				( uint )_argb;
			viewer.addEdgeLine(
																				 vertexA,
																				 vertexB );
		}
		/// <summary>
		/// Sets normals on a wall strip stored as vertex pairs (even index and the following odd
		/// index). For each pair, two face normals from the current vertex are summed and halved
		/// without renormalising, and both vertices of the pair receive the result; multipoint
		/// source shapes use a swapped argument order.
		/// </summary>
		private void computeWallNormals(
			int _count,
			ref T_textureVertex[] _vertices
		)
		{
			T_viewer3DInternal viewer = this;

			SharpDX.Vector3 sum, normal2, normal1,
				 nextTop, nextBottom, current, previous;
			int idx, count;
			idx = 0;

			// The loop stops before the final pair: for _count 8 it handles pairs at 0, 2 and 4,
			// and for the first pair the previous vertex is count − 4, here 4.
			for ( count =
					  _count;
				  idx < count - 3;
				  idx = idx + 2 )
			{
				current =
					viewer.vertexPosition
						( idx, _vertices );

				if ( idx == 0 )
					previous =
						viewer.vertexPosition
							( count - 4, _vertices );
				else
					previous =
						viewer.vertexPosition
							( idx - 2, _vertices );
				nextBottom =
					viewer.vertexPosition
						( idx + 1, _vertices );
				nextTop =
					viewer.vertexPosition
						( idx + 2, _vertices );

				if ( viewer.srcShpType == DRAROVEL_ShapeType.gisShapeTypeMultiPoint )
				{
					normal1 =
						viewer.computeNormal
							( current, nextBottom, previous );
					normal2 =
						viewer.computeNormal
							( current, nextTop, nextBottom );
				}
				else
				{
					normal1 =
						viewer.computeNormal
							( current, previous, nextBottom );
					normal2 =
						viewer.computeNormal
							( current, nextBottom, nextTop );
				}

				LorlaRel.D3D.__Global.D3DXVec3Add
					( out sum, normal1, normal2 );
				sum.X =
					( float )( sum.X / 2 );
				sum.Y =
					( float )( sum.Y / 2 );
				sum.Z =
					( float )( sum.Z / 2 );
				_vertices[idx].N =
					 sum;
				_vertices[idx + 1].N =
					sum;
			}

			// idx now points at the pair after the last one handled (6 for _count 8), which takes
			// the normals of pair 0; with an odd _count such as 7, pair 4 is set here and vertex 6
			// keeps its normal.
			_vertices[idx].N =
				_vertices[0].N;
			_vertices[idx + 1].N =
				_vertices[1].N;
		}
		/// <summary>
		/// Copies the position of _vertices[_index] into a new Vector3, field by field.
		/// </summary>
		private SharpDX.Vector3 vertexPosition
			(
				int _index, T_textureVertex[] _vertices
			)
		{

			SharpDX.Vector3 res, pos, result;
			pos =
				new SharpDX.Vector3();
			pos.X =
				_vertices[_index].P.X;
			pos.Y =
				_vertices[_index].P.Y;
			pos.Z =
				_vertices[_index].P.Z;
			res =
				pos;
			result =
				res;
			return result;
		}
	}
}
