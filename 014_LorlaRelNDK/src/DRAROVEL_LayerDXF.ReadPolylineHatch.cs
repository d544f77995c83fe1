/*
 * Reads the group-code/value pairs of DXF polyline and hatch entities and turns each into a shape
 * on the layer, plus a lookup that maps a read value to a resolved style name. Each reader pulls
 * pairs with ReadNextGroup until the next code 0 or end of data, collecting attributes and
 * vertices in locals and shared reader fields. It then creates a shape record, which sets
 * currentShape, sets its Z from the extrusion vector (codes 210/220/230), adds points, and finally
 * calls Unlock and assigns the layer. Every method starts with a KeyVerifier check that can return
 * before anything is read.
 */
using System;

using LorlaRel.RTL;

namespace LorlaRel.NDK
{
	/// <summary>
    ///   Layer class for a DXF file.
    /// </summary>
    public partial class DRAROVEL_LayerDXF : DRAROVEL_LayerVector
    {
        #region LorlaRel Internal
        /// <summary>
        /// Reads one polyline entity, expanding bulged vertices into arc segments and closing the
        /// ring when flag bit 1 is set.
        /// </summary>
        private void ReadPolyline2()
        {
            // Returns before reading any group when the check passes; the other readers return
            // when it fails.
            if (AliasResources.KeyVerifier.Check(10196)) return;

            int polyFlag = 0;
            String handle = "", curLayer = "";
            String lineType = null;
            String lineWeight = null;
            int color = 0;
            int l_CountV = 0;
            double l_Height = 0;
            DRAROVEL_Point3D BLMPoint = __Global.GisPoint3D(0, 0, 1);
            DRAROVEL_Point3D[] arrPV = null;
            // Cleared so that the test after the loop only sees a shape created while reading this
            // entity.
            currentShape = null;

            ReadNextGroup();
            // Only the first group after the entity start is tested, so a layer name (code 8)
            // arriving later never rejects the entity.
            if (IsGroupCodeValue(8, "") && !IsLayerAccepted(currentValue)) return;

            // Stops at the next code 0, which is left as the current group for the caller.
            while (!endOfData && !IsGroupCodeValue(0, ""))
            {
                // entity handle
                if (IsGroupCodeValue(5, ""))
                    handle = currentValue;
                else
                    // layer name
                    if (IsGroupCodeValue(8, ""))
                {
                    curLayer = currentValue;
                    // A layer name equal to the fetched string is replaced by the reader's default
                    // layer name.
                    if (curLayer == AliasResources.KeyVerifier.GetString(307336)) curLayer = defaultLayerName;
                }
                else
                    // object color
                    if (IsGroupCodeValue(62, ""))
                    color = LorlaRel.RTL.__Global.StrToInt(currentValue);
                else if (IsGroupCodeValue(6, ""))
                    lineType = currentValue;
                else if (IsGroupCodeValue(370, ""))
                    lineWeight = currentValue;
                else
                    // polyline flag
                    if (IsGroupCodeValue(70, ""))
                    polyFlag = LorlaRel.RTL.__Global.StrToInt(currentValue);
                else if (IsGroupCodeValue(10, ""))
                {
                    // Count vertices
                    l_CountV++;
                    // The array grows by one element for each code 10, so its length always equals
                    // l_CountV.
                    LorlaRel.RTL.__Global.SetLength<DRAROVEL_Point3D>(ref arrPV, l_CountV);
                    arrPV[l_CountV - 1].X = __Global.DotStrToFloat(currentValue);
                    // Z takes the elevation (code 38) read so far; a later code 38 does not change
                    // vertices that are already stored.
                    arrPV[l_CountV - 1].Z = l_Height;
                }
                else
                    // get Y vertex position
                    if (IsGroupCodeValue(20, ""))
                    arrPV[l_CountV - 1].Y = __Global.DotStrToFloat(currentValue);
                else
                    // get Z, elevation
                    if (IsGroupCodeValue(38, ""))
                    l_Height = __Global.DotStrToFloat(currentValue);
                else
                    // bulge
                    if (IsGroupCodeValue(42, ""))
                    arrPV[l_CountV - 1].M = __Global.DotStrToFloat(currentValue);
                else if (IsGroupCodeValue(210, ""))
                    BLMPoint.X = __Global.DotStrToFloat(currentValue);
                else if (IsGroupCodeValue(220, ""))
                    BLMPoint.Y = __Global.DotStrToFloat(currentValue);
                else if (IsGroupCodeValue(230, ""))
                    BLMPoint.Z = __Global.DotStrToFloat(currentValue);
                else if (IsGroupCodeValue(1001, AliasResources.KeyVerifier.GetString(307342)))
                {
                    // On this extended-data application name, a record is created from the
                    // attributes gathered so far, and then the XData fields are consumed.
                    AddPolylineRecord(polyFlag, handle, curLayer, l_Height, color, lineType, lineWeight);
                    ReadXDataFields();
                }
                ReadNextGroup();
            }
            // Closed polyline: a copy of the first vertex is appended, so three vertices become
            // four, with the last equal to the first.
            if ((polyFlag & 1) == 1)
            {
                int closedLength = arrPV == null ? 0 : arrPV.Length;
                LorlaRel.RTL.__Global.SetLength<DRAROVEL_Point3D>(ref arrPV, closedLength + 1);
                arrPV[closedLength] = arrPV[0];
            }
            // Called again after the loop with the final values of the attributes.
            AddPolylineRecord(polyFlag, handle, curLayer, l_Height, color, lineType, lineWeight);
            if (currentShape != null)
            {
                // The extrusion vector defaults to (0,0,1) when codes 210/220/230 are absent.
                GisSetShapeZ(BLMPoint);
                int vertexCount = arrPV == null ? 0 : arrPV.Length;
                for (int iCountV = 0; iCountV < vertexCount; iCountV++)
                {
                    // A vertex with a nonzero bulge (stored in M) and a following vertex is handed
                    // to AddBulgeSegment together with that next vertex. A bulged last vertex has
                    // no successor, so it is added as a plain point. On a closed ring the
                    // duplicated first vertex gives the last original vertex a successor.
                    if (arrPV[iCountV].M != 0 && vertexCount > iCountV + 1)
                        AddBulgeSegment(arrPV[iCountV], arrPV[iCountV + 1]);
                    else
                        currentShape.AddPoint3D(getCurrentLWPoint(arrPV[iCountV]));
                }
                // Unlock is called only after all points are added, and the layer is set after
                // that.
                currentShape.Unlock();
                currentShape.Layer = getLayer(curLayer);
            }
        }
        /// <summary>
        /// Reads an older-style polyline as a polygon, taking X/Y from codes 10/20 and ignoring the
        /// flag.
        /// </summary>
        private void ReadPolylineOld()
        {
            // Unlike ReadPolyline2, this returns when the check fails.
            if (!AliasResources.KeyVerifier.Check(10200)) return;

            String handle = "", curLayer = "";
            String lineType = null;
            String lineWeight = null;
            int color = 0;
            int l_CountV = 0;
            double l_Height = 0;
            DRAROVEL_Point3D BLMPoint = __Global.GisPoint3D(0, 0, 1);
            DRAROVEL_Point3D[] arrPV = null;
            currentShape = null;

            ReadNextGroup();
            if (IsGroupCodeValue(8, "") && !IsLayerAccepted(currentValue)) return;

            while (!endOfData && !IsGroupCodeValue(0, ""))
            {
                // entity handle
                if (IsGroupCodeValue(5, ""))
                    handle = currentValue;
                else
                    // layer name
                    if (IsGroupCodeValue(8, ""))
                {
                    curLayer = currentValue;
                    // Same default-layer substitution as in ReadPolyline2, using a different
                    // string id.
                    if (curLayer == AliasResources.KeyVerifier.GetString(307352)) curLayer = defaultLayerName;
                }
                else
                    // object color
                    if (IsGroupCodeValue(62, ""))
                    color = LorlaRel.RTL.__Global.StrToInt(currentValue);
                else if (IsGroupCodeValue(6, ""))
                    lineType = currentValue;
                else if (IsGroupCodeValue(370, ""))
                    lineWeight = currentValue;
                else if (IsGroupCodeValue(70, ""))
                {
                    // polyline flag is not used
                }
                else if (IsGroupCodeValue(10, ""))
                {
                    // Count vertices
                    l_CountV++;
                    LorlaRel.RTL.__Global.SetLength<DRAROVEL_Point3D>(ref arrPV, l_CountV);
                    // No elevation code is handled here, so l_Height stays 0 and vertex Z is left
                    // unset.
                    arrPV[l_CountV - 1].X = __Global.DotStrToFloat(currentValue);
                }
                else
                    // get Y vertex position
                    if (IsGroupCodeValue(20, ""))
                    arrPV[l_CountV - 1].Y = __Global.DotStrToFloat(currentValue);
                else if (IsGroupCodeValue(210, ""))
                    BLMPoint.X = __Global.DotStrToFloat(currentValue);
                else if (IsGroupCodeValue(220, ""))
                    BLMPoint.Y = __Global.DotStrToFloat(currentValue);
                else if (IsGroupCodeValue(230, ""))
                {
                    BLMPoint.Z = __Global.DotStrToFloat(currentValue);
                }
                ReadNextGroup();
            }
            // An entity with no code 10 creates no record, so currentShape stays null.
            int vertexCount = arrPV == null ? 0 : arrPV.Length;
            if (vertexCount > 0)
            {
                AddPolygonRecord(handle, curLayer, l_Height, color, lineType, lineWeight);
                GisSetShapeZ(BLMPoint);
                // The loop starts at index 1, so the first stored vertex is not added to the
                // shape; two stored vertices yield one point.
                for (int iCountV = 1; iCountV < vertexCount; iCountV++)
                    currentShape.AddPoint3D(getCurrentLWPoint(arrPV[iCountV]));
                currentShape.Unlock();
                currentShape.Layer = getLayer(curLayer);
            }
        }
        /// <summary>
        /// Reads a hatch as one polygon whose parts come from its boundary paths. Each code 92
        /// starts a path, and the previously collected path is written with AddEntityPoints. Codes
        /// 75 or 98 mark the end of the boundary data.
        /// </summary>
        private void ReadHatch()
        {
            if (!AliasResources.KeyVerifier.Check(10204)) return;

            String handle = "", curLayer = "";
            String lineType = null;
            String lineWeight = null;
            int color = 0;
            double elevation = 0;
            int l_CountV = 0;
            int l_CountE = 0;
            // -1 means no path has started yet, which blocks vertex collection until the first
            // code 92.
            int pathFlag = -1;
            bool polylinePath = false;
            int numberPointsToRead = 0;
            int entityType = -1; //0-1 line, 2-circular arc, 3-elliptic arc
            // Ensures the polygon record is created once, at the first path, from the handle,
            // layer, color and line attributes read before it.
            bool firstPath = true;
            bool boundaryDone = false;
            int pathCounter = 0;

            double startAngle = 0;
            double endAngle = 0;
            double radius = 0;

            DRAROVEL_Point3D BLMPoint = __Global.GisPoint3D(0, 0, 1);
            DRAROVEL_Point3D arcCenter = new DRAROVEL_Point3D();
            DRAROVEL_Point3D ellipseCenter = new DRAROVEL_Point3D();
            DRAROVEL_Point3D majorAxis = new DRAROVEL_Point3D();
            DRAROVEL_Point3D[] arrPV = null;
            DRAROVEL_Point3D[] arrPE = null;

            currentShape = null;

            ReadNextGroup();
            if (IsGroupCodeValue(8, "") && !IsLayerAccepted(currentValue)) return;

            while (!endOfData && !IsGroupCodeValue(0, ""))
            {
                // entity handle
                if (IsGroupCodeValue(5, ""))
                    handle = currentValue;
                else
                    // layer name
                    if (IsGroupCodeValue(8, ""))
                {
                    curLayer = currentValue;
                    if (curLayer == AliasResources.KeyVerifier.GetString(307358)) curLayer = defaultLayerName;
                }
                else
                    // object color
                    if (IsGroupCodeValue(62, ""))
                    color = LorlaRel.RTL.__Global.StrToInt(currentValue);
                else if (IsGroupCodeValue(6, ""))
                    lineType = currentValue;
                else if (IsGroupCodeValue(370, ""))
                    lineWeight = currentValue;
                else
                    // boundary path type flag
                    if (IsGroupCodeValue(92, ""))
                {
                    // elevation is never updated, so the record is created with 0.
                    if (firstPath)
                    {
                        AddShapeRecord(
                            DRAROVEL_ShapeType.gisShapeTypePolygon, handle,
                            curLayer,
                            elevation,
                            color,
                            lineType,
                            lineWeight
                        );
                        GisSetShapeZ(BLMPoint);
                        firstPath = false;
                    }

                    pathCounter++;
                    // The edge data gathered for the previous path is flushed before its flag and
                    // counters are overwritten.
                    if (pathFlag > -1) // previous path is complete; write it to the object
                        AddEntityPoints(
                          true, polylinePath,
                          arrPV, entityType,
                          arrPE,
                          startAngle, endAngle,
                          arcCenter, radius, ref majorAxis,
                          ellipseCenter
                        );
                    pathFlag = LorlaRel.RTL.__Global.StrToInt(currentValue);
                    // bit 2 - polyline path
                    polylinePath = ((pathFlag & 2) == 2);
                    l_CountV = 0;
                    l_CountE = 0;
                }
                else if (IsGroupCodeValue(93, ""))
                {
                    // Stored as the count plus one. For a count of 4 the limit is 5, and the check
                    // l_CountV <= 5 lets the count rise to 6.
                    numberPointsToRead = LorlaRel.RTL.__Global.StrToInt(currentValue) + 1;
                }
                else if (IsGroupCodeValue(72, ""))
                {
                    // In a polyline path the 72 value is not an edge type, so the edge type from a
                    // previous non-polyline path stays in entityType.
                    if (!polylinePath)
                        entityType = LorlaRel.RTL.__Global.StrToInt(currentValue);
                }
                else if (IsGroupCodeValue(75, ""))
                {
                    // After code 75, later 10/20 pairs no longer feed boundary points or centers.
                    boundaryDone = true;
                }
                else if (IsGroupCodeValue(98, ""))
                {
                    // Code 98 has the same effect as 75: it ends boundary collection.
                    boundaryDone = true;
                }
                else if (IsGroupCodeValue(10, ""))
                {
                    if (!boundaryDone)
                    {
                        // Line edges (type 0 or 1, or -1 when none was set) append vertices to
                        // arrPV; arc and ellipse edges store their center instead.
                        if ((pathFlag > -1) && (l_CountV <= numberPointsToRead) && (entityType < 2))
                        {
                            l_CountV++;
                            LorlaRel.RTL.__Global.SetLength<DRAROVEL_Point3D>(ref arrPV, l_CountV);
                            arrPV[l_CountV - 1].X = __Global.DotStrToFloat(currentValue);
                        }
                        if (entityType == 2)
                            arcCenter.X = __Global.DotStrToFloat(currentValue);
                        if (entityType == 3)
                            ellipseCenter.X = __Global.DotStrToFloat(currentValue);
                    }
                }
                else if (IsGroupCodeValue(20, ""))
                {
                    if (!boundaryDone)
                    {
                        // Y goes to the latest vertex, so it relies on its code 10 having come
                        // first in the same path.
                        if ((pathFlag > -1) && (l_CountV <= numberPointsToRead + 1) && (entityType < 2))
                            arrPV[l_CountV - 1].Y = __Global.DotStrToFloat(currentValue);
                        if (entityType == 2)
                            arcCenter.Y = __Global.DotStrToFloat(currentValue);
                        if (entityType == 3)
                            ellipseCenter.Y = __Global.DotStrToFloat(currentValue);
                    }
                }
                else if (IsGroupCodeValue(11, ""))
                {
                    // Code 11 points go into the separate arrPE array, with their own count, for
                    // line edges.
                    if ((pathFlag > -1) && (l_CountE <= numberPointsToRead) && (entityType < 2))
                    {
                        l_CountE++;
                        LorlaRel.RTL.__Global.SetLength<DRAROVEL_Point3D>(ref arrPE, l_CountE);
                        arrPE[l_CountE - 1].X = __Global.DotStrToFloat(currentValue);
                    }
                    // For an elliptic arc, 11/21 hold the major axis vector rather than an edge
                    // point.
                    if (entityType == 3)
                        majorAxis.X = __Global.DotStrToFloat(currentValue);
                }
                else if (IsGroupCodeValue(21, ""))
                {
                    // Codes 11/21 are not gated by boundaryDone, unlike 10/20.
                    if ((pathFlag > -1) && (l_CountE <= numberPointsToRead + 1) && (entityType < 2))
                        arrPE[l_CountE - 1].Y = __Global.DotStrToFloat(currentValue);
                    if (entityType == 3)
                        majorAxis.Y = __Global.DotStrToFloat(currentValue);
                }
                else if (IsGroupCodeValue(40, ""))
                {
                    // Radius and angles are single values, so each new arc edge overwrites those
                    // of the previous one.
                    radius = __Global.DotStrToFloat(currentValue);
                }
                else if (IsGroupCodeValue(50, ""))
                {
                    startAngle = __Global.DotStrToFloat(currentValue);
                }
                else if (IsGroupCodeValue(51, ""))
                {
                    endAngle = __Global.DotStrToFloat(currentValue);
                }
                else if (IsGroupCodeValue(42, ""))
                {
                    // A bulge applies to the latest vertex and is skipped when no vertex has been
                    // read yet.
                    if ((pathFlag > -1) && (l_CountV <= numberPointsToRead + 1) && (l_CountV > 0))
                        arrPV[l_CountV - 1].M = __Global.DotStrToFloat(currentValue);
                }
                else if (IsGroupCodeValue(210, ""))
                    BLMPoint.X = __Global.DotStrToFloat(currentValue);
                else if (IsGroupCodeValue(220, ""))
                    BLMPoint.Y = __Global.DotStrToFloat(currentValue);
                else if (IsGroupCodeValue(230, ""))
                    BLMPoint.Z = __Global.DotStrToFloat(currentValue);
                ReadNextGroup();
            }
            // The last path is flushed only if at least one path started and a code 75 or 98 was
            // seen.
            if (pathCounter > 0 && boundaryDone) // write rest
                AddEntityPoints(
                  true, polylinePath,
                  arrPV, entityType,
                  arrPE,
                  startAngle, endAngle,
                  arcCenter, radius, ref majorAxis,
                  ellipseCenter
                );
            // currentShape is non-null only if a code 92 created the record.
            if (currentShape != null)
            {
                currentShape.Unlock();
                currentShape.Layer = getLayer(curLayer);
            }
        }
        /// <summary>
        /// Maps the next read value to a resolved name through a fixed table of string ids,
        /// appending a suffix for binary input.
        /// </summary>
        private void ResolveStyleName()
        {
            if (AliasResources.KeyVerifier.Check(10208)) return;

            // The value to look up is the one in the group read here.
            ReadNextGroup();

            // pairs of: value read from the file, resolved name
            int[,] styleNames =
            {
                { 307364, 307380 },
                { 307390, 307406 },
                { 307430, 307446 },
                { 307456, 307472 },
                { 307482, 307498 },
                { 307526, 307542 },
                { 307570, 307586 },
                { 307614, 307630 },
                { 307658, 307674 },
                { 307702, 307718 },
                { 307746, 307762 },
                { 307790, 307806 },
                { 307834, 307850 }
            };

            // Default used when no row matches.
            resolvedName = AliasResources.KeyVerifier.GetString(307878);
            // Each row pairs the id of the string compared with currentValue and the id of the
            // string to use; the first matching row wins.
            for (int i = 0; i < styleNames.GetLength(0); i++)
            {
                if (currentValue == AliasResources.KeyVerifier.GetString(styleNames[i, 0]))
                {
                    resolvedName = AliasResources.KeyVerifier.GetString(styleNames[i, 1]);
                    break;
                }
            }

            // The suffix is appended after the lookup, whether or not a row matched.
            if (isBinary)
                resolvedName += AliasResources.KeyVerifier.GetString(307896);
        }
        #endregion
    }
}
