/*
 * The LDCManager is the shared state every step writes into: its map layers, active layer, GPS
 * snap and scratch layers, and GPS helper. The database gets the schema and road data first. Then
 * each station row is inserted and its map shape added from the GPS shape at the station's
 * position, after which all shapes are saved. The GPS position and referenced point are set before
 * the module is made from the manager. The module is shown and station 2 selected only once the
 * window is shown.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DALRINOR.Common.DB.PCL;
using LorlaRel.NDK;
using VELVATEC.GPS;
using VELVATEC.Roadsoft.LDC.Core;
using VELVATEC.Roadsoft.LDC.TrafficCount;
using VELVATEC.Roadsoft.Shared;
using VELVATEC.Roadsoft.Shared.OM;
using VELVATEC.Roadsoft.TrafficCount.OM;
using VELVATEC.Tatuk;
using WeifenLuo.WinFormsUI.Docking;

namespace TrafficCountModule
{
    /// <summary>
    /// Plays the LDC host: makes a SQLite database with the traffic count schema, a road and three
    /// stations on the traffic count map layer, sets the GPS position on the road, and shows the
    /// traffic-count module in its dock window. A key pressed with Control raises the host's
    /// short-cut key event with the active module's Name. With --check the window closes once shown.
    /// </summary>
    internal static class Program
    {
        [STAThread]
        private static void Main(string[] args)
        {
            string file = Path.Combine(Path.GetTempPath(), "TrafficCountModule.db");
            File.Delete(file);
            IDBConnectionProvider db = new SQLiteConnectionProvider(file);
            using (var schema = new StreamReader(typeof(Station).Assembly.GetManifestResourceStream("TrafficCountSchema.sql")))
                DALUtils.Inline.ExecuteNonQuery(db, schema.ReadToEnd());
            // Segment 7 covers MP 0 to 3 on road 100, and its CityTwpL of 3 is the code the
            // ownership row names; the stations and the final referenced point use segment 7.
            DALUtils.Inline.ExecuteNonQuery(db, true,
                @"INSERT INTO FWPRNames (PRNo, Name) VALUES (100, 'Main St');
                  INSERT INTO FWSegMst (FWSegID, PRNo, Bmp, Emp, CityTwpL) VALUES (7, 100, 0, 3, 3);
                  INSERT INTO zlkROAD_Ownership (Code, Description) VALUES (3, 'Lansing');
                  INSERT INTO FWIntersection (PtID, PRNo, Name, MP) VALUES ('P1', 100, 'Oak Rd', 0.0), ('P2', 100, 'Elm St', 1.5)");

            var ldcManager = new LDCManager(db);
            // This one name keys the layer in MapLayers and prefixes the feature table queried
            // when the window is shown.
            string layerName = SharedUtils.GetTatukLayerNameForLayer(RoadsoftLayerType.TrafficCount);
            var stations = new LDCSqlMapLayer(layerName, db);
            ldcManager.MapLayers[layerName] = stations;
            ldcManager.ActiveLayer = stations;
            ldcManager.GPSSnapMapLayer = stations;
            ldcManager.GPSScratchMapLayer = new MapLayer("GPS");

            // IDs start at 1, so milepoints[id - 1] gives MP 0.5, 1.25 and 2.0, and the longitudes
            // step from -84.5 to -84.49, -84.48 and -84.47.
            decimal[] milepoints = { 0.5m, 1.25m, 2.0m };
            for (int id = 1; id <= milepoints.Length; id++)
            {
                DALUtils.Inline.ExecuteNonQuery(db,
                    @"INSERT INTO TCOUNT_Station (ID, PRNo, MP, RefMiles, PtID, FWSegID, HPMS, Memo, GPSLocation, Latitude, Longitude, UserStationID, Commercial, IsNew)
                      VALUES (@ID, 100, @MP, @MP, 'P1', 7, 0, '', 1, 42.7, @Longitude, @UserID, 0, 0)",
                    "@ID", id, "@MP", milepoints[id - 1], "@Longitude", -84.5 + id * 0.01, "@UserID", "TC-" + id);
                // AddShape takes the GPS helper's shape, so the position must be moved to the
                // station first; the ID field ties the shape to its TCOUNT_Station row.
                ldcManager.GPSHelper.Position = new Coordinate(42.7, -84.5 + id * 0.01);
                stations.DRAROVELLayer.AddShape(ldcManager.GPSHelper.GpsShape).SetField("ID", id);
            }
            stations.DRAROVELLayer.SaveAll();
            // -84.484 lies between station 2 at -84.48 and station 3 at -84.47; the referenced
            // point places it at MP 1.6 on segment 7.
            ldcManager.GPSHelper.Position = new Coordinate(42.7, -84.484);
            ldcManager.GPSHelper.CurrentReferencedPoint = new ReferencedPoint(new PR(100, "Main St"), 1.6m, 7);

            var window = new Form { Text = "LDC", Width = 900, Height = 700, KeyPreview = true };
            var dockPanel = new DockPanel { Dock = DockStyle.Fill, Theme = new VS2005Theme() };
            window.Controls.Add(dockPanel);
            var module = new TrafficCountModuleDockParent(ldcManager);
            // KeyPreview lets the form see keys before the focused control, and the Name passed on
            // is that of the dock panel's active document.
            window.KeyDown += (s, e) => { if (e.Control) ldcManager.OnControlKeyPressed(((Form)dockPanel.ActiveDocument).Name); };
            // The module is shown and shape 2 selected in Shown, after the window exists; the
            // shape is found by its UID in the layer's _FEA table.
            window.Shown += (s, e) =>
            {
                module.Show(dockPanel, DockState.Document);
                stations.SelectShape(Convert.ToInt32(DALUtils.Inline.GetScalar(db, "SELECT UID FROM " + layerName + "_FEA WHERE ID = 2")));
                if (args.Contains("--check"))
                {
                    // With --check the selected-station button's text is printed on one line and
                    // the window closed, which ends Application.Run.
                    Console.WriteLine(module.Controls.Find("_SelectedStationButton", true).Single().Text.Replace(Environment.NewLine, " "));
                    window.Close();
                }
            };
            Application.Run(window);
        }
    }
}
