/*
 * Reads one polyline-style DXF entity from the group-code stream and turns it into line parts of
 * the current vector shape. ReadEntity first collects header groups: handle, layer, colour,
 * linetype, lineweight, elevation, extrusion direction, flags and mesh counts. It then hands each
 * vertex record to ReadVertex, which appends to the shared points and edgeIndices fields. The
 * flags decide how those arrays become geometry: bit 16 gives a vertex grid, bit 64 gives face
 * edges, and otherwise one part is built with bulge arcs expanded. Finally the shape is unlocked
 * and assigned a sub-layer.
 */
namespace LorlaRel.NDK
{
	public partial class DRAROVEL_LayerDXF : DRAROVEL_LayerVector
	{
		private void ReadEntity()
		{
#pragma warning disable 162, 219, 429
			if( AliasResources.KeyVerifier.eIyZVkxnm( 10188 ) == true ) return ;

			int i, j, c;
			string sEntity, lname;
			int flags;
			int scolor;
			double elevation;
			DRAROVEL_Point3D p;
			string linetype = null;
			string lineweight = null;
			// Polyline mesh sizes
			int pPolyMeshMCount, pPolyMeshNCount, pSmoothMCount, pSmoothNCount;

			// points and edgeIndices are fields that ReadVertex appends to, so they are cleared
			// here to keep vertices from a previous entity out of this one.
			currentShape = null;
			flags               = 0;
			sEntity             = "";
			lname               = "";
			scolor              = 0;
			elevation           = 0;
			p                   = new DRAROVEL_Point3D();
			p.X                 = 0;
			p.Y                 = 0;
			// The extrusion direction defaults to (0,0,1); groups 210/220/230 overwrite its
			// components, and it is handed to PrepareEntityMatrix once the header is read.
			p.Z                 = 1;
			pPolyMeshMCount     = 0;
			pPolyMeshNCount     = 0;
			pSmoothMCount       = 0;
			pSmoothNCount       = 0;

			// Point3D
			points = null;
			edgeIndices = null;

			// When the current group is a layer group (code 8) that ShouldPassBlock rejects, the
			// whole entity is skipped before anything is consumed.
			if( ( IsGroupCodeValue( 8, "" ) == true ) && ( ShouldPassBlock( currentValue ) == false ) )
				return;

			ReadNextGroup();

			// The header loop ends at the next code 0 group, which starts the first sub-record of
			// the entity.
			while ( endOfData == false && IsGroupCodeValue( 0, "" ) == false )
			{
				if( IsGroupCodeValue( 5, "" ) == true )
				{
					sEntity = currentValue;
				}
				else
				if( IsGroupCodeValue( 8, "" ) == true )
				{
					lname = currentValue;
					// A layer name equal to this resource string is replaced by defaultLayerName,
					// so the shape's sub-layer lookup at the end uses the default name.
					if( lname == AliasResources.KeyVerifier.eRBOVaylL( 307288 ) )
						lname = defaultLayerName;
				}
				else
				if( IsGroupCodeValue( 62, "" ) == true )
				{
					scolor =
						LorlaRel.RTL.__Global.StrToInt( currentValue );
				}
				else
				if( IsGroupCodeValue( 6, "" ) == true )
				{
					linetype = currentValue;
				}
				else
				if( IsGroupCodeValue( 370, "" ) == true )
				{
					lineweight = currentValue;
				}
				else
				if( IsGroupCodeValue( 30, "" ) == true )
				{
					elevation =
						__Global.DotStrToFloat( currentValue );
				}
				else
				if( IsGroupCodeValue( 210, "" ) == true )
				{
					p.X =
						__Global.DotStrToFloat( currentValue );
				}
				else
				if( IsGroupCodeValue( 220, "" ) == true )
				{
					p.Y =
						__Global.DotStrToFloat( currentValue );
				}
				else
				if( IsGroupCodeValue( 230, "" ) == true )
				{
					p.Z =
						__Global.DotStrToFloat( currentValue );
				}
				else
				if( IsGroupCodeValue( 70, "" ) == true )
				{
					flags =
						LorlaRel.RTL.__Global.StrToInt( currentValue );
				}
				else
				if( IsGroupCodeValue( 71, "" ) == true )
				{
					pPolyMeshMCount =
						LorlaRel.RTL.__Global.StrToInt( currentValue );
				}
				else
				if( IsGroupCodeValue( 72, "" ) == true )
				{
					pPolyMeshNCount =
						LorlaRel.RTL.__Global.StrToInt( currentValue );
				}
				else
				if( IsGroupCodeValue( 73, "" ) == true )
				{
					pSmoothMCount =
						LorlaRel.RTL.__Global.StrToInt( currentValue );
				}
				else
				if( IsGroupCodeValue( 74, "" ) == true )
				{
					pSmoothNCount =
						LorlaRel.RTL.__Global.StrToInt( currentValue );
				}
				else
				if( IsGroupCodeValue( 1001,
					AliasResources.KeyVerifier.eRBOVaylL( 307294 )
				) == true )
				{
					// An extended-data group with the matching application name creates the shape
					// record immediately, so that ReadXDataFields can consume the extended-data
					// groups that follow.
					AddArcRecord(
						p, flags, sEntity, lname, elevation, scolor, linetype, lineweight
					);
					ReadXDataFields();
				}

				ReadNextGroup();
			}

			PrepareEntityMatrix(p);

			// Sub-records are scanned until a code 0 group whose value matches the terminating
			// resource string. Matching vertex records go to ReadVertex, which stops on the next
			// code 0 group; any other group is skipped.
			while ( endOfData == false && IsGroupCodeValue( 0,
					AliasResources.KeyVerifier.eRBOVaylL( 307304 )
				) == false
			)
			{
				if ( IsGroupCodeValue( 0,
						AliasResources.KeyVerifier.eRBOVaylL( 307320 )
					)
				)
				{
					ReadVertex( elevation );
				}
				else
					ReadNextGroup();
			}

			// The terminator record's own groups are skipped, leaving the reader on the code 0
			// group that starts the next entity.
			ReadNextGroup();
			while( endOfData == false && IsGroupCodeValue( 0, "" ) == false )
				ReadNextGroup();

			if ( ( points?.Length ?? 0 ) > 0 )
			{
				if ( ( flags & 16 ) != 0 )
				{
					// Vertex grid
					AddArcRecord(
						p, flags, sEntity, lname, elevation, scolor,
						linetype, lineweight
					);

					// Non-zero smooth-surface counts take precedence over the plain mesh counts.
					if ( pSmoothMCount != 0 )
						pPolyMeshMCount =
							pSmoothMCount;

					if ( pSmoothNCount != 0 )
						pPolyMeshNCount =
							pSmoothNCount;

					// M is clamped so every grid index stays inside points. Example: 10 points
					// with N = 3 gives M at most 3, so the highest index is 2*3+2 = 8.
					if ( pPolyMeshNCount > 0 &&
						 pPolyMeshMCount > points.Length / pPolyMeshNCount )
						pPolyMeshMCount =
							points.Length / pPolyMeshNCount;

					currentShape.AddPart();

					// Each grid cell emits point pairs into one part. The first pair links it to
					// the next row, or wraps to row 0 when flag bit 1 is set. The second links it
					// to the next column, or wraps to column 0 with bit 32. Example: M = N = 2
					// with no wrap bits yields segments 0-2, 0-1, 1-3 and 2-3.
					for( i = 0; i <= pPolyMeshMCount - 1; i++ )
					{
						for( j = 0; j <= pPolyMeshNCount - 1; j++ )
						{
							if ( i < pPolyMeshMCount - 1 )
							{
								currentShape.AddPoint3D(
									TransformPoint(
										points[i * pPolyMeshNCount + j]
									)
								);
								currentShape.AddPoint3D(
									TransformPoint(
										points[(i + 1) * pPolyMeshNCount + j]
									)
								);
							}
							else
							if ( ( flags & 1 ) == 1 )
							{
								currentShape.AddPoint3D(
									TransformPoint(
										points[i * pPolyMeshNCount + j]
									)
								);
								currentShape.AddPoint3D(
									TransformPoint(
										points[j]
									)
								);
							}
							if ( j < pPolyMeshNCount - 1 )
							{
								currentShape.AddPoint3D(
									TransformPoint(
										points[i * pPolyMeshNCount + j]
									)
								);
								currentShape.AddPoint3D(
									TransformPoint(
										points[i * pPolyMeshNCount + j + 1]
									)
								);
							}
							else
							if ( ( flags & 32 ) == 32 )
							{
								currentShape.AddPoint3D(
									TransformPoint(
										points[i * pPolyMeshNCount + j]
									)
								);
								currentShape.AddPoint3D(
									TransformPoint(
										points[i * pPolyMeshNCount]
									)
								);
							}
						}
					}
				} // if vertex grid
				else
				if ( ( flags & 64 ) == 64 )
				{
					// Vertex mesh
					AddArcRecord(
						p, flags, sEntity, lname, elevation, scolor,
						linetype, lineweight
					);

					// Each edgeIndices row holds up to four 1-based vertex indices of a face. A
					// negative index suppresses the segment starting at that corner but still
					// serves, through Abs, as an end point. Example: [1,2,-3,0] draws 1-2 and 2-3
					// but not 3-1.
					for( i = 0; i <= (edgeIndices?.Length ?? 0) - 1; i++ )
					{
						// A row whose first or second index is zero yields no segments at all.
						if(
							( edgeIndices[i][0] == 0 )
							||
							( edgeIndices[i][1] == 0 )
						)
						{
							continue;
						}

						// Range checking accepts zero as well, so rows with empty third or fourth
						// slots pass here and are handled by the zero tests below.
						if(
							!IsVertexIndexInRange( edgeIndices[i][0] )
							||
							!IsVertexIndexInRange( edgeIndices[i][1] )
							||
							!IsVertexIndexInRange( edgeIndices[i][2] )
							||
							!IsVertexIndexInRange( edgeIndices[i][3] )
						)
						{
							continue;
						}

						if ( edgeIndices[i][0] > 0 )
						{
							currentShape.AddPart();

							currentShape.AddPoint3D(
								TransformPoint(
									points[edgeIndices[i][0] - 1]
								)
							);
							currentShape.AddPoint3D(
								TransformPoint(
									points[LorlaRel.RTL.__Global.Abs(edgeIndices[i][1]) - 1]
								)
							);
						}

						// With no third index, only the first edge of the row is drawn.
						if ( edgeIndices[i][2] == 0 )
						{
							continue;
						}

						if ( edgeIndices[i][1] > 0 )
						{
							currentShape.AddPart();

							currentShape.AddPoint3D(
								TransformPoint(
									points[edgeIndices[i][1] - 1]
								)
							);
							currentShape.AddPoint3D(
								TransformPoint(
									points[LorlaRel.RTL.__Global.Abs(edgeIndices[i][2]) - 1]
								)
							);
						}

						// A zero fourth index closes a triangle with 3-1; otherwise a quad draws
						// 3-4 and then 4-1.
						if ( edgeIndices[i][3] == 0 )
						{
							if ( edgeIndices[i][2] > 0 )
							{
								currentShape.AddPart();

								currentShape.AddPoint3D(
									TransformPoint(
										points[edgeIndices[i][2] - 1]
									)
								);
								currentShape.AddPoint3D(
									TransformPoint(
										points[LorlaRel.RTL.__Global.Abs(edgeIndices[i][0]) - 1]
									)
								);
							}
						}
						else
						{
							if ( edgeIndices[i][2] > 0 )
							{
								currentShape.AddPart();

								currentShape.AddPoint3D(
									TransformPoint(
										points[edgeIndices[i][2] - 1]
									)
								);
								currentShape.AddPoint3D(
									TransformPoint(
										points[LorlaRel.RTL.__Global.Abs(edgeIndices[i][3]) - 1]
									)
								);
							}

							if ( edgeIndices[i][3] > 0 )
							{
								currentShape.AddPart();

								currentShape.AddPoint3D(
									TransformPoint(
										points[edgeIndices[i][3] - 1]
									)
								);
								currentShape.AddPoint3D(
									TransformPoint(
										points[LorlaRel.RTL.__Global.Abs(edgeIndices[i][0]) - 1]
									)
								);
							}
						} // else if [3]
					} // for i
				} // else if [64]
				else
				{
					AddArcRecord(
						p, flags, sEntity, lname, elevation, scolor,
						linetype, lineweight
					);

					currentShape.AddPart();

					// The plain polyline case puts all vertices into a single part.
					c = points?.Length ?? 0;
					for (i = 0; i < c; i += 1)
					{
						// M holds the bulge read from group 42. Zero means a straight vertex; a
						// non-zero bulge makes AddBulgeSegment build the arc from this vertex to
						// the next, except on the last vertex, which is added as a plain point.
						if ( points[i].M == 0 )
						{
							currentShape.AddPoint3D(
								TransformPoint(
									points[i]
								)
							);
						}
						else
						{
							if ( i >= ( points?.Length ?? 0 ) - 1 )
							{
								currentShape.AddPoint3D(
									TransformPoint(
										points[i]
									)
								);
							}
							else
							{
								AddBulgeSegment(
									points[i],
									points[i + 1]
								);
							}
						} // if normal point
					} // for all points
				}
			}

			// currentShape stays null when no record was added, for example for an entity with no
			// vertices and no matching extended-data group.
			if ( currentShape != null )
			{
				currentShape.Unlock();
				currentShape.Layer =
					findSubLayer( lname );
			}
		}

		/// <summary>
		/// Reads the groups of one vertex record up to the next code 0 group. It sets the
		/// coordinates, bulge and flags of a fresh point, may add a face row, and appends the point
		/// to points.
		/// </summary>
		private void ReadVertex( double elevation )
		{
			if( AliasResources.KeyVerifier.eIyZVkxnm( 10192 ) ) return;

			DRAROVEL_Point3D p;
			int flags = 0;

			ReadNextGroup();

			// The point starts at zero in all four components, so a missing bulge group leaves M
			// at 0 and the vertex counts as straight.
			p = __Global.GisPoint3D(0,0,0,0);

			while ( endOfData == false && IsGroupCodeValue( 0, "" ) == false )
			{
				if( IsGroupCodeValue( 10, "" ) == true )
				{
					p.X =
						__Global.DotStrToFloat( currentValue );
				}
				else
				if( IsGroupCodeValue( 20, "" ) == true )
				{
					p.Y =
						__Global.DotStrToFloat( currentValue );
				}
				else
				if( IsGroupCodeValue( 30, "" ) == true )
				{
					p.Z =
						__Global.DotStrToFloat( currentValue );
				}
				else
				if( IsGroupCodeValue( 42, "" ) == true )
				{
					// If the bulge fails to parse, M keeps its previous value of 0.
					try {
					p.M =
						__Global.DotStrToFloat( currentValue );
					} catch( System.Exception e ){}
				}
				else
				if( IsGroupCodeValue( 70, "" ) == true )
				{
					flags =
						LorlaRel.RTL.__Global.StrToInt( currentValue );

					// A record whose flags lack bit 64 starts a new four-slot row in edgeIndices;
					// groups 71 to 74 below fill that row's slots.
					if ( ( flags & 64 ) == 0 )
					{
						// The ref local aliases the field so SetLength resizes edgeIndices itself;
						// the previous length is taken from the separate copy.
						ref int[][] indices = ref edgeIndices;
						int[][] oldIndices = edgeIndices;
						LorlaRel.RTL.__Global.SetLength<int>(
							ref indices,
							(oldIndices?.Length ?? 0) + 1,
							4
						);
					}
				}
				else
				if( IsGroupCodeValue( 71, "" ) == true )
				{
					// Index groups arriving before any row exists are dropped.
					if ( ( edgeIndices?.Length ?? 0 ) > 0 )
						edgeIndices[( edgeIndices?.Length ?? 0 ) - 1][0] =
							LorlaRel.RTL.__Global.StrToInt( currentValue );
				}
				else
				if( IsGroupCodeValue( 72, "" ) == true )
				{
					if ( ( edgeIndices?.Length ?? 0 ) > 0 )
						edgeIndices[( edgeIndices?.Length ?? 0 ) - 1][1] =
							LorlaRel.RTL.__Global.StrToInt( currentValue );
				}
				else
				if( IsGroupCodeValue( 73, "" ) == true )
				{
					if ( ( edgeIndices?.Length ?? 0 ) > 0 )
						edgeIndices[( edgeIndices?.Length ?? 0 ) - 1][2] =
							LorlaRel.RTL.__Global.StrToInt( currentValue );
				}
				else
				if( IsGroupCodeValue( 74, "" ) == true )
				{
					if ( ( edgeIndices?.Length ?? 0 ) > 0 )
						edgeIndices[( edgeIndices?.Length ?? 0 ) - 1][3] =
							LorlaRel.RTL.__Global.StrToInt( currentValue );
				}

				ReadNextGroup();
			}

			// Every record except one whose flags equal exactly 16 is appended to points,
			// including face records. M is copied explicitly, and a non-zero entity elevation
			// replaces the vertex Z.
			if ( flags != 16 )
			{
				ref DRAROVEL_Point3D[] vertices = ref points;
				DRAROVEL_Point3D[] oldVertices = points;
				LorlaRel.RTL.__Global.SetLength<DRAROVEL_Point3D>(
					ref vertices,
					(oldVertices?.Length ?? 0) + 1
				);
				points[( points?.Length ?? 0 ) - 1] = p;
				points[( points?.Length ?? 0 ) - 1].M = p.M;

				// fixup the 2D vertex to correct elevation
				if (elevation != 0)
				{
					points[( points?.Length ?? 0 ) - 1].Z = elevation;
				}
			}
#pragma warning restore 162, 219, 429
		}

		/// <summary>
		/// Accepts indices from -count to count, zero included. Example: with 4 points, -4 through
		/// 4 pass, and callers use Abs(index) - 1 as the array position.
		/// </summary>
		private bool IsVertexIndexInRange( int index )
		{
			int count = points?.Length ?? 0;
			return index >= -count && index <= count;
		}
	}
}
