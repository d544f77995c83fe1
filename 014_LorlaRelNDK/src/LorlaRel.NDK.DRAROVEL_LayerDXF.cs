/*
 * Reads DXF drawing data into a vector layer, keeping per-name lookup tables for block visibility,
 * layer flags, block stream positions, line types, line weights and colors. The readers advance
 * with ReadNextGroup and take each value from currentValue, mostly looping until a group with code
 * 0 appears or the data ends. Entity coordinates go through entityMatrix, which
 * PrepareEntityMatrix builds from an extrusion normal. When inserts are nested, that matrix is
 * also combined with the transformMatrix built by PrepareInsertMatrix, so the insert matrix must
 * be ready before entity matrices inside a block are prepared. TransformPoint then applies the
 * finished matrix to each point.
 */
namespace LorlaRel.NDK
{
    using System.Runtime.InteropServices;
    using LorlaRel.RTL;
    [StructLayout(LayoutKind.Auto, CharSet=CharSet.Auto)]
    public partial class DRAROVEL_LayerDXF : DRAROVEL_LayerVector
    {
        /// <summary>
        /// List with blocks' visibility.
        /// </summary>
        private DRAROVEL_StringList blockVisibility;

        private bool forceExtent;

        /// <summary>
        /// Maps a name to an int flag, where 0 means the name is not passed; ShouldPassBlock adds
        /// names it has not seen with the value 1.
        /// </summary>
        private DRAROVEL_StringList layerFlags;

        /// <summary>
        /// File's stream.
        /// </summary>
        private DRAROVEL_BufferedStream dataStream;

        private bool isBinary;

        /// <summary>
        /// Is end of data reached.
        /// </summary>
        private bool endOfData;

        /// <summary>
        /// Is block visibility found.
        /// </summary>
        private bool blockVisibilityFound;

        private int progressValue;

        private int maxProgress;

        private int maxPosition;

        private int groupCode;

        /// <summary>
        /// Text of the group most recently read; the extent readers parse it with DotStrToFloat.
        /// </summary>
        private string currentValue;

        private DRAROVEL_Shape currentShape;

        /// <summary>
        /// Maps a block name to the stream position recorded by ReadBlockPosition.
        /// </summary>
        private DRAROVEL_StringList blockPositions;

        private DRAROVEL_StringList lineTypePatterns;

        private DRAROVEL_StringList layerLineTypes;

        private DRAROVEL_StringList lineWeights;

        private DRAROVEL_StringList layerColors;

        /// <summary>
        /// Indexed [row, column], with row 3 holding the translation, as TransformPoint reads it.
        /// </summary>
        private double[,] entityMatrix;

        /// <summary>
        /// Folded into entityMatrix only while insertDepth is above zero.
        /// </summary>
        private double[,] transformMatrix;

        private int insertDepth;

        /// <summary>
        /// Filled corner by corner by ReadExtentMin and ReadExtentMax.
        /// </summary>
        private DRAROVEL_Extent3D headerExtent;

        private DRAROVEL_Point3D[] points;

        private int[][] edgeIndices;

        private string resolvedName;

        private DRAROVEL_Point3D blockPosition;

        private DRAROVEL_Point3D blockScale;

        private string defaultLayerName;

        /// <summary>
        /// Get the block visibility.
        /// </summary>
        /// <param name="name">Block name</param>
        private bool GetBlockVisible(string name)
        {
            int index = 0;
            bool visible = false;
            // Reset on every lookup so callers can tell a stored false from an absent name,
            // because both cases return false.
            blockVisibilityFound = false;
            if (blockVisibility.Find(name, out index))
            {
                // A stored null counts as hidden; otherwise the object is the 1 or 0 written by
                // SetBlockVisible.
                if (blockVisibility.GetObject(index) == null)
                {
                    visible = false;
                }
                else
                {
                    visible = (int)blockVisibility.GetObject(index) == 1;
                }

                blockVisibilityFound = true;
            }

            return visible;
        }

        /// <summary>
        /// Set the block visibility.
        /// </summary>
        /// <param name="name">Block name</param>
        /// <param name="visible">Is visible</param>
        private void SetBlockVisible(string name, bool visible)
        {
            int index = 0;
            if (blockVisibility.Find(name, out index))
            {
                // Stores 1 or 0 rather than a bool, to match the int cast in GetBlockVisible.
                blockVisibility.SetObject(index, visible ? 1 : 0);
            }
            else
            {
                blockVisibility.AddObject(name, visible ? 1 : 0);
            }
        }

        /// <summary>
        /// Check if block should be passed.
        /// </summary>
        /// <param name="name">Block name</param>
        private bool ShouldPassBlock(string name)
        {
            DRAROVEL_LayerDXF self = this;
            int index = 0;
            bool visible, pass;
            // Known names use the stored block visibility if there is one, and otherwise their
            // flag. For example, a flag of 0 with no visibility stored gives false. Unknown names
            // pass and are recorded with flag 1, so later calls find them.
            if (layerFlags.Find(name, out index))
            {
                // The branch below reads blockVisibilityFound right after this indexer call, so it
                // depends on the flag as that call leaves it.
                visible = self[name];

                if (blockVisibilityFound)
                {
                    pass = visible;
                }
                else
                {
                    pass = !((int)layerFlags.GetObject(index) == 0);
                }
            }
            else
            {
                pass = true;
                layerFlags.AddObject(name, 1);
            }

            return pass;
        }

        private void CreateTables()
        {
            if (AliasResources.KeyVerifier.Check(10112))
            {
                return;
            }

            // Only these five tables are created here; blockVisibility and layerFlags are not.
            blockPositions = new DRAROVEL_StringList();
            blockPositions.Sorted = true;
            blockPositions.Duplicates = DRAROVEL_Duplicates.dupIgnore;
            layerColors = new DRAROVEL_StringList();
            layerColors.Sorted = true;
            layerColors.Duplicates = DRAROVEL_Duplicates.dupIgnore;
            lineTypePatterns = new DRAROVEL_StringList();
            lineTypePatterns.Sorted = true;
            lineTypePatterns.Duplicates = DRAROVEL_Duplicates.dupIgnore;
            layerLineTypes = new DRAROVEL_StringList();
            layerLineTypes.Sorted = true;
            layerLineTypes.Duplicates = DRAROVEL_Duplicates.dupIgnore;
            lineWeights = new DRAROVEL_StringList();
            lineWeights.Sorted = true;
            lineWeights.Duplicates = DRAROVEL_Duplicates.dupIgnore;
        }

        private void PrepareEntityMatrix(DRAROVEL_Point3D normal)
        {
            if (AliasResources.KeyVerifier.Check(10116))
            {
                return;
            }

            // The matrix from mtrx_fill is kept as is when the normal equals (0,0,1).
            entityMatrix = LorlaRel.NDK.__Global.mtrx_fill();
            if (!
                 LorlaRel.NDK.__Global.GisIsSamePoint3D(normal, LorlaRel.NDK.__Global.GisPoint3D(0, 0, 1)))
            {
                DRAROVEL_Point3D axisX;
                // The reference axis is chosen by how close the normal is to the Z axis. If both X
                // and Y of the normal are under 1/64 (0.015625), world Y is crossed with it;
                // otherwise world Z is used. For example, a normal of (0.01, 0.005, 0.99) takes
                // the world Y branch, which keeps the cross product away from zero length.
                if (LorlaRel.RTL.__Global.Abs(normal.X) < 0.015625 &&
                     LorlaRel.RTL.__Global.Abs(normal.Y) < 0.015625)
                {
                    axisX = LorlaRel.NDK.__Global.mtrx_normalize(LorlaRel.NDK.__Global.mtrx_cross(LorlaRel.NDK.__Global.GisPoint3D(0, 1, 0), normal));
                }
                else
                {
                    axisX = LorlaRel.NDK.__Global.mtrx_normalize(LorlaRel.NDK.__Global.mtrx_cross(LorlaRel.NDK.__Global.GisPoint3D(0, 0, 1), normal));
                }

                // The third axis comes from the normal crossed with axisX, which completes the
                // frame that mtrx_transform turns into a matrix.
                DRAROVEL_Point3D axisY = LorlaRel.NDK.__Global.mtrx_normalize(LorlaRel.NDK.__Global.mtrx_cross(normal, axisX));
                entityMatrix = LorlaRel.NDK.__Global.mtrx_transform(axisX, axisY, normal);
            }

            if (insertDepth > 0)
            {
                // Points are multiplied as row vectors, so this order applies the entity frame
                // first and the insert transform second.
                entityMatrix = LorlaRel.NDK.__Global.mtrx_multiply(entityMatrix, transformMatrix);
            }
        }

        private void PrepareInsertMatrix(DRAROVEL_Point3D normal, DRAROVEL_Point3D scale, double angle, DRAROVEL_Point3D position)
        {
            if (AliasResources.KeyVerifier.Check(10120))
            {
                // The steps are composed as scale, rotation by the negated angle, translation to
                // position, and then the normal's frame. Because points are treated as row
                // vectors, a point is scaled first and moved into the normal's frame last.
                transformMatrix = LorlaRel.NDK.__Global.mtrx_fill();

                DRAROVEL_Point3D axisX;
                if (LorlaRel.RTL.__Global.Abs(normal.X) < 0.015625 &&
                     LorlaRel.RTL.__Global.Abs(normal.Y) < 0.015625)
                {
                    axisX = LorlaRel.NDK.__Global.mtrx_normalize(LorlaRel.NDK.__Global.mtrx_cross(
                         LorlaRel.NDK.__Global.GisPoint3D(0, 1, 0), normal));
                }
                else
                {
                    axisX = LorlaRel.NDK.__Global.mtrx_normalize(LorlaRel.NDK.__Global.mtrx_cross(
                         LorlaRel.NDK.__Global.GisPoint3D(0, 0, 1), normal));
                }

                DRAROVEL_Point3D axisY = LorlaRel.NDK.__Global.mtrx_normalize(
                     LorlaRel.NDK.__Global.mtrx_cross(normal, axisX));
                transformMatrix = LorlaRel.NDK.__Global.mtrx_multiply(transformMatrix, LorlaRel.NDK.__Global.mtrx_scale(scale));
                transformMatrix = LorlaRel.NDK.__Global.mtrx_multiply(transformMatrix, LorlaRel.NDK.__Global.mtrx_rotate(LorlaRel.RTL.__Global.Cos(-angle), LorlaRel.RTL.__Global.Sin(-angle)));
                transformMatrix = LorlaRel.NDK.__Global.mtrx_multiply(transformMatrix, LorlaRel.NDK.__Global.mtrx_translate(position));
                transformMatrix = LorlaRel.NDK.__Global.mtrx_multiply(transformMatrix, LorlaRel.NDK.__Global.mtrx_transform(axisX, axisY, normal));
            }
        }

        private DRAROVEL_Point3D TransformPoint(DRAROVEL_Point3D point)
        {
            DRAROVEL_Point3D result = new DRAROVEL_Point3D();
            if (!AliasResources.KeyVerifier.Check(10124))
            {
                // Multiplies the point (X, Y, Z, 1) by entityMatrix. For example, with a unit
                // diagonal and row 3 equal to (5,0,0), the point (1,2,3) becomes (6,2,3).
                result.X = point.X * entityMatrix[0, 0] +
                     point.Y * entityMatrix[1, 0] +
                     point.Z * entityMatrix[2, 0] +
                     entityMatrix[3, 0];
                result.Y = point.X * entityMatrix[0, 1] +
                     point.Y * entityMatrix[1, 1] +
                     point.Z * entityMatrix[2, 1] +
                     entityMatrix[3, 1];
                result.Z = point.X * entityMatrix[0, 2] +
                     point.Y * entityMatrix[1, 2] +
                     point.Z * entityMatrix[2, 2] +
                     entityMatrix[3, 2];
            }

            // The measure value is carried over without any transformation.
            result.M = point.M;

            return result;
        }

        private void ReadExtentMin()
        {
            DRAROVEL_LayerDXF self = this;
            if (AliasResources.KeyVerifier.Check(10128))
            {
                return;
            }

            // The groups with codes 10, 20 and 30 give X, Y and Z of the minimum corner. Other
            // codes are read past until a code 0 group appears.
            self.ReadNextGroup();

            while (!endOfData &&
                 !self.IsGroupCodeValue(0, "")) {
                 if (self.IsGroupCodeValue(10, "")) {
                    headerExtent.XMin = LorlaRel.NDK.__Global.DotStrToFloat(currentValue);
                    }
                    else if (self.IsGroupCodeValue(20, "")) {
                    headerExtent.YMin = LorlaRel.NDK.__Global.DotStrToFloat(currentValue);
                    }
                    else if (self.IsGroupCodeValue(30, "")) {
                    headerExtent.ZMin = LorlaRel.NDK.__Global.DotStrToFloat(currentValue);
                    // Stopping here leaves the code 30 group as the current one, so the next
                    // reader starts from it.
                    break;
                }

                self.ReadNextGroup();
            }
        }

        private void ReadExtentMax()
        {
            DRAROVEL_LayerDXF self = this;
            if (AliasResources.KeyVerifier.Check(10132))
            {
                // Works the same way as ReadExtentMin, but for the maximum corner; the code 30
                // group also stops the scan here.
                self.ReadNextGroup();
                while (!endOfData &&
                     !self.IsGroupCodeValue(0, ""))
                {
                    if (self.IsGroupCodeValue(10, ""))
                    {
                        headerExtent.XMax = LorlaRel.NDK.__Global.DotStrToFloat(currentValue);
                    }
                    else if (self.IsGroupCodeValue(20, ""))
                    {
                        headerExtent.YMax = LorlaRel.NDK.__Global.DotStrToFloat(currentValue);
                    }
                    else if (self.IsGroupCodeValue(30, ""))
                    {
                        headerExtent.ZMax = LorlaRel.NDK.__Global.DotStrToFloat(currentValue);
                        break;
                    }

                    self.ReadNextGroup();
                }
            }
        }

        private void ReadBlockPosition()
        {
            DRAROVEL_LayerDXF self = this;
            if (AliasResources.KeyVerifier.Check(10136))
            {
                // The position is captured before the scan reads anything, so the stored value is
                // where scanning began; the int cast limits it to int.MaxValue.
                int position = (int)dataStream.Position;
                bool isFirst = true;

                // Stops when the data ends or when a group matches either of the two stop
                // conditions, checked on codes 0 and 1.
                while (!endOfData &&
                     (!self.IsGroupCodeValue(0, AliasResources.KeyVerifier.GetString(305672)) &&
                     !self.IsGroupCodeValue(1, AliasResources.KeyVerifier.GetString(305688))))
                {

                    // Only the first group with code 2, the block name, is stored, mapping that
                    // name to the starting position.
                    if (isFirst &&
                         self.IsGroupCodeValue(2, ""))
                    {
                        blockPositions.AddObject(currentValue, position);
                        isFirst = false;
                    }

                    self.ReadNextGroup();
                }
            }
        }

        private void ReadInsertBlock()
        {
            DRAROVEL_LayerDXF self = this;
            // Used where no name is at hand; all reading is done by the string overload.
            self.ReadInsertBlock("");
        }
    }
}
