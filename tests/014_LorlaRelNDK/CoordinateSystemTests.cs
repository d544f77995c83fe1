/*
 * Tests the LorlaRel.NDK coordinate kit through its global lists of projections, datums,
 * ellipsoids and areas. Every projection class that has its maths is run forward and back, and
 * chosen ones are checked against published reference points. The tests also cover finding systems
 * by EPSG number, UTM area-row text, and the four datum transform kinds. Angles go in as radians,
 * built by Pt from degrees. Projections are taken with CreateCopy before their datum or parameters
 * are set, so the changes fall on the copy rather than on the list entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using LorlaRel.NDK;
using Xunit;

namespace Tests.LorlaRelNDK
{
    public class CoordinateSystemTests
    {
        /// <summary>
        /// Degrees-to-radians factor.
        /// </summary>
        const double D = Math.PI / 180;

        /// <summary>
        /// Builds a point with longitude in X and latitude in Y, both in radians.
        /// </summary>
        static DRAROVEL_Point3D Pt(double _lonDeg, double _latDeg) { var p = new DRAROVEL_Point3D(); p.X = _lonDeg * D; p.Y = _latDeg * D; return p; }

        /// <summary>Every projection class of the kit whose maths a file holds (the registry's "not held" ones left aside).</summary>
        public static IEnumerable<object[]> PresentProjections()
        {
            var list = __Global.CSProjList();
            var seen = new HashSet<Type>();
            for (int i = 0; i < list.Count; i++)
            {
                var p = list[i];
                // Several EPSG entries can share one class, so only the first entry of each class
                // is yielded; entries of DRAROVEL_CSProjNotHeld are skipped.
                if (p is DRAROVEL_CSProjNotHeld || !seen.Add(p.GetType())) continue;
                yield return new object[] { p.EPSG };
            }
        }

        [Theory]
        [MemberData(nameof(PresentProjections))]
        public void EachPresentProjectionGoesForwardAndBack(int _epsg)
        {
            var prj = __Global.CSProjList().ByEPSG(_epsg).CreateCopy();
            // Every projection gets the same datum from the datum list and the same start point,
            // 3E 30N.
            prj.Datum = __Global.CSDatumList().ByEPSG(6326);
            var start = Pt(3, 30);
            var pt = start;
            prj.Project3D_Ref(ref pt);
            Assert.Equal(0, prj.Error);
            Assert.False(double.IsNaN(pt.X) || double.IsNaN(pt.Y));
            // Unprojected, the start is about 0.052 and 0.524 radians, so both coordinates must
            // exceed 1 in size to show the point was actually projected.
            Assert.True(Math.Abs(pt.X) > 1 && Math.Abs(pt.Y) > 1, "the point moved off the origin");
            // Projections without an inverse stop after the forward check.
            if (!prj.IsRevertible) return;
            prj.Unproject3D_Ref(ref pt);
            Assert.Equal(0, prj.Error);
            // The way back must reach the start within 7 decimal places of radians.
            Assert.Equal(start.X, pt.X, 7);
            Assert.Equal(start.Y, pt.Y, 7);
        }

        [Theory]
        // PROJ's reference points, (2E, 1N): on GRS80 for the ellipsoidal ones, on a sphere of 6400 km for Eckert IV
        [InlineData(9807, 7019, 222650.79679577847, 110642.22941192707)]
        [InlineData(810025, 7019, 222605.29953946592, 110574.38855415257)]
        [InlineData(810021, 7030, 188646.38935641639, 132268.54017406539)]
        public void KnownPointsComeOutAndGoBack(int _projection, int _ellipsoid, double _x, double _y)
        {
            var prj = __Global.CSProjList().ByEPSG(_projection).CreateCopy();
            var datum = new DRAROVEL_CSDatum(-1, "test", _ellipsoid, 0);
            prj.Datum = datum;
            // Eckert IV's reference point is for a 6400 km sphere, so for a spherical projection
            // the expected values are scaled by this ellipsoid's semi-major axis over 6400000;
            // ellipsoidal ones use the values as given.
            double scale = prj.IsEllipsoid ? 1 : datum.Ellipsoid.SemiMajor / 6400000.0;
            var pt = Pt(2, 1);
            prj.Project3D_Ref(ref pt);
            // The forward result must match to three decimals, and the way back to nine decimals
            // of radians.
            Assert.Equal(_x * scale, pt.X, 3);
            Assert.Equal(_y * scale, pt.Y, 3);
            prj.Unproject3D_Ref(ref pt);
            Assert.Equal(2 * D, pt.X, 9);
            Assert.Equal(1 * D, pt.Y, 9);
        }

        [Theory]
        // EPSG guidance note 7-2, S-JTSK on Bessel 1841: 50°12'32.442"N 16°50'59.179"E is southing 1050538.63,
        // westing 568990.995; the modified form (false origin 5000000 both ways) 6050538.71, 5568990.91;
        // north oriented: X = -westing, Y = -southing
        [InlineData(9819, 0, 1050538.631, 568990.995)]
        [InlineData(1041, 0, -568990.995, -1050538.631)]
        [InlineData(1042, 5000000, 6050538.708, 5568990.907)]
        [InlineData(1043, 5000000, -5568990.907, -6050538.708)]
        public void KrovakGivesTheGuidanceNotePoint(int _projection, double _false, double _x, double _y)
        {
            var prj = __Global.CSProjList().ByEPSG(_projection).CreateCopy();
            prj.Datum = new DRAROVEL_CSDatum(-1, "test", 7004, 0);
            // The false easting and northing are both set to the case's value (0 for the plain
            // forms, 5000000 for the modified ones), then the parameters are assigned back to the
            // projection.
            var p = prj.Parameters; p.FalseEasting = _false; p.FalseNorthing = _false; prj.Parameters = p;
            // Degrees, minutes and seconds become decimal degrees: 16 + 50/60 + 59.179/3600 ≈
            // 16.849772 E and 50 + 12/60 + 32.442/3600 ≈ 50.209012 N.
            var start = Pt(16 + 50 / 60.0 + 59.179 / 3600, 50 + 12 / 60.0 + 32.442 / 3600);
            var pt = start;
            prj.Project3D_Ref(ref pt);
            // Compared to two decimal places, matching the guidance note's values to about a
            // centimetre.
            Assert.Equal(_x, pt.X, 2);
            Assert.Equal(_y, pt.Y, 2);
            prj.Unproject3D_Ref(ref pt);
            Assert.Equal(start.X, pt.X, 9);
            Assert.Equal(start.Y, pt.Y, 9);
        }

        [Theory]
        // the globulars on the sphere of WGS84's semi-major axis; Ortelius beyond a quarter turn takes its offset arc
        [InlineData(810078, 3, 250538.390, 5009377.086)]
        [InlineData(810079, 3, 296888.592, 3339584.724)]
        [InlineData(810080, 120, 12785356.957, 3339584.724)]
        public void GlobularsGiveKnownPoints(int _projection, double _lonDeg, double _x, double _y)
        {
            var prj = __Global.CSProjList().ByEPSG(_projection).CreateCopy();
            prj.Datum = __Global.CSDatumList().ByEPSG(6326);
            // Only the forward result is checked here, at 30N on the datum-list ellipsoid.
            var pt = Pt(_lonDeg, 30);
            prj.Project3D_Ref(ref pt);
            Assert.Equal(_x, pt.X, 2);
            Assert.Equal(_y, pt.Y, 2);
        }

        [Fact]
        public void BehrmannKeepsItsFixedParallelWhenItsParametersAreSet()
        {
            var prj = __Global.CSProjList().ByEPSG(810013).CreateCopy();
            prj.Datum = __Global.CSDatumList().ByEPSG(6326);
            // Only the central meridian is set, in otherwise empty parameters; the expected point
            // holds only if the projection keeps its own fixed standard parallel instead of taking
            // the empty one.
            var p = DRAROVEL_CSProjParameters.Empty(); p.CentralMeridian = 10 * D; prj.Parameters = p;
            var pt = Pt(30, 40);
            prj.Project3D_Ref(ref pt);
            Assert.Equal(1929725.6, pt.X, 1);
            Assert.Equal(4707084.2, pt.Y, 1);
        }

        // Rectangular Polyconic takes the tangent formula for a southern standard parallel too (PROJ: |lat_ts|)
        [Fact]
        public void RectangularPolyconicGivesTheSamePointForASouthernStandardParallel()
        {
            var prj = __Global.CSProjList().ByEPSG(810105).CreateCopy();
            prj.Datum = __Global.CSDatumList().ByEPSG(6326);
            // north is projected with the projection's current parameters. Then the first standard
            // parallel is set to 45S and south, the same start point, is projected. The two
            // results must agree to three decimals.
            var p = prj.Parameters; var north = Pt(30, 40); var south = north;
            prj.Project3D_Ref(ref north);
            p.StandardParallel_1 = -45 * D; prj.Parameters = p;
            prj.Project3D_Ref(ref south);
            Assert.Equal(north.X, south.X, 3);
            Assert.Equal(north.Y, south.Y, 3);
        }

        [Fact]
        public void AProjectedSystemRefusesWhileItsIntegrityCheckFails()
        {
            var p = DRAROVEL_CSProjParameters.Empty();
            p.CentralMeridian = 15 * D; p.ScaleFactor = 0.9996; p.FalseEasting = 500000;
            // the type's initialiser compares the assembly's public-key token hash: it stays in force and refuses
            var e = Assert.Throws<TypeInitializationException>(() => new DRAROVEL_CSProjectedCoordinateSystem(999001, "test UTM 33N", 4326, 9001, 9807, p));
            // The initialiser's refusal reaches the caller as a TypeInitializationException
            // wrapping a SecurityException.
            Assert.IsType<System.Security.SecurityException>(e.InnerException);
        }

        [Fact]
        public void ASystemIsFoundByItsEPSGNumber()
        {
            // ByEPSG returns a general system, and the cast checks that this one is geographic.
            var wgs = DRAROVEL_CSFactory.ByEPSG(4326) as DRAROVEL_CSGeographicCoordinateSystem;
            Assert.NotNull(wgs);
            Assert.Equal(7030, wgs.Datum.Ellipsoid.EPSG);
            // the catalogue tables joined: a geographic system of the tables and its datum
            var ed50 = DRAROVEL_CSFactory.ByEPSG(4230) as DRAROVEL_CSGeographicCoordinateSystem;
            Assert.NotNull(ed50);
            Assert.Equal(7022, ed50.Datum.Ellipsoid.EPSG);
            // An unknown number gives null rather than throwing.
            Assert.Null(DRAROVEL_CSFactory.ByEPSG(1));
        }

        [Theory]
        // a UTM row's central meridian is the one of the zone it names: -183 + 6 * zone
        [InlineData(3061, 48)]
        [InlineData(3062, 49)]
        [InlineData(3063, 50)]
        public void AUtmAreaRowCarriesItsZonesCentralMeridian(int _epsg, int _zone)
        {
            // The WKT begins with the zone name and its central meridian; for zone 48 that is -183
            // + 288 = 105.
            var wkt = __Global.CSAreaList().ByEPSG(_epsg).WKT;
            Assert.StartsWith("UTM_Zone_" + _zone + "N_WGS_1984;" + (-183 + 6 * _zone) + "*", wkt);
        }

        // EPSG guidance note 7-2: WGS72 (55N, 4E, h 0) to WGS84 by the position vector transformation
        // tz 4.5 m, rz 0.554", scale 0.219 ppm: geocentric 3657660.78, 255778.43, 5201387.75.
        static DRAROVEL_Point3D Wgs72Point() { var p = Pt(4, 55); p.Z = 0; return p; }

        /// <summary>
        /// Converts the point to geocentric X, Y, Z on ellipsoid 7030 and requires each axis within
        /// 0.01; the failure message shows the actual values.
        /// </summary>
        static void AssertGeocentric(DRAROVEL_Point3D _wgs, double _x, double _y, double _z)
        {
            __Global.CSEllipsoidList().ByEPSG(7030).ToGeocentric_Ref(ref _wgs);
            Assert.True(Math.Abs(_x - _wgs.X) < 0.01 && Math.Abs(_y - _wgs.Y) < 0.01 && Math.Abs(_z - _wgs.Z) < 0.01,
                        _wgs.X + " " + _wgs.Y + " " + _wgs.Z);
        }

        [Fact]
        public void DatumShiftsGoThroughEachOfTheFourTransforms()
        {
            // The position-vector and coordinate-frame transforms get the same rotation with
            // opposite signs, since the two conventions rotate in opposite senses. Both must give
            // the guidance note's geocentric point.
            var pv = new DRAROVEL_CSTransformPositionVector7Params(-1, "pv", 7043, 0, 0, 0, 0, 4.5, 0, 0, 0.554, 0.219, 0, 0, 0);
            var cf = new DRAROVEL_CSTransformCoordinateFrameRotation(-1, "cf", 7043, 0, 0, 0, 0, 4.5, 0, 0, -0.554, 0.219, 0, 0, 0);
            var gt = new DRAROVEL_CSTransformGeocentricTranslations(-1, "gt", 7043, 0, 0, 0, 0, 4.5, 0, 0, 0, 0, 0, 0, 0);
            // The offsets transform adds 1e-5 rad of latitude, 2e-5 rad of longitude and 10 m of
            // height, as the asserts below show.
            var go = new DRAROVEL_CSTransformGeographicalAndHighOffsets(-1, "go", 7030, 0, 0, 1e-5, 2e-5, 10, 0, 0, 0, 0, 0, 0, 0);

            foreach (var t in new DRAROVEL_CSTransformAbstract[] { pv, cf })
                AssertGeocentric(t.ToWGS3D(Wgs72Point()), 3657660.78, 255778.43, 5201387.75);
            // translation only: the WGS72 geocentric point moved by tz
            var g72 = Wgs72Point(); __Global.CSEllipsoidList().ByEPSG(7043).ToGeocentric_Ref(ref g72);
            AssertGeocentric(gt.ToWGS3D(Wgs72Point()), g72.X, g72.Y, g72.Z + 4.5);
            var o = go.ToWGS3D(Wgs72Point());
            Assert.Equal(4 * D + 2e-5, o.X, 12);
            Assert.Equal(55 * D + 1e-5, o.Y, 12);
            Assert.Equal(10, o.Z, 9);

            foreach (var t in new DRAROVEL_CSTransformAbstract[] { pv, cf, gt, go })
            {
                // Each transform's inverse must bring the point back to 4E 55N within 1e-10 rad
                // and to height 0 within a millimetre.
                var back = t.FromWGS3D(t.ToWGS3D(Wgs72Point()));
                Assert.Equal(4 * D, back.X, 10);
                Assert.Equal(55 * D, back.Y, 10);
                Assert.Equal(0, back.Z, 3);
                // a transform of the same kind, assigned from this one, shifts alike
                var copy = (DRAROVEL_CSTransformAbstract)Activator.CreateInstance(t.GetType(),
                    new object[] { -1, "copy", 7030, 0, 0 }.Concat(Enumerable.Repeat((object)0.0, 10)).ToArray());
                copy.Assign(t);
                var a = t.ToWGS3D(Wgs72Point()); var b = copy.ToWGS3D(Wgs72Point());
                Assert.True(Math.Abs(a.X - b.X) < 1e-12 && Math.Abs(a.Y - b.Y) < 1e-12 && Math.Abs(a.Z - b.Z) < 1e-6, t.WKT);
            }
        }
    }
}
