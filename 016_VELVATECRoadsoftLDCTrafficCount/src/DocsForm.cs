/*
 * Lists, adds, opens and deletes the files kept for the station that the shared StationDataManager
 * marks as current. The folder path is worked out again from the current station's ID on every
 * use, and the pane rebuilds its list whenever the manager raises CurrentStationChanged, so it
 * shows the folder of the station selected at that moment. The list holds bare file names, which
 * Open and Delete join back to that folder. A missing folder means no documents yet, and adding a
 * file creates it.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using VELVATEC.Roadsoft.LDC.Core;

namespace VELVATEC.Roadsoft.LDC.TrafficCount
{
    /// <summary>
    /// Dockable pane of the documents kept with the current station (files in the station's
    /// folder under the host's local data): add, open and delete them.
    /// </summary>
    internal class DocsForm : VELVATEC.Roadsoft.Shared.RSLDCBaseDockableForm
    {
        private readonly StationDataManager _StationDataManager;
        private readonly ListBox _DocsList = new ListBox { Name = "_DocsList", Dock = DockStyle.Fill };

        public DocsForm(StationDataManager stationDataManager)
        {
            _StationDataManager = stationDataManager;
            Name = "DocsForm";
            Text = "Documents";
            CloseButton = false;
            CloseButtonVisible = false;
            var buttons = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 32 };
            buttons.Controls.Add(NewButton("Add...", (s, e) => AddDoc()));
            // Open and Delete do nothing while no item is selected.
            buttons.Controls.Add(NewButton("Open", (s, e) => { if (_DocsList.SelectedItem != null) Process.Start(Path.Combine(DocsFolder, (string)_DocsList.SelectedItem)); }));
            buttons.Controls.Add(NewButton("Delete", (s, e) => { if (_DocsList.SelectedItem != null) { File.Delete(Path.Combine(DocsFolder, (string)_DocsList.SelectedItem)); ShowDocs(); } }));
            Controls.Add(_DocsList);
            Controls.Add(buttons);
            // Without this subscription the list would keep showing the files of the station that
            // was current when the pane was built.
            _StationDataManager.CurrentStationChanged += (s, e) => ShowDocs();
            ShowDocs();
        }

        private static Button NewButton(string text, EventHandler click)
        {
            var button = new Button { Text = text, AutoSize = true };
            button.Click += click;
            return button;
        }

        /// <summary>The current station's folder; null without a station.</summary>
        private string DocsFolder => _StationDataManager.CurrentStation == null ? null
            : Path.Combine(CoreUtils.LocalAppDataPath, "Docs", "TrafficCount", _StationDataManager.CurrentStation.ID.ToString());

        private void ShowDocs()
        {
            _DocsList.Items.Clear();
            // Clearing first means a missing station or folder leaves an empty list rather than
            // the previous station's files; GetFiles returns only the top level, so subfolders
            // never appear.
            if (DocsFolder == null || !Directory.Exists(DocsFolder)) return;
            foreach (string file in Directory.GetFiles(DocsFolder)) _DocsList.Items.Add(Path.GetFileName(file));
        }

        private void AddDoc()
        {
            if (DocsFolder == null) return;
            using (var dialog = new OpenFileDialog())
            {
                if (dialog.ShowDialog(this) != DialogResult.OK) return;
                AddDoc(dialog.FileName);
            }
        }

        /// <summary>Copies the file into the current station's documents.</summary>
        public void AddDoc(string file)
        {
            // Creating the folder first gives the copy a target the first time a station gets a
            // document.
            Directory.CreateDirectory(DocsFolder);
            // Overwrite is on, so a file with the same name as an existing document replaces it.
            File.Copy(file, Path.Combine(DocsFolder, Path.GetFileName(file)), true);
            ShowDocs();
        }

        /// <summary>Removes every document of the current station.</summary>
        public void DeleteAllDocs()
        {
            // Deletes the station's folder recursively with everything in it; the refresh then
            // shows an empty list.
            if (DocsFolder != null && Directory.Exists(DocsFolder)) Directory.Delete(DocsFolder, true);
            ShowDocs();
        }
    }
}
