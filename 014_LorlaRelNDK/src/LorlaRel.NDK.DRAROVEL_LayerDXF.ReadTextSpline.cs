/*
 * Reads two DXF entity kinds from the group-code stream into shapes. ParseTextEntity builds a 3D
 * point shape that carries the text, handle, layer, elevation, height and rotation as fields, plus
 * label settings. ParsePolylineEntity gathers control and fit points into an arc shape and draws
 * it through AddSplineCurve. Both start with the reader on the group 0 record that opens the
 * entity and read groups until the next group 0 or end of data, leaving the reader on that group
 * for the caller. They share currentShape, currentValue and endOfData with the rest of the partial
 * class, lock the shape's projection while filling it, and unlock it before assigning the
 * sub-layer.
 */
using LorlaRel.RTL;
namespace LorlaRel.NDK
{
    public partial class DRAROVEL_LayerDXF : DRAROVEL_LayerVector
    {
        private void ParseTextEntity()
        {
            // When Verify reports true, the method leaves before any group is read or any shape is
            // created.
            if (AliasResources.KeyVerifier.Verify(10180))
                return;
            DRAROVEL_Point3D insertPoint, alignPoint, extrusion;
            insertPoint = default(DRAROVEL_Point3D);
            int horizontalJustify, verticalJustify;
            string entityName;
            string layerName = null;
            // The extrusion starts as the default normal (0,0,1) and is handed to SetExtrusion
            // after the loop. alignPoint uses the same start value, so its X and Y stay 0 unless
            // groups 11 and 21 arrive, and the tests after the loop depend on that.
            extrusion = __Global.GisPoint3D(0.0, 0.0, 1.0);
            alignPoint = __Global.GisPoint3D(0.0, 0.0, 1.0);
            verticalJustify = 0;
            horizontalJustify = 0;
            // currentValue still holds the value of the group 0 record, which is the entity name.
            // It must be captured before ReadNextGroup replaces it.
            entityName = currentValue;
            ReadNextGroup();
            // Only the group right after the entity name is tested for layer filtering. The return
            // happens before CreateShape and Lock, so no shape is left locked.
            if (IsGroupCodeValue(8, "") && !IsLayerAccepted(currentValue))
                return;
            currentShape = CreateShape(DRAROVEL_ShapeType.gisShapeTypePoint, DRAROVEL_DimensionType.gisDimensionTypeZ);
            currentShape.Lock(DRAROVEL_Lock.gisLockProjection);
            currentShape.AddPart();
            currentShape.SetField(AliasResources.KeyVerifier.GetString(306926), entityName);
            // Each branch reads one group and falls through to the single ReadNextGroup at the
            // bottom. Any group code not listed is skipped by that same call.
            while (!(endOfData || IsGroupCodeValue(0, "")))
            {
                if (IsGroupCodeValue(5, ""))
                    currentShape.SetField(AliasResources.KeyVerifier.GetString(306946), currentValue);
                else if (IsGroupCodeValue(8, ""))
                {
                    // The layer name is kept for FindSubLayer after the loop. When it matches the
                    // string from GetString(306970), defaultLayerName is used instead.
                    layerName = currentValue;
                    if (layerName == AliasResources.KeyVerifier.GetString(306970))
                        layerName = defaultLayerName;
                    currentShape.SetField(AliasResources.KeyVerifier.GetString(306976), layerName);
                    ApplyLayerColor(layerName, 0);
                }
                else if (IsGroupCodeValue(62, ""))
                    ApplyLayerColor("", LorlaRel.RTL.__Global.StrToInt(currentValue));
                else if (IsGroupCodeValue(10, ""))
                    insertPoint.X = __Global.DotStrToFloat(currentValue);
                else if (IsGroupCodeValue(20, ""))
                    insertPoint.Y = __Global.DotStrToFloat(currentValue);
                else if (IsGroupCodeValue(30, ""))
                {
                    // The point is only collected here. It is transformed and added once, after
                    // the loop, because the final position also depends on the justification and
                    // the alignment point.
                    insertPoint.Z = __Global.DotStrToFloat(currentValue);
                    currentShape.SetField(AliasResources.KeyVerifier.GetString(306998), insertPoint.Z);
                }
                else if (IsGroupCodeValue(11, ""))
                    alignPoint.X = __Global.DotStrToFloat(currentValue);
                else if (IsGroupCodeValue(21, ""))
                    alignPoint.Y = __Global.DotStrToFloat(currentValue);
                else if (IsGroupCodeValue(31, ""))
                    alignPoint.Z = __Global.DotStrToFloat(currentValue);
                else if (IsGroupCodeValue(1, ""))
                {
                    currentShape.SetField(AliasResources.KeyVerifier.GetString(307028), ReadTextString());
                    currentShape.Params.Marker.Size = 1;
                    currentShape.Params.Labels.Alignment = DRAROVEL_LabelAlignment.gisLabelAlignmentCenter;
                    currentShape.Params.Labels.Field = AliasResources.KeyVerifier.GetString(307050);
                }
                else if (IsGroupCodeValue(50, ""))
                {
                    // DXF gives the angle in degrees counter-clockwise, and the label rotation is
                    // stored negated in radians. For example, 30 becomes about -0.5236, while the
                    // field keeps the raw 30.
                    currentShape.Params.Labels.Rotate = -LorlaRel.RTL.__Global.DegToRad(__Global.DotStrToFloat(currentValue));
                    currentShape.SetField(AliasResources.KeyVerifier.GetString(307072), __Global.DotStrToFloat(currentValue));
                }
                else if (IsGroupCodeValue(40, ""))
                    currentShape.SetField(AliasResources.KeyVerifier.GetString(307106), __Global.DotStrToFloat(currentValue));
                else if (IsGroupCodeValue(72, ""))
                    horizontalJustify = LorlaRel.RTL.__Global.StrToInt(currentValue);
                else if (IsGroupCodeValue(73, ""))
                    verticalJustify = LorlaRel.RTL.__Global.StrToInt(currentValue);
                else if (IsGroupCodeValue(74, ""))
                    verticalJustify = LorlaRel.RTL.__Global.StrToInt(currentValue);
                else if (IsGroupCodeValue(1001, AliasResources.KeyVerifier.GetString(307142)))
                {
                    // ReadXDataFields has to advance the reader itself. The continue skips the
                    // bottom ReadNextGroup, so the group it stops on is tested next.
                    ReadXDataFields();
                    continue;
                }
                ReadNextGroup();
            }
            // The label position is worked out from both justification codes, defaulting to 0 and
            // 0 when neither arrived. Groups 73 and 74 both write verticalJustify, so whichever
            // comes last wins.
            currentShape.Params.Labels.Position = GetLabelPosition(horizontalJustify, verticalJustify);
            SetExtrusion(extrusion);
            if (entityName == AliasResources.KeyVerifier.GetString(307152))
            {
                // A rotation is taken from the alignment point only when no group 50 set one. For
                // example, alignPoint (1,1) gives Atan2 = π/4, so Rotate is -0.785 and the field
                // is 45.
                if (currentShape.Params.Labels.Rotate == 0.0 && (alignPoint.X != 0.0 || alignPoint.Y != 0.0))
                {
                    double angle;
                    // When X is near zero the direction is fixed at π/2 for positive Y and 3π/2
                    // otherwise, and Atan2 is not used.
                    if (LorlaRel.RTL.__Global.Abs(alignPoint.X) < 1E-6)
                    {
                        if (alignPoint.Y > 0)
                            angle = 1.5707963267948966;
                        else
                            angle = 4.71238898038469;
                    }
                    else
                        angle = System.Math.Atan2(alignPoint.Y, alignPoint.X);
                    currentShape.Params.Labels.Rotate = -angle;
                    currentShape.SetField(AliasResources.KeyVerifier.GetString(307166), LorlaRel.RTL.__Global.RadToDeg(angle));
                }
                currentShape.AddPoint3D(TransformPoint(insertPoint));
            }
            else if ((horizontalJustify != 0 || verticalJustify != 0) && (alignPoint.X != 0.0 && alignPoint.Y != 0.0))
                currentShape.AddPoint3D(TransformPoint(alignPoint));
            else
                currentShape.AddPoint3D(TransformPoint(insertPoint));
            // Unlock comes after the single point is added, so the point is stored while the
            // projection lock is held.
            currentShape.Unlock();
            // layerName is the last group 8 value seen. It stays null if the entity had no layer
            // group.
            currentShape.Layer = FindSubLayer(layerName);
        }

        private void ParsePolylineEntity()
        {
            // The body runs only when Verify reports true. Otherwise the method reads nothing and
            // leaves the reader where it was.
            if (AliasResources.KeyVerifier.Verify(10184))
            {
                int pointCount;
                DRAROVEL_Point3D startTangent = default(DRAROVEL_Point3D);
                DRAROVEL_Point3D endTangent = default(DRAROVEL_Point3D);
                DRAROVEL_Point3D controlPoint = default(DRAROVEL_Point3D);
                DRAROVEL_Point3D fitPoint = default(DRAROVEL_Point3D);
                DRAROVEL_Point3D extrusion;
                int fitCount;
                DRAROVEL_Point3D[] points = null;
                int controlCount;
                string layerName = null;
                pointCount = 0;
                fitCount = 0;
                controlCount = 0;
                ReadNextGroup();
                extrusion = __Global.GisPoint3D(0.0, 0.0, 1.0);
                if (IsGroupCodeValue(8, "") && !IsLayerAccepted(currentValue))
                    return;
                // The shape is created only after the first group passes the layer filter. The
                // fixed field set next does not depend on the entity's data.
                currentShape = CreateShape(DRAROVEL_ShapeType.gisShapeTypeArc, DRAROVEL_DimensionType.gisDimensionTypeZ);
                currentShape.Lock(DRAROVEL_Lock.gisLockProjection);
                currentShape.AddPart();
                currentShape.SetField(AliasResources.KeyVerifier.GetString(307200), AliasResources.KeyVerifier.GetString(307220));
                SetExtrusion(extrusion);
                while (!(endOfData || IsGroupCodeValue(0, "")))
                {
                    if (IsGroupCodeValue(5, ""))
                        currentShape.SetField(AliasResources.KeyVerifier.GetString(307236), currentValue);
                    else if (IsGroupCodeValue(8, ""))
                    {
                        layerName = currentValue;
                        if (layerName == AliasResources.KeyVerifier.GetString(307260))
                            layerName = defaultLayerName;
                        currentShape.SetField(AliasResources.KeyVerifier.GetString(307266), layerName);
                        ApplyLayerColor(layerName, 0);
                    }
                    else if (IsGroupCodeValue(62, ""))
                        ApplyLayerColor("", LorlaRel.RTL.__Global.StrToInt(currentValue));
                    else if (IsGroupCodeValue(10, ""))
                        controlPoint.X = __Global.DotStrToFloat(currentValue);
                    else if (IsGroupCodeValue(20, ""))
                        controlPoint.Y = __Global.DotStrToFloat(currentValue);
                    else if (IsGroupCodeValue(30, ""))
                    {
                        controlPoint.Z = __Global.DotStrToFloat(currentValue);
                        // The array grows by one slot for each point, so its length always equals
                        // pointCount after a point is appended. A point is stored only when its Z
                        // group arrives, and the X and Y carried over from the previous point are
                        // used if they were not repeated.
                        if (pointCount >= (points != null ? points.Length : 0))
                            LorlaRel.RTL.__Global.SetLength(ref points, pointCount + 1);
                        // Points are transformed as they are read, so AddSplineCurve receives
                        // transformed coordinates.
                        points[pointCount] = TransformPoint(controlPoint);
                        pointCount++;
                    }
                    else if (IsGroupCodeValue(11, ""))
                        fitPoint.X = __Global.DotStrToFloat(currentValue);
                    else if (IsGroupCodeValue(21, ""))
                        fitPoint.Y = __Global.DotStrToFloat(currentValue);
                    else if (IsGroupCodeValue(31, ""))
                    {
                        // Fit points go into the same array as control points, in the order they
                        // appear in the file.
                        fitPoint.Z = __Global.DotStrToFloat(currentValue);
                        if (pointCount >= (points != null ? points.Length : 0))
                            LorlaRel.RTL.__Global.SetLength(ref points, pointCount + 1);
                        points[pointCount] = TransformPoint(fitPoint);
                        pointCount++;
                    }
                    else if (IsGroupCodeValue(12, ""))
                        startTangent.X = __Global.DotStrToFloat(currentValue);
                    else if (IsGroupCodeValue(22, ""))
                        startTangent.Y = __Global.DotStrToFloat(currentValue);
                    else if (IsGroupCodeValue(32, ""))
                        startTangent.Z = __Global.DotStrToFloat(currentValue);
                    else if (IsGroupCodeValue(13, ""))
                        endTangent.X = __Global.DotStrToFloat(currentValue);
                    else if (IsGroupCodeValue(23, ""))
                        endTangent.Y = __Global.DotStrToFloat(currentValue);
                    else if (IsGroupCodeValue(33, ""))
                        endTangent.Z = __Global.DotStrToFloat(currentValue);
                    else if (!IsGroupCodeValue(40, "") && !IsGroupCodeValue(70, "") && !IsGroupCodeValue(71, "") && !IsGroupCodeValue(72, ""))
                    {
                        if (IsGroupCodeValue(73, ""))
                            controlCount = LorlaRel.RTL.__Global.StrToInt(currentValue);
                        else if (IsGroupCodeValue(74, ""))
                        {
                            // A fit count of 0 falls back to the control count, and a negative
                            // count is clamped to 0. The array is then trimmed to the points read
                            // so far, which is an empty array when 74 comes before any
                            // coordinates.
                            fitCount = LorlaRel.RTL.__Global.StrToInt(currentValue);
                            if (fitCount == 0)
                                fitCount = controlCount;
                            if (fitCount < 0)
                                fitCount = 0;
                            LorlaRel.RTL.__Global.SetLength(ref points, pointCount);
                        }
                    }
                    ReadNextGroup();
                }
                // The count passed is four times the smaller of fitCount and pointCount. For
                // example, fitCount 0 with controlCount 6 and six points gives 24, and a file with
                // no group 74 gives 0.
                AddSplineCurve(points, 4 * System.Math.Min(fitCount, pointCount));
                currentShape.Unlock();
                currentShape.Layer = FindSubLayer(layerName);
                points = null;
            }
        }
    }
}
