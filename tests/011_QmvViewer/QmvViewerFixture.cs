using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Itinero;
using Itinero.IO.Osm;
using Mono.Data.Sqlite;

namespace Tests.QmvViewer
{
    /// <summary>A small map (.qmv), tile package (.qmz) and routing file (.qmr) beside it, and helpers to drive frmMain.</summary>
    public static class QmvFiles
    {
        public static readonly string Dir = Path.Combine(Path.GetTempPath(), "QmvViewer_" + Guid.NewGuid().ToString("N"));
        public static string Qmv => Path.Combine(Dir, "town.qmv");
        public static string Qmr => Path.Combine(Dir, "town.qmr");
        public static string Qmz => Path.Combine(Dir, "town.qmz");
        /// <summary>A second map whose style ids differ from the town's: 2 is a toilet, 3 a petrol station.</summary>
        public static string North => Path.Combine(Dir, "north.qmv");

        static QmvFiles()
        {
            Directory.CreateDirectory(Dir);
            // The schema comes from the library's embedded resource, so these test maps share the
            // tables of real maps.
            string schema;
            using (var s = typeof(LanraVia.Qmv.VectorMap).Assembly.GetManifestResourceStream("LanraVia.Qmv.VectorMap.sql"))
                schema = new StreamReader(s).ReadToEnd();
            using (var c = new SqliteConnection("Data Source=" + Qmv + ";Version=3"))
            {
                c.Open();
                Exec(c, schema);
                Exec(c, "INSERT INTO areas VALUES (1, 48.02, 48.0, 11.02, 11.0)");
                // Style 5 carries l_roads, so no POI group may pick it even though it also has an
                // amenity tag.
                Exec(c, "INSERT INTO styles VALUES (1, 'highway=primary'), (2, 'amenity=fuel'), (3, 'tourism=hotel'), (4, 'highway=track'), (5, 'l_roads=1,amenity=parking')");
                Exec(c, "INSERT INTO pois VALUES (1, 2, 0, 48.010, 11.010, 'Shell', 'open 24h'), (2, 3, 0, 48.015, 11.015, 'Hotel Post', 'rooms and breakfast')");
                // Track 2 runs east to west at 48.005, and the "day" theme has no rule for
                // highway=track.
                Exec(c, "INSERT INTO lines VALUES (1, 1, 0, 48.02, 48.0, 11.02, 11.0, '48.000,11.000 48.010,11.010 48.020,11.020', 'Main Street'), "
                      + "(2, 4, 0, 48.005, 48.005, 11.02, 11.0, '48.005,11.000 48.005,11.020', 'Field Track')");
                // "night" matches every highway but has no POI rules, so it draws both lines and
                // no POIs.
                Exec(c, "INSERT INTO renderthemes VALUES ('day', '<rendertheme><rule k=\"highway\" v=\"primary\"><line stroke=\"#ff0000\" stroke-width=\"3\"/></rule>"
                      + "<rule k=\"amenity\" v=\"*\"><circle fill=\"#0000ff\" radius=\"4\"/></rule><rule k=\"tourism\" v=\"*\"><circle fill=\"#00ff00\" radius=\"4\"/></rule></rendertheme>'), "
                      + "('night', '<rendertheme><rule k=\"highway\" v=\"*\"><line stroke=\"#ffffff\" stroke-width=\"2\"/></rule></rendertheme>')");
            }
            using (var c = new SqliteConnection("Data Source=" + North + ";Version=3"))
            {
                c.Open();
                Exec(c, schema);
                Exec(c, "INSERT INTO areas VALUES (1, 48.04, 48.03, 11.02, 11.0)");
                // Here 3 is fuel while town's fuel is 2, so POI filters must be built per map.
                Exec(c, "INSERT INTO styles VALUES (2, 'amenity=toilets'), (3, 'amenity=fuel')");
                Exec(c, "INSERT INTO pois VALUES (1, 2, 0, 48.035, 11.010, 'WC Nord', ''), (2, 3, 0, 48.035, 11.015, 'Tankstelle Nord', '')");
                Exec(c, "INSERT INTO renderthemes VALUES ('day', '<rendertheme><rule k=\"amenity\" v=\"*\"><circle fill=\"#0000ff\" radius=\"4\"/></rule></rendertheme>')");
            }

            // Ways 10 and 11 form a line through nodes 1, 2 and 3, and footway 12 from node 1 to
            // node 4 is open only to the pedestrian.
            string osm = "<osm version=\"0.6\">"
                + "<node id=\"1\" lat=\"48.000\" lon=\"11.000\"/><node id=\"2\" lat=\"48.010\" lon=\"11.010\"/><node id=\"3\" lat=\"48.020\" lon=\"11.020\"/><node id=\"4\" lat=\"48.000\" lon=\"11.020\"/>"
                + "<way id=\"10\"><nd ref=\"1\"/><nd ref=\"2\"/><tag k=\"highway\" v=\"primary\"/><tag k=\"name\" v=\"Main Street\"/></way>"
                + "<way id=\"11\"><nd ref=\"2\"/><nd ref=\"3\"/><tag k=\"highway\" v=\"residential\"/><tag k=\"name\" v=\"Side Road\"/></way>"
                + "<way id=\"12\"><nd ref=\"1\"/><nd ref=\"4\"/><tag k=\"highway\" v=\"footway\"/></way></osm>";
            var db = new RouterDb();
            // Car is Itinero's built-in profile; pedestrian is read from vehicles/pedestrian.lua
            // beside the test binaries.
            db.LoadOsmData(new MemoryStream(Encoding.UTF8.GetBytes(osm)), false, true, Itinero.Osm.Vehicles.Vehicle.Car,
                Itinero.Profiles.DynamicVehicle.LoadFromStream(File.OpenRead(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "vehicles", "pedestrian.lua"))));
            using (var fs = File.Create(Qmr))
                db.Serialize(fs);

            // one blank tile at zoom 10 over the town
            int x = (int)((11.01 + 180) / 360 * 1024);
            // Slippy-map tile numbers with 2^10 = 1024 tiles per axis: x = 191.01 / 360 * 1024 =
            // 543, and y = (1 - ln(tan φ + sec φ) / π) / 2 * 1024 = 355 at 48.01°.
            double phi = 48.01 * Math.PI / 180;
            int y = (int)((1 - Math.Log(Math.Tan(phi) + 1 / Math.Cos(phi)) / Math.PI) / 2 * 1024);
            // The tile is stored as the zip entry "10/543/355.png" and holds a 256 × 256 image.
            using (var zip = ZipFile.Open(Qmz, ZipArchiveMode.Create))
            using (var s = zip.CreateEntry("10/" + x + "/" + y + ".png").Open())
            using (var bmp = new Bitmap(256, 256))
                bmp.Save(s, ImageFormat.Png);
        }

        public static string EmptyQmz
        {
            get
            {
                string file = Path.Combine(Dir, "empty.qmz");
                // The empty archive is written on first use only; disposing a zip opened in Create
                // mode leaves a valid archive with no entries.
                if (!File.Exists(file))
                    ZipFile.Open(file, ZipArchiveMode.Create).Dispose();
                return file;
            }
        }

        static void Exec(SqliteConnection c, string sql)
        {
            using (var cmd = c.CreateCommand())
            {
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
            }
        }

        /// <summary>Runs the body on its own STA thread with a shown main window.</summary>
        public static void WithForm(Action<global::QmvViewer.frmMain> body)
        {
            Exception error = null;
            // WinForms needs an STA thread, and the test thread cannot be relied on to be one.
            var t = new Thread(() =>
            {
                try
                {
                    using (var f = new global::QmvViewer.frmMain())
                    {
                        f.Show();
                        // Pending window messages are handled first, so the body sees a form that
                        // has finished showing.
                        Application.DoEvents();
                        body(f);
                    }
                }
                catch (Exception ex) { error = ex; }
            });
            t.SetApartmentState(ApartmentState.STA);
            t.Start();
            t.Join();
            // An exception is caught on the UI thread and rethrown here so that the test fails on
            // its own thread.
            if (error != null)
                throw new Exception(error.Message, error);
        }

        /// <summary>
        /// Private fields are read by name, so renaming a control or field on frmMain breaks the
        /// tests only at run time.
        /// </summary>
        public static T Get<T>(object o, string name) =>
            (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);

        public static object Call(object o, string name, params object[] args) =>
            o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);

        /// <summary>Clicks the button and answers the file dialog it opens with the path; returns the caption of a message box that follows, closed with OK.
        /// The dialog is first sent to the path's folder: Mono's dialog starts in the folder last used by any program (~/.mono/mwf_config),
        /// or in ~/Desktop when that is gone, and refuses even a full path with a warning while its folder is missing.</summary>
        public static string ChooseFile(global::QmvViewer.frmMain f, string button, string path)
        {
            string message = null;
            int step = 0;
            // The WinForms timer ticks on the UI thread inside the modal loop of the dialog,
            // because PerformClick below does not return while the dialog is open.
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                // Any visible form other than the main one is taken as the dialog, or as the
                // message box that follows it.
                var dlg = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x != f && x.Visible);
                if (dlg == null)
                    return;
                var all = Descendants(dlg).ToList();
                // Step 0 moves to the folder, step 1 opens the full path, and any form seen later
                // is a message box.
                if (step < 2)
                {
                    all.OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = step++ == 0 ? Path.GetDirectoryName(path) : path;
                    // Button captions may carry a mnemonic "&", which is removed before comparing.
                    all.OfType<Button>().First(b => b.Text.Replace("&", "") == "Open").PerformClick();
                }
                else
                {
                    timer.Stop();
                    message = dlg.Text;
                    all.OfType<Button>().First(b => b.Text == "OK").PerformClick();
                }
            };
            timer.Start();
            // This blocks until the dialog and any message box have closed.
            Get<Button>(f, button).PerformClick();
            // When no message box appears the timer is still running, and disposing it stops it;
            // message stays null then.
            timer.Dispose();
            return message;
        }

        /// <summary>
        /// Depth-first order, each control before its children, so nested combo boxes and buttons
        /// are found.
        /// </summary>
        static System.Collections.Generic.IEnumerable<Control> Descendants(Control c)
        {
            foreach (Control child in c.Controls)
            {
                yield return child;
                foreach (var d in Descendants(child))
                    yield return d;
            }
        }
    }
}
