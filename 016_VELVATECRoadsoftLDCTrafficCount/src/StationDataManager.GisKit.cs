/*
 * Creates a traffic count station at the GPS helper's current referenced road point. It looks up
 * the nearest intersection before that point, inserts the station row together with its feature
 * row, then adds the GPS shape to the traffic count map layer tagged with the new ID and selects
 * it. The database row and the map shape are tied together only by that ID field.
 */
using System;
using System.Data;
using DALRINOR.Common.DB.PCL;
using LorlaRel.NDK;
using VELVATEC.Roadsoft.LDC.Core;
using VELVATEC.Roadsoft.Shared;
using VELVATEC.Roadsoft.TrafficCount.OM;
using VELVATEC.Tatuk;

namespace VELVATEC.Roadsoft.LDC.TrafficCount
{
    public partial class StationDataManager
    {
        /// <summary>
        /// Adds a station at the GPS position, on the road point the GPS helper referenced it to
        /// and measured from the nearest intersection before it, puts its point on the traffic
        /// count layer and selects it.
        /// </summary>
        public void AddNewTrafficCount()
        {
            ReferencedPoint referencedPoint = LDCManager.GPSHelper.CurrentReferencedPoint;
            IDBConnectionProvider connection = DAL.OMDAL.ConnectionProvider;
            string ptID;
            decimal refMp;
            using (DataTable dt = CoreUtils.GetNearestIntersection(connection, referencedPoint.PR.PRNo, referencedPoint.Milepoint))
            {
                // With no intersection there is nothing to measure RefMiles from, so the method
                // stops before anything is written.
                if (dt.Rows.Count == 0) { throw new TrafficCountOMException("No intersection found before the GPS position. Station not added."); }
                ptID = dt.Rows[0]["PtID"].ToString();
                refMp = (decimal)dt.Rows[0]["RefMP"];
            }

            // The new ID is one past the largest in use, and 1 for an empty table.
            int id = Convert.ToInt32(DALUtils.Inline.GetScalar(connection, "SELECT IFNULL(MAX(ID), 0) + 1 FROM TCOUNT_Station"));
            // RefMiles is the distance from that intersection: a milepoint of 3.25 with the
            // intersection at 2.90 stores 0.35. The same ID goes into both the station row and its
            // FS_Features row.
            DALUtils.Inline.ExecuteNonQuery(connection, true,
                @"INSERT INTO TCOUNT_Station (ID, PRNo, MP, RefMiles, PtID, FWSegID, HPMS, Memo, GPSLocation, Latitude, Longitude, UserStationID, Commercial, IsNew)
                  VALUES (@ID, @PRNo, @MP, @RefMiles, @PtID, @FWSegID, 0, '', 1, @Latitude, @Longitude, '', 0, 1);
                  INSERT INTO FS_Features (FeatureID, ModuleID, Status) VALUES (@ID, 3, 1)",
                "@ID", id, "@PRNo", referencedPoint.PR.PRNo, "@MP", referencedPoint.Milepoint, "@RefMiles", referencedPoint.Milepoint - refMp,
                "@PtID", ptID, "@FWSegID", referencedPoint.FWSegID,
                "@Latitude", LDCManager.GPSHelper.Position.Latitude, "@Longitude", LDCManager.GPSHelper.Position.Longitude);

            MapLayer stationLayer = LDCManager.MapLayers[SharedUtils.GetTatukLayerNameForLayer(RoadsoftLayerType.TrafficCount)];
            DRAROVEL_Shape shape = stationLayer.DRAROVELLayer.AddShape(LDCManager.GPSHelper.GpsShape);
            shape.SetField("ID", id);
            stationLayer.DRAROVELLayer.SaveAll();

            // Clearing first leaves the new station as the only selected shape.
            LDCManager.ActiveLayer.ClearSelections(false);
            LDCManager.ActiveLayer.SelectShape(shape.Uid);
        }
    }
}
