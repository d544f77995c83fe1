/*
 * Turns vector-layer shapes into 3D render data for the viewer and collects the resulting
 * triangles and points in fixed-capacity vertex buffers. processShape filters a shape, recurses
 * into complex shapes, clips it to cutVectExtentV, optionally simplifies it, and builds a
 * T_shapeObject carrying colours, textures, Z/M offsets and label data. It then draws it through
 * drawMultiPatch, or through prepareShapeObject and drawShapeObject, which dispatches by shape
 * type; a shape with a label bitmap adds one entry to labelInfo. addTinPolygon projects the first
 * three vertices of each polygon part into roughExtent space for addTinTriangle. The add*Triangle
 * and addPoint helpers share a 58248-slot limit and call the matching flush routine before writing
 * when a buffer is full.
 */
using System.Drawing;
using System.Security.Permissions;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Reflection;
using LorlaRel.NDK;
using LorlaRel.RTL;
using Microsoft.Win32;

namespace LorlaRel.NDK {
	#region T_viewer3DInternal

	/// <summary>
	///   Viewer 3D engine internal structure.
	/// </summary>
	internal partial class T_viewer3DInternal : DRAROVEL_BaseObjectDisposable
	{
		#region classProcedures

			/// <summary>
			///   Process a shape from a vector layer.
			/// </summary>
			private void processShape(
				DRAROVEL_Shape shape,
				ref bool failed
			)
			{
			// When switch 4172 is set the whole body is skipped, so failed keeps whatever value
			// the caller passed in.
			if(CodeGuard.Switches.IsSet(4172)){
			}else{
				DRAROVEL_ShapeType  shapeType;
				int             level      = 0;
				DRAROVEL_Shape      simplified, clipped   ;
				DRAROVEL_ShapeComplex complex;
				int             smartSize;
				DRAROVEL_ParamsSectionVector prm;
				T_shapeObject   shpObj     ;
				int             idx, count;
				double          labelZ=0, labelB=0;

				// Hidden or deleted shapes return before failed is reset, so the caller's value is
				// left as it was.
				if (shape.IsHidden || shape.IsDeleted)
					return;
				DRAROVEL_Point      labelPoint;
				DRAROVEL_LayerAbstract layer;
				System.Drawing.Color transparentColor = System.Drawing.Color.Maroon ;

				failed = false;

				prm = shape.Params;
			
				clipped = null;
				simplified = null;

				shapeType = shape.ShapeType;
				// falseMultiPatch is a field reset for every shape; it becomes true only when a
				// TIN polygon is re-typed as a multipatch below.
				falseMultiPatch = false;

				// A complex shape creates no shape object of its own; each child goes through
				// processShape with the same failed reference, so after the loop failed holds
				// whatever the last child that reached its reset left there.
				if (shapeType == DRAROVEL_ShapeType.gisShapeTypeComplex)
				{
					complex = shape as DRAROVEL_ShapeComplex;

					count = complex.ShapesCount;
					for (idx = 0 ; idx <= count -1; idx++)
					{
						processShape(
							complex.GetShape( idx ),
							ref failed
						);
                    }
					return;
				}

				// Arcs whose line width rounds to zero pixels would draw nothing, so they are
				// dropped and reported as success.
				if (
						(shapeType == DRAROVEL_ShapeType.gisShapeTypeArc) &&
						 (oGIS.TwipsToPixels(shape.Params.Line.Width)== 0)
				   )
				{
					failed = false;
					return;
				}

				if ((shapeType == DRAROVEL_ShapeType.gisShapeTypePoint) ||
					(shapeType == DRAROVEL_ShapeType.gisShapeTypeMultiPoint))
				{
					// Point thinning: the marker SmartSize in pixels, at least 1, is used as a
					// modulus on Uid. With 3 pixels, Uid 9 is drawn and Uid 7 (7 % 3 = 1) is
					// skipped; a SmartSize of 0 pixels becomes 1, so every point passes this test.
					// A zero pixel marker size skips the point.
					count = oGIS.TwipsToPixels(shape.Params.Marker.SmartSize);
					if (count < 1)
						count = 1;

					if ((oGIS.TwipsToPixels(shape.Params.Marker.Size) == 0) || ((shape.Uid % count) !=0))

					{
						failed = false;
						return;
					}
				}

				if (shapeType == DRAROVEL_ShapeType.gisShapeTypePolygon)
				{
					// Polygons rejected by checkTinPolygon are skipped as success. When shpIsTin
					// is true afterwards, only the local shapeType changes to multipatch, so the
					// shape object and the final draw step treat it as a multipatch.
					if (!checkTinPolygon(shape))
					{
						failed = false;
						return;
					}
					if (shpIsTin == true)
					{
						shapeType = DRAROVEL_ShapeType.gisShapeTypeMultiPatch;
						falseMultiPatch = true;
					}
				}

				// The extent check is applied only to non-TIN, non-point shapes and only when
				// simplification is on; a false result returns with failed already false, and
				// level may be filled in by checkShapeExtent.
				if (!shpIsTin)
				{
					if (bVectorSimplification)
					{
						if ((shapeType != DRAROVEL_ShapeType.gisShapeTypePoint) &&
							(shapeType != DRAROVEL_ShapeType.gisShapeTypeMultiPoint))
						{
							if (!checkShapeExtent(shape.Extent, ref level))
								return;
						}

					}
				}
				
				// A shape not fully inside cutVectExtentV is replaced by its intersection with it,
				// which is a new object; a shape fully inside is used as is, so clipped == shape
				// later means nothing extra needs freeing.
				if (shapeType == DRAROVEL_ShapeType.gisShapeTypePolygon)
				{
					if (!(shape.IsInsideExtent(cutVectExtentV, DRAROVEL_InsideType.gisInsideTypeFull)))
						clipped = shape.GetIntersect(cutVectExtentV);
					else
						clipped = shape;
				}
				else
				{
					if (!(shape.IsInsideExtent(cutVectExtentV, DRAROVEL_InsideType.gisInsideTypeFull)))
						clipped = shape.GetIntersect(cutVectExtentV);
					else
						clipped = shape;

					// For non-polygon types an empty intersection ends processing and is counted
					// as success.
					if (clipped == null)
					{
						if (clipped != shape)
						{
							object temp = clipped;
							LorlaRel.NDK.__Global.FreeObject( ref temp );
							clipped = (DRAROVEL_Shape)temp;
						}
						failed = false;
						return;
					}
				}

				// Every 1000th value of shpNo (for example 0, 1000, 2000) gives HourglassShake a
				// turn; a true result abandons this shape.
				if ((shpNo % 1000) == 0)
				if (oGIS.HourglassShake() == true)
					return;

				// iVectorSmartSize is saved here and written back after simplification, so any
				// change simplifyShape makes to that field does not persist.
				smartSize = iVectorSmartSize;

				// Only arcs and polygons are simplified, and only with bVectorSimplification on;
				// every other type goes on with the clipped shape unchanged.
				if (((shapeType == DRAROVEL_ShapeType.gisShapeTypeArc) ||
					 (shapeType == DRAROVEL_ShapeType.gisShapeTypePolygon)) &&
					(bVectorSimplification == true))
				{
					simplified = simplifyShape(clipped);
				}
				else
				{
					simplified = clipped;
				}

				iVectorSmartSize = smartSize;

				// The clipped intermediate is freed only when it is neither the source shape nor
				// the object simplified now refers to, since either of those is still needed
				// below.
				if (clipped != shape && clipped != simplified)
				{
					object temp = clipped;
					LorlaRel.NDK.__Global.FreeObject( ref temp );
					clipped = (DRAROVEL_Shape)temp;
				}

				// A null result from clipping or simplification ends the shape without drawing it.
				if (simplified == null)
				{
					if (simplified != shape)
					{
						object temp = simplified;
						LorlaRel.NDK.__Global.FreeObject( ref temp );
						simplified = (DRAROVEL_Shape)temp;
					}
					return;
				}

				// shapeType may already be multipatch here for a TIN polygon. shpNo advances only
				// once an object exists, which drives the 1000-shape progress checks.
				shpObj = new T_shapeObject( shapeType, shape.Uid, currentVL );
				if (shpObj == null)
				{
					if (simplified != shape)
					{
						object temp = simplified;
						LorlaRel.NDK.__Global.FreeObject( ref temp );
						simplified = (DRAROVEL_Shape)temp;
					}
					return;
				}
				shpNo = shpNo + 1;

				// Ground and basement come from the current layer, while Z and M scale and offset
				// come from the shape's own parameters.
				shpObj.Ground    = currentVL.Params.Ground;
				shpObj.Basement  = currentVL.Params.Basement;
 
				shpObj.ScaleZ     = prm.ScaleZ;
				shpObj.FalseZ     = prm.FalseZ  ;
				layer = currentVL as DRAROVEL_LayerAbstract;
				// A per-feature Z offset read from the named field of the simplified shape
				// overrides the fixed FalseZ; for a field value of 12 and a Factor of 0.5 the
				// offset becomes 6. The Z field setting is read from the layer's parameters,
				// whereas the M field below is read from the shape's.
				if ((layer.Params.FalseZEx.Field != null) &&
					(layer.Params.FalseZEx.Field.Length > 0))
				{
					shpObj.FalseZ    = LorlaRel.NDK.__Global.VarToDouble(simplified.GetField(layer.Params.FalseZEx.Field));
					shpObj.FalseZ    = shpObj.FalseZ * layer.Params.FalseZEx.Factor;
				}

				shpObj.ScaleM     = prm.ScaleM;
				shpObj.FalseM     = prm.FalseM;
				// Same per-feature override for the M offset, scaled by FalseMEx.Factor.
				if ((prm.FalseMEx.Field != null) &&
					(prm.FalseMEx.Field.Length > 0))
				{
					shpObj.FalseM    = LorlaRel.NDK.__Global.VarToDouble(simplified.GetField(prm.FalseMEx.Field));
					shpObj.FalseM    = shpObj.FalseM * prm.FalseMEx.Factor;
				}

				shpObj.IsSelected  = shape.IsSelected;
				shpObj.Centroid    = shape.Centroid();
				// LabelBitmap starts as null so that a bitmap present after the label step means
				// prepareLabel produced one for this shape.
				shpObj.LabelBitmap = null;

				// A label is prepared only in label mode and only when the shape's label point
				// lies inside cutVectExtentV; the point is converted with mapPoint first.
				if (labelMode == true)
				{
					labelPoint = shape.PointOnShape();
					if (isPointInExtent(labelPoint, cutVectExtentV) == true)
					prepareLabel(
						mapPoint(labelPoint), shape, shpObj);
				}




				// Polygons and multipatches take Area styling, arcs take Line styling with a
				// width, and points and multipoints take Marker styling with a size and style. A
				// clear fill pattern hides the ceiling and a clear outline pattern hides the
				// walls; textures are prepared only for bitmaps that are set.
				switch (shapeType)
				{
					case DRAROVEL_ShapeType.gisShapeTypeMultiPatch:
					case DRAROVEL_ShapeType.gisShapeTypePolygon:
						shpObj.Color         = prm.Area.Color ;
						shpObj.OutlineColor  = prm.Area.OutlineColor ;
                      
					
						if (prm.Area.Pattern == DRAROVEL_BrushStyle.gisBsClear)
							shpObj.ShowCeiling   = false;
						else
							shpObj.ShowCeiling   = true ;

						if (prm.Area.OutlinePattern == DRAROVEL_BrushStyle.gisBsClear)
							shpObj.ShowWalls     = false;
						else
							shpObj.ShowWalls     = true ;

						if (prm.Area.Bitmap != null)
							shpObj.Texture = (oTextureHelper as T_textureHelper).Prepare(
							pD3DDevice, prm.Area.Bitmap);

						if (prm.Area.OutlineBitmap != null)
							shpObj.OutlineTexture = (oTextureHelper as T_textureHelper).Prepare(
							pD3DDevice, prm.Area.OutlineBitmap);

						break;

					case DRAROVEL_ShapeType.gisShapeTypeArc :
						shpObj.Color         = prm.Line.Color ;
						shpObj.OutlineColor  = prm.Line.OutlineColor ;
						shpObj.Size          = twipsToSize(prm.Line.Width);

						if (prm.Line.Pattern == DRAROVEL_PenStyle.gisPsClear)
							shpObj.ShowCeiling  = false;
						else
							shpObj.ShowCeiling  = true ;

						if (prm.Line.OutlinePattern == DRAROVEL_PenStyle.gisPsClear)
							shpObj.ShowWalls     = false;
						else
							shpObj.ShowWalls     = true ;

						if (prm.Line.Bitmap != null)
							shpObj.Texture = (oTextureHelper as T_textureHelper).Prepare(
							pD3DDevice, prm.Line.Bitmap);

						if (prm.Line.OutlineBitmap != null)
							shpObj.OutlineTexture = (oTextureHelper as T_textureHelper).Prepare(
							pD3DDevice, prm.Line.OutlineBitmap);

						break;

					case DRAROVEL_ShapeType.gisShapeTypeMultiPoint:
						shpObj.Color         = prm.Marker.Color ;
						shpObj.OutlineColor  = prm.Marker.OutlineColor ;
						shpObj.Size          = twipsToSize(prm.Marker.Size);
						shpObj.MarkerStyle   = prm.Marker.Style ;

						if (prm.Marker.Pattern == DRAROVEL_BrushStyle.gisBsClear)
							shpObj.ShowCeiling   = false;
						else
							shpObj.ShowCeiling   = true ;

						if (prm.Marker.OutlinePattern == DRAROVEL_BrushStyle.gisBsClear)
							shpObj.ShowWalls     = false;
						else
							shpObj.ShowWalls     = true ;

						if (prm.Marker.Bitmap != null)
							shpObj.Texture = (oTextureHelper as T_textureHelper).Prepare(
							pD3DDevice, prm.Marker.Bitmap);

						if (prm.Marker.OutlineBitmap != null)
							shpObj.OutlineTexture = (oTextureHelper as T_textureHelper).Prepare(
							pD3DDevice, prm.Marker.OutlineBitmap);

						break;

					case DRAROVEL_ShapeType.gisShapeTypePoint:
						shpObj.Color         = prm.Marker.Color ;
						shpObj.OutlineColor  = prm.Marker.OutlineColor ;
						shpObj.Size          = twipsToSize(prm.Marker.Size);
						shpObj.MarkerStyle   = prm.Marker.Style ;

						if (prm.Marker.Pattern == DRAROVEL_BrushStyle.gisBsClear)
							shpObj.ShowCeiling   = false;
						else
							shpObj.ShowCeiling   = true ;

						if (prm.Marker.OutlinePattern == DRAROVEL_BrushStyle.gisBsClear)
							shpObj.ShowWalls     = false;
						else
							shpObj.ShowWalls     = true ;

						if (prm.Marker.Bitmap != null)
							shpObj.Texture = (oTextureHelper as T_textureHelper).Prepare(
							pD3DDevice, prm.Marker.Bitmap);

						if (prm.Marker.OutlineBitmap != null)
							shpObj.OutlineTexture = (oTextureHelper as T_textureHelper).Prepare(
							pD3DDevice, prm.Marker.OutlineBitmap);

						break;

					default:
						break;
				}

				// Multipatches, including re-typed TIN polygons, are drawn from the original
				// unclipped shape and return label height values through labelZ and labelB; all
				// other types are prepared from the simplified geometry and drawn by
				// drawShapeObject, which sets failed.
				if (shapeType == DRAROVEL_ShapeType.gisShapeTypeMultiPatch)
				{
					if (drawMultiPatch(shape, ref labelZ, ref labelB) == false)
						failed = true;
					shpObj.LabelZ    = labelZ ;
					shpObj.LabelB    = labelB ;
				}
				else
				{
					prepareShapeObject(simplified, ref shpObj);
					drawShapeObject(shpObj, ref failed);
				}
				// labelInfo grows by exactly one entry per labelled shape: a null array becomes
				// length 1 with index 0 written, and an array of length 4 becomes length 5 with
				// index 4 written.
				if (shpObj.LabelBitmap != null)
				{
					count = (labelInfo != null ? labelInfo.Length : 0);

					idx = count - 1 ;
					if (idx == -1)
						LorlaRel.RTL.__Global.SetLength(ref labelInfo, 1);
					else
						LorlaRel.RTL.__Global.SetLength(ref labelInfo, idx + 2);

					labelInfo[idx + 1].Centroid     = shpObj.Centroid;
					labelInfo[idx + 1].LabelZ       = shpObj.LabelZ ;
					labelInfo[idx + 1].LabelB       = shpObj.LabelB ;
					labelInfo[idx + 1].LabelSize    = shpObj.LabelSize ;
					// The label texture is created with Maroon as its transparent colour.
					labelInfo[idx + 1].LabelTexture = LorlaRel.NDK.__Global.create_texture(
									pD3DDevice, shpObj.LabelBitmap, true, transparentColor);
				}

				// The shape object is freed once drawing and label copying are done, so only data
				// already copied into buffers or labelInfo remains.
				object tempObj = shpObj;
				LorlaRel.NDK.__Global.FreeObject( ref tempObj );
				shpObj = (T_shapeObject)tempObj;

				// The simplified geometry is freed unless it is the caller's original shape.
				if (simplified != shape)
				{
					object temp = simplified;
					LorlaRel.NDK.__Global.FreeObject( ref temp );
					simplified = (DRAROVEL_Shape)temp;
				}
			}
			}

			/// <summary>
			/// Routes a prepared shape object to the draw routine for its type and sets failed when
			/// that routine returns false; multipatch and any other type leave failed false. Switch
			/// 4176 skips the body entirely.
			/// </summary>
			private void drawShapeObject(
				object obj,
				ref bool failed
			)
			{
			if(CodeGuard.Switches.IsSet(4176)){
			}else{
				T_shapeObject shpObj = obj as T_shapeObject ;
				failed = false;
				switch (shpObj.ShapeType)
				{
					case DRAROVEL_ShapeType.gisShapeTypePolygon:
						if (!drawPolygon(shpObj ))
							failed = true;
						break;

					case DRAROVEL_ShapeType.gisShapeTypeArc:
						if (!drawArc(shpObj ))
							failed = true;
						break;

					case DRAROVEL_ShapeType.gisShapeTypePoint:
						if (!drawPoint(shpObj ))
							failed = true;
						break;

					case DRAROVEL_ShapeType.gisShapeTypeMultiPoint:
						if (!drawPoint(shpObj ))
							failed = true;
						break;

						default:
							break;
				}
				// The same 1000-shape progress check as in processShape.
				if ((shpNo % 1000) == 0)
					if (oGIS.HourglassShake() == true)
						return ;
			}
			}

			/// <summary>
			/// Builds one TIN triangle per polygon part from its first three vertices and hands it
			/// to addTinTriangle; non-polygon shapes add nothing. Switch 4180 skips the body.
			/// </summary>
			private void addTinPolygon(
				DRAROVEL_Shape shape,
				ref bool failed
			)
			{
			if(CodeGuard.Switches.IsSet(4180)){
			}else{
				DRAROVEL_ShapeType  shapeType;
				DRAROVEL_Point3D    ptg;
				T_colorVertex   vertex;
				vertex = new T_colorVertex();
				int             color     , part   , pnt     , lastPart, lastPnt    ;
				double          relX    ,  relY   ;
				T_colorVertex   [] colorVerts = null;
				T_textureVertex [] textureVerts = null;
				SharpDX.Vector3 vec1, vec2, vec3;
				vec1 = new SharpDX.Vector3();
				vec2 = new SharpDX.Vector3();
				vec3 = new SharpDX.Vector3();

				LorlaRel.RTL.__Global.SetLength(ref colorVerts, 3);
				LorlaRel.RTL.__Global.SetLength(ref textureVerts, 3);

				shapeType = shape.ShapeType;
				if (shapeType == DRAROVEL_ShapeType.gisShapeTypePolygon)
				{
					LorlaRel.RTL.__Global.SetLength(ref colorVerts, 3);
					LorlaRel.RTL.__Global.SetLength(ref textureVerts, 3);

					double      extWidth     , extHeight, origZ    ;
					System.Drawing.Color   clr;

					// Selected shapes take the global selection colour instead of their area
					// colour; every vertex of the shape shares the one colour.
					if (shape.IsSelected)
					{
						clr = oGIS.SelectionColor;
						color = clr.ToArgb();
					}
					else
					{
						clr = shape.Params.Area.Color;
						color = clr.ToArgb();
					}

					lastPart = shape.GetNumParts() - 1;

					extWidth = currentVL.Extent.XMax - currentVL.Extent.XMin;
					extHeight = currentVL.Extent.YMax - currentVL.Extent.YMin;

					// The projection lock is held while points are read and projected and is
					// released after all parts are processed.
					shape.Lock(DRAROVEL_Lock.gisLockProjection);
					for (part = 0 ; part <= lastPart; part++)
					{
						lastPnt = shape.GetPartSize(part) - 1;
						for (pnt = 0 ; pnt <= lastPnt; pnt++)
						{
							// Only vertices 0 to 2 of each part are used; any further points are
							// ignored.
							if (pnt >= 3)
								break;
							ptg = shape.GetPoint3D(part, pnt);
							// Z and M values beyond ±1e30 are treated as missing and set to 0
							// before projection.
							if ((ptg.M < -1e+30) || (ptg.M > 1e+30))
								ptg.M = 0;
							if ((ptg.Z < -1e+30) || (ptg.Z > 1e+30))
								ptg.Z = 0;

							// Project3D_Ref may alter Z, so with bIgnoreEllipsoidHeight the raw Z
							// is put back. Z is then scaled and raised by the shape's own settings
							// and multiplied by zFactor: Z 10, ScaleZ 2, FalseZ 5, zFactor 1 gives
							// 25.
							origZ = ptg.Z ;
							currentVL.Project3D_Ref(ref ptg);
							if (bIgnoreEllipsoidHeight)
								ptg.Z = origZ;
							ptg.Z = ptg.Z * shape.Params.ScaleZ + shape.Params.FalseZ;
							ptg.Z = ptg.Z * zFactor;

							// relX and relY are fractions measured from the max edge of
							// vectExtent, then mapped onto roughExtent. With X running 0 to 100
							// and roughExtent -1 to 1, X 25 gives relX 0.75 and vertex X 1 - 1.5 =
							// -0.5; Y 25 gives relY 0.75 and vertex Y -1 + 1.5 = 0.5, so Y is
							// flipped. The vertex Z is (Z - zLevel) times projFactor divided by
							// zUnit.
							relX = (vectExtent.XMax - ptg.X ) / (vectExtent.XMax - vectExtent.XMin);
							relY = (vectExtent.YMax - ptg.Y ) / (vectExtent.YMax - vectExtent.YMin);

							vertex.P.X = (float)(roughExtent.XMax - relX * (roughExtent.XMax - roughExtent.XMin));
							vertex.P.Y = (float)(roughExtent.YMin + relY * (roughExtent.YMax - roughExtent.YMin));
							vertex.P.Z = (float)(projFactor * (ptg.Z - zLevel) / zUnit);
							vertex.N   = LorlaRel.NDK.__Global.D3DXVector3Init(0, 1f, 0);
							vertex.Color = (uint)(color);

							// With tinBmp the textured array is filled and the texture coordinates
							// come from the point's place in the layer extent, with Tv inverted;
							// over a layer X range of 0 to 200, X 50 gives Tu 0.25. Otherwise the
							// coloured array receives the vertex.
							if (tinBmp == true)
							{
								textureVerts[pnt].P       = vertex.P ;
								textureVerts[pnt].N       = vertex.N ;
								textureVerts[pnt].Color   = vertex.Color ;
								textureVerts[pnt].Tu      = (float)((ptg.X - currentVL.Extent.XMin) / extWidth);
								textureVerts[pnt].Tv      = (float)(1.0 - ((ptg.Y - currentVL.Extent.YMin) / extHeight));
							}
							else
							{
								colorVerts[pnt]          = vertex ;
							}
						}

						// Both vertex arrays go to addTinTriangle once per part, along with the
						// three vectors passed by reference.
						addTinTriangle(textureVerts, ref vec1, ref vec2, ref vec3, colorVerts );

					}
					shape.Unlock();
				}
			}
			}


		#endregion  classProcedures

		#region macro

			/// <summary>
			/// Appends a triangle while NumPoints + 6 is below 58248, so 58241 is the highest count
			/// that still appends directly. At 58242 or more the buffer is flushed first and the
			/// vertices, copied beforehand, are written from the NumPoints value left after the
			/// flush. Switch 4184 skips the body.
			/// </summary>
			private void addColoredTriangle(
				bool flag,
				ref T_triangleListBuffer buffer,
				T_colorVertex v1,
				T_colorVertex v2,
				T_colorVertex v3
			)
			{
			if(CodeGuard.Switches.IsSet(4184)){
			}else if ((buffer.NumPoints + 6) < 58248)
				{
					buffer.TriLst[buffer.NumPoints] = v1;
					buffer.NumPoints = buffer.NumPoints + 1;
					buffer.TriLst[buffer.NumPoints] = v2;
					buffer.NumPoints = buffer.NumPoints + 1;
					buffer.TriLst[buffer.NumPoints] = v3;
					buffer.NumPoints = buffer.NumPoints + 1;
					buffer.NumObjects = buffer.NumObjects + 1;
				}
				else
				{
					var     t1 = v1;
					var     t2 = v2;
					var     t3 = v3;

					flushTriangleBuffer(flag, ref buffer);

					buffer.TriLst[buffer.NumPoints] = t1;
					buffer.NumPoints = buffer.NumPoints + 1;
					buffer.TriLst[buffer.NumPoints] = t2;
					buffer.NumPoints = buffer.NumPoints + 1;
					buffer.TriLst[buffer.NumPoints] = t3;
					buffer.NumPoints = buffer.NumPoints + 1;
					buffer.NumObjects = buffer.NumObjects + 1;
				}
			}

			/// <summary>
			/// setMeshSubset runs before each write so the triangle is assigned to the current
			/// subset.
			/// </summary>
			private void addMeshTriangle(
				bool flag,
				ref T_triangleListBuffer2 buffer,
				T_textureVertex v1,
				T_textureVertex v2,
				T_textureVertex v3
			)
			{
			if(CodeGuard.Switches.IsSet(4188)){
			}else if ((buffer.NumPoints + 3) < 58248)
				{
					setMeshSubset(flag);

					buffer.TriLst[buffer.NumPoints] = v1;
					buffer.NumPoints = buffer.NumPoints + 1;
					buffer.TriLst[buffer.NumPoints] = v2;
					buffer.NumPoints = buffer.NumPoints + 1;
					buffer.TriLst[buffer.NumPoints] = v3;
					buffer.NumPoints = buffer.NumPoints + 1;
					buffer.NumObjects = buffer.NumObjects + 1;
				}
				else
				{
					var     t1 = v1 ;
					var     t2 = v2 ;
					var     t3 = v3 ;

					flushMeshBuffer(flag, ref buffer);

					// After a flush the subset and texture tracking fields are cleared to -1 and
					// null, so setMeshSubset opens a new subset for the next batch rather than
					// reusing one from the flushed batch.
					curMeshSubset = -1;
					lastMeshSubsetR = -1;
					lastMeshSubsetW = -1;
					curMeshTexR = null;
					curMeshTexW = null;

					setMeshSubset(flag);

					buffer.TriLst[buffer.NumPoints] = t1;
					buffer.NumPoints = buffer.NumPoints + 1;
					buffer.TriLst[buffer.NumPoints] = t2;
					buffer.NumPoints = buffer.NumPoints + 1;
					buffer.TriLst[buffer.NumPoints] = t3;
					buffer.NumPoints = buffer.NumPoints + 1;
					buffer.NumObjects = buffer.NumObjects + 1;
				}
			}

			private void addWallTexturedTriangle(
				T_textureVertex v1,
				T_textureVertex v2,
				T_textureVertex v3
			)
			{
			// This method and the next three append only when their switch is set and do nothing
			// otherwise; the full-buffer path flushes the wall-textured buffer before writing.
			if(CodeGuard.Switches.IsSet(4192)){
				if ((wTLBufT.NumPoints + 3) < 58248)
				{
					wTLBufT.TriLst[wTLBufT.NumPoints] = v1;
					wTLBufT.NumPoints = wTLBufT.NumPoints + 1;
					wTLBufT.TriLst[wTLBufT.NumPoints] = v2;
					wTLBufT.NumPoints = wTLBufT.NumPoints + 1;
					wTLBufT.TriLst[wTLBufT.NumPoints] = v3;
					wTLBufT.NumPoints = wTLBufT.NumPoints + 1;
					wTLBufT.NumObjects = wTLBufT.NumObjects + 1;
				}
				else
				{
				var     t1 = v1;
				var     t2 = v2;
				var     t3 = v3;

				flushWallTexturedBuffer();

				wTLBufT.TriLst[wTLBufT.NumPoints] = t1;
				wTLBufT.NumPoints = wTLBufT.NumPoints + 1;
				wTLBufT.TriLst[wTLBufT.NumPoints] = t2;
				wTLBufT.NumPoints = wTLBufT.NumPoints + 1;
				wTLBufT.TriLst[wTLBufT.NumPoints] = t3;
				wTLBufT.NumPoints = wTLBufT.NumPoints + 1;
				wTLBufT.NumObjects = wTLBufT.NumObjects + 1;
				}
			}
			}

				private void addTinTexturedTriangle(
					T_textureVertex v1,
					T_textureVertex v2,
					T_textureVertex v3
					)
			{
			// Same append-or-flush pattern on the textured TIN buffer.
			if(CodeGuard.Switches.IsSet(4196)){
				if ((tinBufT.NumPoints + 3) < 58248)
				{
					tinBufT.TriLst[tinBufT.NumPoints] = v1 ;
					tinBufT.NumPoints = tinBufT.NumPoints + 1 ;
					tinBufT.TriLst[tinBufT.NumPoints] = v2 ;
					tinBufT.NumPoints = tinBufT.NumPoints + 1 ;
					tinBufT.TriLst[tinBufT.NumPoints] = v3 ;
					tinBufT.NumPoints = tinBufT.NumPoints + 1 ;
					tinBufT.NumObjects = tinBufT.NumObjects + 1 ;
				}
				else
				{
				var     t1 = v1;
				var     t2 = v2;
				var     t3 = v3;

				flushTinTexturedBuffer();

				tinBufT.TriLst[tinBufT.NumPoints] = t1 ;
				tinBufT.NumPoints = tinBufT.NumPoints + 1 ;
				tinBufT.TriLst[tinBufT.NumPoints] = t2 ;
				tinBufT.NumPoints = tinBufT.NumPoints + 1 ;
				tinBufT.TriLst[tinBufT.NumPoints] = t3 ;
				tinBufT.NumPoints = tinBufT.NumPoints + 1 ;
				tinBufT.NumObjects = tinBufT.NumObjects + 1;
				}
				}
				}

				private void addTinColoredTriangle(
					T_colorVertex v1,
					T_colorVertex v2,
					T_colorVertex v3
				)
			{
			// Same pattern on the coloured TIN buffer.
			if(CodeGuard.Switches.IsSet(4200)){
				if ((tinBufC.NumPoints + 3) < 58248)
				{
					tinBufC.TriLst[tinBufC.NumPoints] = v1 ;
					tinBufC.NumPoints = tinBufC.NumPoints + 1 ;
					tinBufC.TriLst[tinBufC.NumPoints] = v2 ;
					tinBufC.NumPoints = tinBufC.NumPoints + 1 ;
					tinBufC.TriLst[tinBufC.NumPoints] = v3 ;
					tinBufC.NumPoints = tinBufC.NumPoints + 1 ;
					tinBufC.NumObjects = tinBufC.NumObjects + 1;
				}
				else
				{
				var     t1 = v1;
				var     t2 = v2;
				var     t3 = v3;

				flushTinColoredBuffer();

				tinBufC.TriLst[tinBufC.NumPoints] = t1 ;
				tinBufC.NumPoints = tinBufC.NumPoints + 1 ;
				tinBufC.TriLst[tinBufC.NumPoints] = t2 ;
				tinBufC.NumPoints = tinBufC.NumPoints + 1 ;
				tinBufC.TriLst[tinBufC.NumPoints] = t3 ;
				tinBufC.NumPoints = tinBufC.NumPoints + 1 ;
				tinBufC.NumObjects = tinBufC.NumObjects + 1 ;
				}
				}
				}

				private void addMultiPatchColoredTriangle(
					T_colorVertex v1,
					T_colorVertex v2,
					T_colorVertex v3
				)
			{
			// Same pattern on the coloured multipatch buffer.
			if(CodeGuard.Switches.IsSet(4204)){
				if ((mpatchBufC.NumPoints + 3) < 58248)
				{
					mpatchBufC.TriLst[mpatchBufC.NumPoints] = v1 ;
					mpatchBufC.NumPoints = mpatchBufC.NumPoints + 1 ;
					mpatchBufC.TriLst[mpatchBufC.NumPoints] = v2 ;
					mpatchBufC.NumPoints = mpatchBufC.NumPoints + 1 ;
					mpatchBufC.TriLst[mpatchBufC.NumPoints] = v3 ;
					mpatchBufC.NumPoints = mpatchBufC.NumPoints + 1 ;
					mpatchBufC.NumObjects = mpatchBufC.NumObjects + 1;
				}
				else
				{
				var     t1 = v1;
				var     t2 = v2;
				var     t3 = v3;

				flushMultiPatchColoredBuffer();

				mpatchBufC.TriLst[mpatchBufC.NumPoints] =  t1;
				mpatchBufC.NumPoints = mpatchBufC.NumPoints + 1 ;
				mpatchBufC.TriLst[mpatchBufC.NumPoints] = t2;
				mpatchBufC.NumPoints = mpatchBufC.NumPoints + 1 ;
				mpatchBufC.TriLst[mpatchBufC.NumPoints] = t3;
				mpatchBufC.NumPoints = mpatchBufC.NumPoints + 1 ;
				mpatchBufC.NumObjects = mpatchBufC.NumObjects + 1 ;
				}
				}
				}

				private void addMultiPatchTexturedTriangle(
					T_textureVertex v1,
					T_textureVertex v2,
					T_textureVertex v3,
					int subset
					)
			{
			// Unlike the four helpers above, this one skips its work when switch 4208 is set.
			if(CodeGuard.Switches.IsSet(4208)){
			}else if ((mpatchBufT.NumPoints + 3) < 58248)
				{
					mpatchBufT.TriLst[mpatchBufT.NumPoints] = v1;
					mpatchBufT.NumPoints = mpatchBufT.NumPoints + 1;
					mpatchBufT.TriLst[mpatchBufT.NumPoints] = v2;
					mpatchBufT.NumPoints = mpatchBufT.NumPoints + 1;
					mpatchBufT.TriLst[mpatchBufT.NumPoints] = v3;
					// Subset is indexed by triangle count, not vertex count, so each triangle
					// records its own subset number alongside its three vertices.
					mpatchBufT.Subset[mpatchBufT.NumObjects] = subset;
					mpatchBufT.NumPoints = mpatchBufT.NumPoints + 1;
					mpatchBufT.NumObjects = mpatchBufT.NumObjects + 1;
				}
				else
				{
				var     t1 = v1;
				var     t2 = v2;
				var     t3 = v3;

				flushMultiPatchTexturedBuffer();

				mpatchBufT.TriLst[mpatchBufT.NumPoints] = t1;
				mpatchBufT.NumPoints = mpatchBufT.NumPoints + 1 ;
				mpatchBufT.TriLst[mpatchBufT.NumPoints] = t2;
				mpatchBufT.NumPoints = mpatchBufT.NumPoints + 1 ;
				mpatchBufT.TriLst[mpatchBufT.NumPoints] = t3;
				mpatchBufT.Subset[mpatchBufT.NumObjects] = subset;
				mpatchBufT.NumPoints = mpatchBufT.NumPoints + 1 ;
				mpatchBufT.NumObjects = mpatchBufT.NumObjects + 1 ;
				}
			}

			/// <summary>
			/// Points use one slot each and are counted by NumObjects; when 58248 points are held,
			/// the point buffer is flushed before the new point is written.
			/// </summary>
			private void addPoint(
				T_colorVertex v1
				)
			{
			if (wPBuf.NumObjects < 58248)
				{
					wPBuf.PntLst[wPBuf.NumObjects] = v1;
					wPBuf.NumObjects = wPBuf.NumObjects + 1;
				}
				else
				{
					T_colorVertex   t1 = v1;

					flushPointBuffer();

					wPBuf.PntLst[wPBuf.NumObjects] = t1;
					wPBuf.NumObjects = wPBuf.NumObjects + 1;
				}
			}

		#endregion  macro
	}
	#endregion T_viewer3DInternal 

}
