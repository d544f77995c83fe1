/*
 * Routes between waypoints with the Itinero library. QmrHelper reads a router database from a .qmr
 * file, reports its vertex count and wraps it in a NaviItinero. Callers pick a Profile from
 * GetSupportedProfiles and pass it to CalcRoute. CalcRoute snaps each waypoint to a road,
 * calculates one route through all of them in order, and fills ResultTrack and ResultDirectons.
 * StatusAction is invoked once with IsBusy set, then once more with the outcome.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Itinero;
using LanraVia.Db;
using LanraVia.Geo;
using Profile = LanraVia.Navi.Profiles.Profile;
using Coordinate = LanraVia.Geo.Coordinate;

namespace LanraVia.Navi
{
    public class NaviResult
    {
        public bool IsBusy { get; set; }
        public bool ResultOk { get; set; }
        public string ResultSummary { get; set; }
    }

    public interface INavi
    {
        /// <summary>Called when a calculation starts (IsBusy) and when it ends.</summary>
        Action<NaviResult> StatusAction { get; set; }
        List<Coordinate> ResultTrack { get; }
        List<string> ResultDirectons { get; }
        List<Profile> GetSupportedProfiles();
        void CalcRoute(List<RouteWaypoint> waypoints, Profile profile);
    }

    public static class QmrHelper
    {
        /// <summary>Opens a routing file (.qmr).</summary>
        public static INavi CreateQmrNavi(string qmrfile, ReportProgressDelegate reportprogress, string language)
        {
            RouterDb db;
            // An exception from opening or deserialising reaches the caller, and no progress is
            // reported then.
            using (var fs = new FileStream(qmrfile, FileMode.Open, FileAccess.Read))
                db = RouterDb.Deserialize(fs);
            reportprogress?.Invoke(Path.GetFileName(qmrfile) + ": " + db.VertexCount + " vertices", eReportStatus.OK);
            return new NaviItinero(db);
        }
    }

    /// <summary>Routing over an Itinero router database.</summary>
    public class NaviItinero : INavi
    {
        /// <summary>How far from a road a waypoint may be, in metres.</summary>
        public const float MaxResolveDistance = 5000;

        readonly RouterDb _db;
        readonly Router _router;

        public NaviItinero(RouterDb db)
        {
            _db = db;
            _router = new Router(db);
        }

        public Action<NaviResult> StatusAction { get; set; }
        public List<Coordinate> ResultTrack { get; private set; }
        public List<string> ResultDirectons { get; private set; }

        /// <summary>The road points of the waypoints of the last calculation; null where one was not found.</summary>
        public List<RouterPoint> ResolvedPoints { get; private set; } = new List<RouterPoint>();

        public List<Profile> GetSupportedProfiles()
        {
            // A vehicle can offer several profiles. Each one becomes a Profile named by its full
            // name, and the engine object is kept so that CalcRoute can cast it back.
            return _db.GetSupportedVehicles().SelectMany(v => v.GetProfiles()).Select(p => new Profile(p.FullName, p)).ToList();
        }

        public void CalcRoute(List<RouteWaypoint> waypoints, Profile profile)
        {
            // The cast throws if EngineProfile is not an Itinero profile, for example a Profile
            // built by hand.
            var engineProfile = (Itinero.Profiles.Profile)profile.EngineProfile;
            StatusAction?.Invoke(new NaviResult { IsBusy = true, ResultSummary = "calculating " + profile + "..." });
            // Results are cleared before any early return, so after a failed calculation both
            // lists are null.
            ResultTrack = null;
            ResultDirectons = null;

            // A waypoint that cannot be snapped within MaxResolveDistance metres becomes null
            // instead of failing. The list therefore stays aligned with waypoints by index.
            ResolvedPoints = waypoints.Select(w => _router.TryResolve(engineProfile, (float)w.Lat, (float)w.Lon, MaxResolveDistance))
                .Select(r => r.IsError ? null : r.Value).ToList();
            // Only the first unresolved waypoint is named, and ResultOk stays false. Example: with
            // waypoints A, B, C and only B far from a road, missing is 1 and the summary names B.
            int missing = ResolvedPoints.IndexOf(null);
            if (missing >= 0)
            {
                StatusAction?.Invoke(new NaviResult { ResultSummary = "no road found near " + waypoints[missing].Name });
                return;
            }
            var route = _router.TryCalculate(engineProfile, ResolvedPoints.ToArray());
            if (route.IsError)
            {
                StatusAction?.Invoke(new NaviResult { ResultSummary = route.ErrorMessage });
                return;
            }
            ResultTrack = route.Value.Shape.Select(c => new Coordinate(c.Latitude, c.Longitude)).ToList();
            ResultDirectons = route.Value.GenerateInstructions(_db).Select(i => i.Text).ToList();
            // TotalDistance is in metres and TotalTime in seconds, cut to whole seconds. Example:
            // 12345 m and 3725.8 s give "car.fastest: 12.3 km, 01:02:05". The decimal separator
            // follows the current culture.
            StatusAction?.Invoke(new NaviResult
            {
                ResultOk = true,
                ResultSummary = string.Format("{0}: {1:0.0} km, {2}", profile, route.Value.TotalDistance / 1000, TimeSpan.FromSeconds((int)route.Value.TotalTime))
            });
        }

        public override string ToString()
        {
            // Used as a one-line description of the loaded database: its vertex and edge counts
            // and the names of its vehicles.
            return "Itinero (" + _db.VertexCount + " vertices, " + _db.EdgeCount + " edges; " + string.Join(", ", _db.GetSupportedVehicles().Select(v => v.Name)) + ")";
        }
    }
}
