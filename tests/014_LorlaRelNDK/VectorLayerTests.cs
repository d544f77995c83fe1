/*
 * Exercises the vector layer of the kit: fields and shapes, uids kept or handed out, extents,
 * extent loops and locating, polygon parts, centroids and clipped import. It then builds a layer
 * by direct write and merges shapes in batches. Last comes the XYZ text layer, which reads points,
 * colours and header-named columns from a file. Each test builds its own layer, so no layer state
 * passes from one test to another.
 */
using System.Linq;
using LorlaRel.NDK;
using Xunit;
using Ndk = LorlaRel.NDK.__Global;

namespace Tests.LorlaRelNDK
{
    public class VectorLayerTests
    {
        // The move of a station as the traffic-count module does it: copy, delete by uid, add, set the ID field, save.
        [Fact]
        public void PointIsMovedByDeleteAndAddWithItsFieldAndSaved()
        {
            var lv = new DRAROVEL_LayerVector();
            // The field must exist before SetField; setting a name the layer lacks throws, as a
            // later test shows.
            lv.AddField("ID", DRAROVEL_FieldType.gisFieldTypeNumber, 10, 0);
            DRAROVEL_Shape old = lv.CreateShape(DRAROVEL_ShapeType.gisShapeTypePoint);
            old.AddPoint(Ndk.GisPoint(10, 20));
            old.SetField("ID", 7);

            // The moved point stands alone, outside any layer; only its copy goes into the layer.
            DRAROVEL_Shape moved = new DRAROVEL_ShapePoint();
            moved.AddPoint(Ndk.GisPoint(11, 21));
            DRAROVEL_Shape copy = moved.CreateCopy();

            // Deleting first and adding after leaves the layer with one shape for the station.
            lv.Delete(old.Uid);
            var added = (DRAROVEL_ShapePoint)lv.AddShape(copy);
            added.SetField("ID", 7);
            lv.SaveAll();

            // AddShape hands back the layer's own shape with a fresh uid, so the old uid finds
            // nothing and the new one finds exactly that object.
            Assert.NotEqual(old.Uid, added.Uid);
            Assert.Same(added, lv.GetShape(added.Uid));
            Assert.Null(lv.GetShape(old.Uid));
            Assert.Equal(7, added.GetField("ID"));
            Assert.Equal(11, added.GetPoint(0, 0).X);
            // SaveAll leaves IsModified false after the delete, the add and the field set.
            Assert.False(lv.IsModified);
        }

        [Fact]
        public void CursorFindsOnlyShapesInTheExtentAndNearestShapeIsLocated()
        {
            var lv = new DRAROVEL_LayerVector();
            var arc = lv.CreateShape(DRAROVEL_ShapeType.gisShapeTypeArc);
            arc.AddPoint(Ndk.GisPoint(0, 0));
            arc.AddPoint(Ndk.GisPoint(10, 0));
            var pt = lv.CreateShape(DRAROVEL_ShapeType.gisShapeTypePoint);
            pt.AddPoint(Ndk.GisPoint(50, 50));

            // The layer extent is the union of the arc's (0,0)-(10,0) and the point at (50,50).
            Assert.Equal(Ndk.GisExtent(0, 0, 50, 50), lv.Extent);
            // The arc's extent lies wholly outside (40,40)-(60,60), so only the point is returned.
            var inside = lv.Loop(Ndk.GisExtent(40, 40, 60, 60), "").Cast<DRAROVEL_Shape>().ToList();
            Assert.Equal(new[] { pt }, inside);

            int part = -1;
            // (5,3) lies 3 above the segment from (0,0) to (10,0), the perpendicular distance. The
            // last argument 9 is the assert's decimal precision.
            Assert.Equal(3, arc.Distance(Ndk.GisPoint(5, 3), ref part), 9);
            // Locate with tolerance 4 finds the arc at distance 3. From (5,30) the arc is 30 away
            // and the point at (50,50) about 49.2, both over 4, so the result is null.
            Assert.Same(arc, lv.Locate(Ndk.GisPoint(5, 3), 4));
            Assert.Null(lv.Locate(Ndk.GisPoint(5, 30), 4));
        }

        [Fact]
        public void ShapesPutInTheLayerWithTheirOwnUidsKeepThemAndNewOnesFollow()
        {
            var lv = new DRAROVEL_LayerVector();
            lv.AddField("ID", DRAROVEL_FieldType.gisFieldTypeNumber, 10, 0);
            // The shape is built with uid 41 and put straight into Items, bypassing AddShape.
            var stored = new DRAROVEL_ShapePoint(null, null, false, 41, lv, DRAROVEL_DimensionType.gisDimensionType2D);
            stored.AddPoint(Ndk.GisPoint(1, 1));
            lv.Items.Add(stored);
            stored.SetField("ID", 9);

            // Adding that shape again yields a new object with the next uid, one past the highest
            // in use (41 + 1), and its field value carried over. The original keeps 41, so Items
            // holds two.
            var added = lv.AddShape(stored);
            Assert.Equal(42, added.Uid);
            Assert.Equal(9, added.GetField("ID"));
            Assert.Equal(2, lv.Items.Count);
        }

        [Fact]
        public void SettingAFieldTheLayerLacksFails()
        {
            var lv = new DRAROVEL_LayerVector();
            var pt = lv.CreateShape(DRAROVEL_ShapeType.gisShapeTypePoint);
            Assert.Throws<EGIS_Exception>(() => pt.SetField("NOPE", 1));
        }

        [Fact]
        public void PolygonIsClosedOnUnlockAndPartsKeepTheirPoints()
        {
            var shp = new DRAROVEL_ShapePolygon();
            // On Unlock each part is closed by repeating its first point: the 3-point parts become
            // 4 points, and point 3 of part 1 is (1,1).
            shp.Lock(DRAROVEL_Lock.gisLockExtent);
            shp.AddPart();
            shp.AddPoint(Ndk.GisPoint(0, 0));
            shp.AddPoint(Ndk.GisPoint(4, 0));
            shp.AddPoint(Ndk.GisPoint(4, 4));
            shp.AddPart();
            shp.AddPoint(Ndk.GisPoint(1, 1));
            shp.AddPoint(Ndk.GisPoint(2, 1));
            shp.AddPoint(Ndk.GisPoint(2, 2));
            shp.Unlock();

            Assert.Equal(2, shp.GetNumParts());
            Assert.Equal(4, shp.GetPartSize(0));
            Assert.Equal(4, shp.GetPartSize(1));
            Assert.Equal(Ndk.GisPoint(1, 1), shp.GetPoint(1, 3));
            // The extent after Unlock spans all points of both parts, (0,0)-(4,4).
            Assert.Equal(Ndk.GisExtent(0, 0, 4, 4), shp.Extent);
        }

        [Fact]
        public void SetPositionMovesTheShapeToTheTarget()
        {
            var pt = new DRAROVEL_ShapePoint();
            pt.AddPoint(Ndk.GisPoint(10, 10));
            // With no snapping layer (null, tolerance 0) the point moves exactly to the target.
            pt.SetPosition(Ndk.GisPoint(13, 14), null, 0);
            Assert.Equal(Ndk.GisPoint(13, 14), pt.GetPoint(0, 0));
            // also onto a shape of a snapping layer
            var snap = new DRAROVEL_LayerVector();
            snap.CreateShape(DRAROVEL_ShapeType.gisShapeTypePoint).AddPoint(Ndk.GisPoint(20, 20));
            // With a snapping layer and tolerance 1, the target coincides with that layer's point,
            // so the result is (20,20) either way.
            pt.SetPosition(Ndk.GisPoint(20, 20), snap, 1);
            Assert.Equal(Ndk.GisPoint(20, 20), pt.GetPoint(0, 0));
        }

        [Fact]
        public void APolygonsCentroidIsTheCentroidOfItsArea()
        {
            var shp = new DRAROVEL_ShapePolygon();
            var v = new[] { 0.0, 0, 6, 0, 6, 2, 2, 2, 2, 6, 0, 6, 0, 0 };   // an L: a 6x6 square less its 4x4 corner
            for (int i = 0; i < v.Length; i += 2) shp.AddPoint(Ndk.GisPoint(v[i], v[i + 1]));
            // The area centroid splits the L into a 6x2 strip (area 12, centre (3,1)) and a 2x4
            // block (area 8, centre (1,4)). So X = (12·3 + 8·1)/20 = 2.2 and Y = (12·1 + 8·4)/20 =
            // 2.2.
            var c = shp.Centroid();
            Assert.Equal(2.2, c.X, 9);
            Assert.Equal(2.2, c.Y, 9);
        }

        [Fact]
        public void ALineCrossingTheExtentIsImportedWithItsTwoCutEnds()
        {
            var src = new DRAROVEL_LayerVector();
            var arc = src.CreateShape(DRAROVEL_ShapeType.gisShapeTypeArc);
            arc.AddPoint(Ndk.GisPoint(-5, 5));
            arc.AddPoint(Ndk.GisPoint(15, 5));
            var lv = new DRAROVEL_LayerVector();

            // The arc runs from x = -5 to x = 15 at y = 5. With the last argument true it is cut
            // where it leaves (0,0)-(10,10), leaving one shape whose single part holds the two cut
            // ends.
            lv.ImportLayer(src, Ndk.GisExtent(0, 0, 10, 10), DRAROVEL_ShapeType.gisShapeTypeUnknown, "", true);

            var cut = Assert.Single(lv.Items);
            Assert.Equal(2, cut.GetPartSize(0));
            Assert.Equal(Ndk.GisPoint(0, 5), cut.GetPoint(0, 0));
            Assert.Equal(Ndk.GisPoint(10, 5), cut.GetPoint(0, 1));
        }
    }
}

namespace Tests.LorlaRelNDK
{
    public class LayerBuildAndMergeTests
    {
        [Fact]
        public void LayerIsBuiltByDirectWriteAndShapesAreMergedThroughTheHelper()
        {
            var target = new DRAROVEL_LayerVector();
            target.AddField("NAME", DRAROVEL_FieldType.gisFieldTypeString, 20, 0);

            var src = new DRAROVEL_LayerVector();
            // The helper writes shapes into src between Build and Close. The extent given to Build
            // is not the one kept: afterwards the layer extent is that of the three points,
            // (0,0)-(2,2).
            var dw = new DRAROVEL_LayerVectorDirectWriteHelper(src);
            dw.Build("", Ndk.GisExtent(0, 0, 10, 10), DRAROVEL_ShapeType.gisShapeTypePoint, DRAROVEL_DimensionType.gisDimensionType2D);
            for (int i = 0; i < 3; i++)
            {
                var p = new DRAROVEL_ShapePoint();
                p.AddPoint(Ndk.GisPoint(i, i));
                dw.AddShape(p);
            }
            dw.Close();
            Assert.Equal(3, src.Items.Count);
            Assert.Equal(Ndk.GisExtent(0, 0, 2, 2), src.Extent);

            // Given 2, the helper passes committed shapes to the target two at a time. After three
            // commits, two are in the target and the third waits in Items until SaveData writes
            // it.
            var merge = new DRAROVEL_LayerVectorMergeHelper(target, 2);
            foreach (DRAROVEL_Shape s in src.Loop())
            {
                var shp = merge.AddShape(s);
                // The source uids run 1 to 3, so the third shape written is named "p3".
                shp.SetField("NAME", "p" + s.Uid);
                merge.Commit();
            }
            Assert.Equal(2, target.Items.Count);
            Assert.Single(merge.Items);
            merge.SaveData();

            Assert.Equal(3, target.Items.Count);
            Assert.Empty(merge.Items);
            Assert.Equal("p3", target.Items[2].GetField("NAME"));
        }
    }
}

namespace Tests.LorlaRelNDK
{
    public class XyzLayerTests
    {
        private static string WriteFile(string _ext, string _text)
        {
            // A random name under the temp folder keeps the files of different tests apart; the
            // extension decides which format the layer reads.
            string path = System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.Guid.NewGuid().ToString("N") + _ext);
            System.IO.File.WriteAllText(path, _text);
            return path;
        }

        [Fact]
        public void XyzPointsWithColoursAreReadWithUidsExtentAndRgbField()
        {
            // Fields may be split by spaces or by commas. A Z of UNASSIGNED reads as 0, and the
            // last three numbers are the colour.
            string path = WriteFile(".xyz", "1.5 2.5 10 255 0 0\n3 4 UNASSIGNED 0 0 255\n-1,0.5,7,0,255,0\n");
            var lx = new DRAROVEL_LayerXYZ { Path = path };
            lx.Open();

            var pts = lx.Loop().Cast<DRAROVEL_Shape>().Select(s => s.GetPoint3D(0, 0)).ToList();
            Assert.Equal(new[] { 10.0, 0.0, 7.0 }, pts.Select(p => p.Z));
            // The extent spans the points only: X from -1 to 3, Y from 0.5 to 4.
            Assert.Equal(Ndk.GisExtent(-1, 0.5, 3, 4), lx.Extent);
            // Uids follow line order from 1, so the third line is uid 3.
            Assert.Equal(3, lx.GetLastUid());

            // The small extent around (3,4) catches only the second line's point.
            var second = lx.FindFirst(Ndk.GisExtent(2.9, 3.9, 3.1, 4.1));
            Assert.Equal(2, second.Uid);
            // The RGB field keeps red in the low byte and blue in the high byte: 0 0 255 packs to
            // 0xFF0000, and 255 0 0 packs to 0xFF in the next test.
            Assert.Equal(0xFF0000, second.GetField("RGB"));

            // a shape the file serves is deleted and edited through the copy the layer keeps
            lx.Delete(1);
            lx.GetShape(3).SetField("RGB", 5);
            // After uid 1 is deleted the loop starts at 2, and the edit to uid 3 stays in the kept
            // copy.
            Assert.Equal(new[] { 2, 3 }, lx.Loop().Cast<DRAROVEL_Shape>().Select(s => s.Uid).Take(2));
            Assert.Equal(5, lx.GetShape(3).GetField("RGB"));
            lx.Free();
        }

        [Fact]
        public void XyzFieldsInALoopAreEachPointsOwn()
        {
            string path = WriteFile(".xyz", "1 2 3 255 0 0\n4 5 6 0 0 255\n");
            var lx = new DRAROVEL_LayerXYZ { Path = path };
            lx.Open();
            var rgb = new System.Collections.Generic.List<object>();
            // Each shape the loop yields reports its own colour rather than one value reused
            // across iterations: red reads 0xFF and blue 0xFF0000.
            foreach (DRAROVEL_Shape s in lx.Loop()) rgb.Add(s.GetField("RGB"));
            Assert.Equal(new object[] { 0xFF, 0xFF0000 }, rgb);
            lx.Free();
        }

        [Fact]
        public void XybHeaderNamesTheColumns()
        {
            // Each "# n NAME" line maps column n to a coordinate, and #ENDHEADER ends the header.
            // So the row 9 1 2 gives X = 1, Y = 2, Z = 9.
            string path = WriteFile(".xyb", "# 1 Z\n# 2 X\n# 3 Y\n#ENDHEADER\n9 1 2\n8 3 4\n");
            var lx = new DRAROVEL_LayerXYZ { Path = path };
            lx.Open();
            var first = lx.FindFirst(Ndk.GisWholeWorld());
            Assert.Equal(Ndk.GisPoint3D(1, 2, 9), first.GetPoint3D(0, 0));
            Assert.Equal(Ndk.GisExtent(1, 2, 3, 4), lx.Extent);
            Assert.Equal(-1, lx.FindField("RGB"));   // no R, G, B columns: no colour field
            lx.Free();
        }

        [Fact]
        public void XybWithoutEndOfHeaderOpensEmpty()
        {
            string path = WriteFile(".xyb", "# 1 X\n# 2 Y\n# 3 Z\n");
            var lx = new DRAROVEL_LayerXYZ { Path = path };
            // Without #ENDHEADER, Open must still return within 10 seconds and leave the layer
            // without shapes.
            Assert.True(System.Threading.Tasks.Task.Run(() => lx.Open()).Wait(10000));
            Assert.Null(lx.FindFirst(Ndk.GisWholeWorld()));
            lx.Free();
        }
    }
}
