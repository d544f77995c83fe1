/*
 * Runs the sign object model against a SQLite file built once per class. The fixture makes the
 * schema, installs its data layer as the global one, and seeds the lookup, retro, generic and crew
 * tables. The tests then read lookups, drive a list-box editor and a grid drop-down, save and load
 * sign defaults, retro data and support generic and custom fields, and read the crew lists. The
 * lookup lists and the data layer are process-wide, so each test sees rows the others wrote. Tests
 * stay apart through their own keys, and the defaults test deletes what it saves.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using DALRINOR.Common.DB.PCL;
using DALRINOR.Entity.Storage;
using VELVATEC.Roadsoft.Sign.OM;
using VELVATEC.Roadsoft.Sign.OM.SQLite;
using Xunit;

namespace Tests.SignOM
{
    /// <summary>
    /// A sign database made once for the class: the sign lists are process-wide.
    /// </summary>
    public class SignDatabase : IDisposable
    {
        /// <summary>
        /// A fresh file name per fixture, so two runs never share a database.
        /// </summary>
        public string File { get; } = Path.Combine(Path.GetTempPath(), "sign-" + Guid.NewGuid().ToString("N") + ".db");
        public IDBConnectionProvider Provider { get; }

        public SignDatabase()
        {
            Provider = new SQLiteConnectionProvider(File);
            // The schema is made first. Setting DAL.OMDAL then sends every object-model read and
            // write to this file.
            var dal = new SignOMSQLiteDataAccessLayer(Provider);
            dal.CreateSchema();
            DAL.OMDAL = dal;
            // Unknown and Undefined sit among the ordinary values; the lookup lists sort them
            // last.
            Exec("INSERT INTO zlkSIGN_SubstrateMaterial (ID, Abbreviation, Description) VALUES (0, 'U', 'Undefined'), (1, 'AL', 'Aluminum'), (2, 'UN', 'Unknown'), (3, 'PL', 'Plywood')");
            Exec("INSERT INTO SIGN_RetroType (ID, Description) VALUES (0, 'None'), (4, 'Type IV')");
            Exec("INSERT INTO SIGN_RetroProduct (ID, Manufacturer, Product) VALUES (7, 'Maker', 'Prismatic')");
            Exec("INSERT INTO SIGN_RetroBlanketGroup (ID, Description, ReplaceYear) VALUES (3, 'North', 2031)");
            Exec("INSERT INTO SIGN_RetroVisual (ID, VisualDate, [Procedure], Condition) VALUES (9, '2025-10-01', 2, 1)");
            // The row is positional: its fifth value names the table for support generic field 1,
            // here MyPostColour, and the other values name the remaining generic tables.
            Exec("INSERT INTO SIGN_GenericRef VALUES ('zlkSIGN_Generic1', 'zlkSIGN_Generic2', 'zlkSIGN_Generic3', 'zlkSIGN_Generic4', 'MyPostColour', 'zlkSIGN_SuppGeneric2', 'zlkSIGN_SuppGeneric3', 'zlkSIGN_SuppGeneric4')");
            // MyPostColour is made here as the table the reference row names.
            Exec("CREATE TABLE MyPostColour (ID SMALLINT, Abbreviation VARCHAR(50), Description VARCHAR(50))");
            Exec("INSERT INTO MyPostColour VALUES (0, '-', 'Undefined'), (5, 'G', 'Green'), (6, 'B', 'Blue')");
            foreach (var t in new[] { "zlkSIGN_SuppGeneric2", "zlkSIGN_SuppGeneric3", "zlkSIGN_SuppGeneric4" })
                Exec("INSERT INTO " + t + " VALUES (0, '-', 'Undefined'), (1, 'Y', 'Yes')");
            // Two crews share the latest date; the crew list keeps only those two.
            Exec("INSERT INTO SIGN_MaintCrew VALUES ('Old crew', '2020-01-01'), ('Crew B', '2024-05-01'), ('Crew A', '2024-05-01')");
            Exec("INSERT INTO SIGN_InspCrew VALUES ('Smith', '2024-01-01')");
            // Loaded after seeding so the lists read the seeded rows.
            Lookups.Instance();
        }

        public void Exec(string sql, params object[] parameters) => DALUtils.Inline.ExecuteNonQuery(Provider, sql, parameters);

        public void Dispose()
        {
            // An IOException from a file still in use is ignored.
            try { System.IO.File.Delete(File); } catch (IOException) { }
        }
    }

    public class SignOMTests : IClassFixture<SignDatabase>
    {
        private readonly SignDatabase _Db;

        public SignOMTests(SignDatabase db)
        {
            _Db = db;
        }

        [Fact]
        public void LookupsReadTheirTablesWithUnknownThenUndefinedLast()
        {
            // Ordinary values sort by description, then come Unknown and finally Undefined.
            Assert.Equal(new[] { "Aluminum", "Plywood", "Unknown", "Undefined" },
                Lookups.FindValuesByType(typeof(SubstrateMaterialLookupValue)).Cast<SubstrateMaterialLookupValue>().Select(v => v.Description));
            // The support field 1 list reads the table that SIGN_GenericRef names.
            Assert.Equal("MyPostColour", Lookups.SuppGeneric1Lookup.LookupName);
            Assert.Equal("Green", Lookups.SuppGeneric1Lookup.GetByID(5).Description);
            // An ID with no row gives null; a type with no lookup list throws.
            Assert.Null(Lookups.SubstrateMaterialLookup.GetByID(42));
            Assert.Throws<NotImplementedException>(() => Lookups.FindValuesByType(typeof(string)));
        }

        [Fact]
        public void RefreshRereadsOnlyListsAlreadyLoaded()
        {
            // Reading Count loads the list. The insert leaves the loaded list unchanged until
            // RefreshLookups rereads it.
            int before = Lookups.RetroTypeLookup.Count;
            _Db.Exec("INSERT INTO SIGN_RetroType (ID, Description) VALUES (@ID, 'Type XI')", "@ID", 11);
            Assert.Equal(before, Lookups.RetroTypeLookup.Count);
            Lookups.RefreshLookups();
            Assert.Equal(before + 1, Lookups.RetroTypeLookup.Count);
        }

        /// <summary>
        /// Stands in for the editor service. DropDownControl records the item texts the list shows,
        /// selects Pick, and raises the list's protected OnClick through reflection, as a click
        /// would.
        /// </summary>
        private class PickingEditorService : IWindowsFormsEditorService
        {
            public string Pick;
            public string[] Shown;
            public void CloseDropDown() { }
            public void DropDownControl(Control control)
            {
                var list = (ListBox)control;
                Shown = list.Items.Cast<object>().Select(list.GetItemText).ToArray();
                list.SelectedIndex = Array.IndexOf(Shown, Pick);
                typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(list, new object[] { EventArgs.Empty });
            }
            public DialogResult ShowDialog(Form dialog) => DialogResult.Cancel;
        }

        private class Services : IServiceProvider
        {
            public IWindowsFormsEditorService Editor;
            /// <summary>
            /// Only the editor service is offered; any other type gets null.
            /// </summary>
            public object GetService(Type serviceType) => serviceType == typeof(IWindowsFormsEditorService) ? Editor : null;
        }

        [Fact]
        public void ListBoxEditorPicksALookupValue()
        {
            var service = new PickingEditorService { Pick = "Plywood" };
            var editor = new SubstrateMaterialLookupListBoxEditor();
            // The current value is Aluminum (ID 1). The editor returns the lookup object for
            // Plywood, the same instance GetByID(3) hands out.
            object picked = editor.EditValue(null, new Services { Editor = service }, Lookups.SubstrateMaterialLookup.GetByID(1));
            Assert.Equal(new[] { "Aluminum", "Plywood", "Unknown", "Undefined" }, service.Shown);
            Assert.Same(Lookups.SubstrateMaterialLookup.GetByID(3), picked);
            // Without an editor service the value comes back unchanged.
            Assert.Equal("x", editor.EditValue(null, new Services(), "x"));
        }

        [Fact]
        public void GridDropsDownTheLookupListAndSetsThePickedValue()
        {
            // SignDefault loads the stored global default, whose SubstrateMaterial the grid edits.
            var defaults = new SignDefault();
            using (var form = new Form())
            {
                var grid = new VisualHint.SmartPropertyGrid.PropertyGrid();
                form.Controls.Add(grid);
                form.Show();
                var row = grid.AppendProperty(grid.AppendRootCategory(1, "Substrate Material"), 2, "Substrate Material", defaults, nameof(SignDefault.SubstrateMaterial), "");
                grid.SelectProperty(row);
                Form dropDown = null;
                string[] shown = null;
                // PerformClick returns only after the drop-down closes, so the pick is made by
                // this timer. It keeps ticking every 50 ms while the click is pending, until a
                // visible form with a list box appears.
                var timer = new Timer { Interval = 50 };
                timer.Tick += (s, e) =>
                {
                    dropDown = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Controls.OfType<ListBox>().Any());
                    if (dropDown == null) return;
                    timer.Stop();
                    var list = dropDown.Controls.OfType<ListBox>().Single();
                    shown = list.Items.Cast<object>().Select(list.GetItemText).ToArray();
                    list.SelectedIndex = Array.IndexOf(shown, "Aluminum");
                    typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(list, new object[] { EventArgs.Empty });
                };
                timer.Start();
                // The only button among the grid's grandchild controls opens the drop-down.
                grid.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>()).OfType<Button>().Single().PerformClick();
                timer.Dispose();

                Assert.Equal(new[] { "Aluminum", "Plywood", "Unknown", "Undefined" }, shown);
                // The drop-down form is disposed once the pick is made.
                Assert.True(dropDown.IsDisposed);
                Assert.Same(Lookups.SubstrateMaterialLookup.GetByID(1), defaults.SubstrateMaterial);
                // The cell shows the value picked.
                Assert.Equal("Aluminum", grid.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>()).OfType<TextBox>().Single().Text);
            }
        }

        [Fact]
        public void SignDefaultsSaveLoadAndDelete()
        {
            // A new SignDefault reads the global default row; with none saved, its Description is
            // empty.
            var global = new SignDefault();
            Assert.Equal("", global.Description);
            global.Description = "Global default";
            global.SubstrateMaterial = Lookups.SubstrateMaterialLookup.GetByID(3);
            global.LegendRetroType = Lookups.RetroTypeLookup.GetByID(4);
            global.BackgroundRetroProduct = RetroProduct.GetRetroProduct(7);
            global.Height = 30;
            global.WidthUnit = Unit.Inches;
            global.PayCode = SignPayCode.TypeIIB;
            global.DirectionFaces = DirectionFaces.East;
            // Save writes the row, and a second SignDefault reads it back with lookups resolved to
            // their descriptions.
            global.Save();

            var loaded = new SignDefault();
            Assert.Equal("Global default", loaded.Description);
            Assert.Equal("Plywood", loaded.SubstrateMaterial.Description);
            Assert.Equal("Type IV", loaded.LegendRetroType.Description);
            Assert.Equal("Prismatic", loaded.BackgroundRetroProduct.Product);
            Assert.Equal(30, loaded.Height);
            Assert.Equal(Unit.Inches, loaded.HeightUnit);
            Assert.Equal(SignPayCode.TypeIIB, loaded.PayCode);
            Assert.Equal(DirectionFaces.East, loaded.DirectionFaces);

            var warning = new SignTypeDefault();
            // Each sign type has its own default row, chosen by Load. Delete removes it, and
            // loading again gives an empty description.
            warning.Load(SignType.Warning);
            Assert.Equal("", warning.Description);
            warning.Description = "Warning default";
            warning.Save();
            var warningLoaded = new SignTypeDefault();
            warningLoaded.Load(SignType.Warning);
            Assert.Equal("Warning default", warningLoaded.Description);
            warningLoaded.Delete();
            warningLoaded.Load(SignType.Warning);
            Assert.Equal("", warningLoaded.Description);

            // The global row is deleted so the class's database ends with no default.
            loaded.Delete();
            Assert.Equal("", new SignDefault().Description);
        }

        [Fact]
        public void RetroreflectivitySavesOnEndEditAndLoadsBack()
        {
            var sign = new Sign(10, 2, "W1-1", "Turn", null, SignType.Warning, FunctionalClass.Category1, BackgroundColor.Yellow, LegendColor.Black, LegendColor.Undefined, LegendColor.Undefined, false, SheetShape.Diamond, false, Sign.UNSPECIFIED_ARCHIVE_DATE);
            var retro = new SignRetro(sign);
            // A SignRetro for a sign with no stored row has RetroID 0.
            Assert.Equal(0, retro.RetroID);
            retro.BeginEdit();
            retro.UseBlanketGroup = true;
            retro.BlanketGroup = RetroBlanketGroup.GetRetroBlanketGroup(3);
            retro.LastVisual = RetroVisual.GetRetroVisual(9);
            retro.UserReplaceYear = 2030;
            retro.OtherField = "checked";
            // EndEdit saves the edits made since BeginEdit.
            retro.EndEdit();

            var loaded = new SignRetro(sign);
            Assert.NotEqual(0, loaded.RetroID);
            Assert.True(loaded.UseBlanketGroup);
            Assert.Equal("North", loaded.BlanketGroup.Description);
            // Visual 9 was seeded with procedure 2, which loads as ComparisonPanels.
            Assert.Equal(RetroVisualProcedureType.ComparisonPanels, loaded.LastVisual.Procedure);
            Assert.Equal((short)2030, loaded.UserReplaceYear);

            // A cancelled edit is not saved; a second save updates the same row.
            loaded.BeginEdit();
            loaded.OtherField = "dropped";
            // CancelEdit restores the value held at BeginEdit.
            loaded.CancelEdit();
            Assert.Equal("checked", loaded.OtherField);
            loaded.BeginEdit();
            loaded.UseVisual = true;
            loaded.EndEdit();
            var again = new SignRetro(sign);
            // The second EndEdit updates the row already saved, so the ID stays the same.
            Assert.Equal(loaded.RetroID, again.RetroID);
            Assert.True(again.UseVisual);
            Assert.Equal("checked", again.OtherField);
            // No measurement rows exist for this sign, so LastMeasurement is null.
            Assert.Null(again.LastMeasurement);
        }

        [Fact]
        public void RetroLoadsItsLatestMeasurementAndAnnouncesUseMeasurement()
        {
            // Each call builds a new SignRetro from the same sign data, so each one reads the
            // database afresh.
            Func<SignRetro> stop = () => new SignRetro(11, 1, "R1-1", "Stop", null, SignType.Regulatory, FunctionalClass.Category1, BackgroundColor.Red, LegendColor.White, LegendColor.Undefined, LegendColor.Undefined, false, SheetShape.Octagon);
            var retro = stop();
            retro.BeginEdit();
            // An edit with no changes is still ended, so the next instance has a RetroID to attach
            // the measurements to.
            retro.EndEdit();
            int retroID = stop().RetroID;
            // Values are positional: ID, retro ID, date, condition. The 2024 row is the latest, so
            // measurement 2 with condition 1 (OK) is loaded.
            _Db.Exec("INSERT INTO SIGN_RetroMeasurement VALUES (1, @R, '2023-04-01', 3), (2, @R, '2024-04-01', 1)", "@R", retroID);
            var loaded = stop();
            Assert.Equal(2, loaded.LastMeasurement.ID);
            Assert.Equal(RetroCondition.OK, loaded.LastMeasurement.Condition);

            string announced = null;
            loaded.PropertyChanged += (s, e) => announced = e.PropertyName;
            loaded.UseMeasurement = true;
            // Setting UseMeasurement raises PropertyChanged with its own name.
            Assert.Equal(nameof(SignRetro.UseMeasurement), announced);
        }

        [Fact]
        public void SupportGenericFieldsSaveOnlyWhenChanged()
        {
            // Support 77 has no row yet, so every field reads Undefined.
            var fields = SuppGenericFields.GetGenericFields(77);
            Assert.Equal("Undefined", fields.Generic1.Description);
            fields.Generic1 = Lookups.SuppGeneric1Lookup.GetByID(6);
            fields.Generic3 = Lookups.SuppGeneric3Lookup.GetByID(1);
            fields.Save();
            var loaded = SuppGenericFields.GetGenericFields(77);
            Assert.Equal("Blue", loaded.Generic1.Description);
            // Equality compares the four values, so the saved and loaded objects are equal.
            Assert.Equal(fields, loaded);
            Assert.Equal("SuppGeneric1: Blue, SuppGeneric2: Undefined, SuppGeneric3: Yes, SuppGeneric4: Undefined", loaded.ToString());

            // Nothing changed: Save writes nothing, even over a row changed meanwhile.
            _Db.Exec("UPDATE SIGN_SuppGeneric SET Generic2 = 1 WHERE SupportID = @ID", "@ID", 77);
            // The loaded object is unchanged, so Save skips the write and the Generic2 = 1 set
            // outside survives as Yes.
            loaded.Save();
            Assert.Equal("Yes", SuppGenericFields.GetGenericFields(77).Generic2.Description);
        }

        [Fact]
        public void CrewListsHoldTheLatestDate()
        {
            var crews = new CrewList();
            // Only crews on the latest date, 2024-05-01, are listed, sorted by name. There are no
            // work authorization rows, so that list is empty.
            Assert.Equal(new[] { "Crew A", "Crew B" }, crews.MaintenanceCrewList);
            Assert.Equal(new[] { "Smith" }, crews.InspectionCrewList);
            Assert.Empty(crews.WorkAuthorizationList);
        }

        [Fact]
        public void SupportCustomFieldsSaveOnEndEditAndUndoOnCancel()
        {
            // Initialize binds the custom fields context to the fixture's database; the field
            // helper is reached through the internal set type.
            SupportCustomFieldsApp.Initialize(_Db.Provider);
            var helper = ((DBSetInternal<SupportCustomFieldsAddOn>)SupportCustomFieldsApp.DBContext.SupportCustomFields).CustomFieldHelper;
            var support = new SupportCustomFieldsAddOn { Guid = "support-1" };
            var changes = new System.Collections.Generic.List<string>();
            // The handler records each new field name and cancels Locked, so both events fire but
            // only Owner is added.
            support.CustomFieldsDefinitionChanging += (s, e) => { changes.Add(e.FieldName); e.Cancel = e.FieldName == "Locked"; };
            helper.AddField("Owner");
            helper.AddField("Locked");
            Assert.Equal(new[] { "Owner", "Locked" }, changes);
            Assert.Equal(new[] { "Owner" }, support.CustomData.CustomFields.Keys);

            support.BeginEdit();
            support.CustomData["Owner"] = "County";
            support.EndEdit();
            // A new object with the same Guid reads the saved value. Another Guid reads an empty
            // string for the defined field.
            Assert.Equal("County", new SupportCustomFieldsAddOn { Guid = "support-1" }.CustomData["Owner"]);
            Assert.Equal("", new SupportCustomFieldsAddOn { Guid = "support-2" }.CustomData["Owner"]);

            support.BeginEdit();
            support.CustomData["Owner"] = "City";
            // CancelEdit restores County and clears IsDirty.
            support.CancelEdit();
            Assert.Equal("County", support.CustomData["Owner"]);
            Assert.False(support.CustomData.IsDirty);
        }
    }
}
