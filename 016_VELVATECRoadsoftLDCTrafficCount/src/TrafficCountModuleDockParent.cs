/*
 * Runs a docked window for traffic count stations. The station selected on the plugin map layer
 * becomes the current station of one shared StationDataManager, which is created on first use and
 * handed to every child form the window creates. Each selection change updates the header: the
 * middle button shows the current station, and the side buttons jump to the nearest stations on
 * the same PRNo. The dock layout is read from an XML string in the settings on load and written
 * back on close, unless a reset was requested. Adjust moves the current station to a point picked
 * in a dialog, updates its database row in a transaction, and then replaces its shape on the map
 * layer.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using LorlaRel.NDK;
using VELVATEC.Roadsoft.LDC.TrafficCount.Properties;
using VELVATEC.Roadsoft.LDC.Core;
using VELVATEC.Roadsoft.Shared;
using VELVATEC.Roadsoft.Shared.OM;
using VELVATEC.Roadsoft.TrafficCount.OM;
using VELVATEC.Tatuk;
using DALRINOR.Roadsoft.Shared.PCL;
using DALRINOR.Common.Extensions.PCL;
using DALRINOR.Common.DB.PCL;
using DALRINOR.Common.Utils;


namespace VELVATEC.Roadsoft.LDC.TrafficCount
{
    public partial class TrafficCountModuleDockParent : PluginDockContent
    {
        #region Properties and Fields

        /// <summary>
        /// Lazily created by its property from LDCManager. Every child form is built with this same
        /// instance, so they all read the same current station.
        /// </summary>
        private StationDataManager _StationDataManager;
        /// <summary>
        /// Map UID of the nearest station at or below the current milepoint. SetFlankingStations
        /// sets it to -1 when there is none, and the click handler does nothing for -1.
        /// </summary>
        private int _PreviousStationUID;
        /// <summary>
        /// Map UID of the nearest station at or above the current milepoint. It uses the same -1
        /// rule as the previous-station UID.
        /// </summary>
        private int _NextStationUID;
        private DocsForm _DocsForm;
        private StationForm _StationForm;
        private SegmentTCHistoryForm _TrafficCountHistoryForm;
        private CustomFieldsForm _CustomFieldsForm;
        private Station _NewStation;
        /// <summary>
        /// Set by ResetDockPanelState so that closing the window does not overwrite the default
        /// layout that the reset just stored.
        /// </summary>
        private bool _ResetDockState;
        private bool _IsLocatingStation;
        private bool _IsAdjustingStation;
        private string _Crew;

        private CustomFieldsForm CustomFieldsForm
        {
            get
            {
                // Assigning through the property rather than the field makes the setter attach the
                // property-change handler to the new form.
                if(_CustomFieldsForm == null) { CustomFieldsForm = new CustomFieldsForm(StationDataManager); }
                return _CustomFieldsForm;
            }
            set
            {
                // Moving the handler from the old form to the new one means that replacing the
                // form, or setting it to null as the default layout does, leaves no handler on a
                // disposed form.
                if(_CustomFieldsForm != value)
                {
                    if(_CustomFieldsForm != null) { _CustomFieldsForm.PropertyGrid.PropertyChanged -= CustomFieldsForm_SmartPropertyGrid_PropertyChanged; }
                    _CustomFieldsForm = value;
                    if(_CustomFieldsForm != null) { _CustomFieldsForm.PropertyGrid.PropertyChanged += CustomFieldsForm_SmartPropertyGrid_PropertyChanged; }
                }
            }
        }

        private DocsForm DocsForm
        {
            get
            {
                // Created only on first access. A null assignment from ApplyDefaultDockPanelState
                // therefore leads to a new form on the next read.
                if(_DocsForm == null) { DocsForm = new DocsForm(StationDataManager); }
                return _DocsForm;
            }
            set
            {
                if(_DocsForm != value)
                {
                    _DocsForm = value;
                }
            }
        }

        protected override LDCSqlMapLayer PluginMapLayer
        {
            [DebuggerStepThrough]
            get { return base.PluginMapLayer; }
            set
            {
                // The getter still returns the old layer here, so the selection handler is removed
                // from the old layer before the base property changes.
                if(PluginMapLayer != null) { PluginMapLayer.SelectionChanged -= _StationLayer_SelectionChanged; }
                base.PluginMapLayer = value;
                // Each selection change on the layer runs _StationLayer_SelectionChanged, which
                // updates the current station and the header buttons.
                if(PluginMapLayer != null) { PluginMapLayer.SelectionChanged += _StationLayer_SelectionChanged; }
            }
        }

        private StationForm StationForm
        {
            get
            {
                if(_StationForm == null) { StationForm = new StationForm(StationDataManager); }
                return _StationForm;
            }
            set
            {
                if(_StationForm != value)
                {
                    // The form's delete request is routed to _StationForm_Delete. Swapping the
                    // handler in this setter keeps exactly one subscription on the live form.
                    if(_StationForm != null) { _StationForm.DeleteRequest -= _StationForm_Delete; }
                    _StationForm = value;
                    if(_StationForm != null) { _StationForm.DeleteRequest += _StationForm_Delete; }
                }
            }
        }
        private SegmentTCHistoryForm TrafficCountHistoryForm
        {
            get
            {
                // Unlike the other child forms, ApplyDefaultDockPanelState never disposes or
                // clears this one, so its first instance is reused by every layout.
                if (this._TrafficCountHistoryForm == null) { TrafficCountHistoryForm = new SegmentTCHistoryForm(this.StationDataManager); }
                return this._TrafficCountHistoryForm;
            }
            set
            {
                if (this._TrafficCountHistoryForm != value)
                {
                    this._TrafficCountHistoryForm = value;
                }
            }
        }
        private StationDataManager StationDataManager
        {
            get
            {
                // The first read of any child form property reaches this getter, so the manager
                // exists before any form that needs it.
                if(_StationDataManager == null) { StationDataManager = new StationDataManager(LDCManager); }
                return _StationDataManager;
            }
            set
            {
                if(_StationDataManager != value)
                {
                    // The control-key handler is attached to the LDCManager of the manager in use,
                    // and removed from the old one when the manager is replaced.
                    if(_StationDataManager != null) { _StationDataManager.LDCManager.ControlKeyPressed -= LDCManager_ControlKeyPressed; }
                    _StationDataManager = value;
                    if(_StationDataManager != null) { _StationDataManager.LDCManager.ControlKeyPressed += LDCManager_ControlKeyPressed; }
                }
            }
        }

        public override DALRINOR.Roadsoft.Shared.PCL.RoadsoftModuleType ImplementsModule { get { return DALRINOR.Roadsoft.Shared.PCL.RoadsoftModuleType.TrafficCount; } }
        
        #endregion

        #region Constructors

        public TrafficCountModuleDockParent(LDCManager ldcManager) : base(ldcManager)
        {
            InitializeComponent();
            this._NextStationButton.Image = Resources.resultset_next;
            this._PreviousStationButton.Image = Resources.resultset_previous;
            this._SaveButton.Image = VELVATEC.Roadsoft.Shared.Properties.Resources.disk;
            this._AddButton.Image = VELVATEC.Roadsoft.Shared.Properties.Resources.add;
            this._AdjustButton.Image = Resources.adjust;

            // Sets the data access layer used by the traffic count object model for the whole
            // process, built from this manager's connection info. Any other code that reads that
            // layer gets this instance.
            VELVATEC.Roadsoft.TrafficCount.OM.DAL.OMDAL = new VELVATEC.Roadsoft.TrafficCount.DAL.SQLite.TrafficCountSQLiteDataAccessLayer(ldcManager.ConnectionInfo, false);

            // Reset only stores the default layout in the settings; the new layout takes effect
            // the next time the window loads.
            ResetDelegate = () =>
            {
                ResetDockPanelState();                            
            };

            // Applies the dock-lock setting to the panes that are open now.
            LockDelegate = () =>
            {
                SetLockPanelState();                
            };

            this._Crew = ldcManager.Settings.WorkCrew;
        }

        #endregion

        #region Controls

        private void _AddButton_Click(object sender, EventArgs e)
        {
            AddNewStation();
        }

        private void _AdjustButton_Click(object sender, EventArgs e)
        {
            AdjustStationLocation();
        }

        private void CustomFieldsForm_SmartPropertyGrid_PropertyChanged(object sender, VisualHint.SmartPropertyGrid.PropertyChangedEventArgs e)
        {
            // Any edit in the custom fields grid marks the Save button as having unsaved changes.
            Toggle_SaveButton_State(true);
        }

        private void StationModuleDockParent_Load(object sender, EventArgs e)
        {
            try
            {
                // Restores the panes first and then reads the map selection, so the header and
                // current station match whatever is already selected when the window opens.
                ApplySavedDockPanelState();                                
                SetSelectedStationFromSelection();
                try
                {
                    // A legend is loaded only when the settings hold a path under this layer's
                    // name.
                    if(LDCManager.Settings.MapLegends.ContainsKey(PluginMapLayer.Name))
                    {
                        PluginMapLayer.LegendManager.Load(LDCManager.Settings.MapLegends[PluginMapLayer.Name]);
                    }
                }
                catch
                {
                    // Any failure to load the legend gets this not-found message, whatever its
                    // real cause.
                    MessageBox.Show("Unable to load the legend saved at: " + LDCManager.Settings.MapLegends[PluginMapLayer.Name] + " for the Layer " + PluginMapLayer.Name
                        + " because the File was not found.");

                    // Removing the entry stops later loads from trying the same legend again.
                    LDCManager.Settings.MapLegends.Remove(PluginMapLayer.Name);
                }
            }
            catch(Exception ex) { ex.DisplayException(this); }
        }

        private void StationModuleDockParent_FormClosing(object sender, FormClosingEventArgs e)
        {
            SaveCurrentDockPanelState();            
        }

        private void _StationForm_Delete(object sender, EventArgs e)
        {
            try
            {
                // Deleting needs a current station. Without one, a tooltip shows for two seconds
                // at the Save button's position.
                if(StationDataManager.CurrentStation == null)
                {
                    _ToolTips.Show("No Traffic Count Station Selected", this, _SaveButton.Location, 2000);
                }
                else if(MessageBox.Show("Delete Station?", "Delete Station", MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.Yes)
                {
                    // The order matters: documents, the station record and the map shape are
                    // removed while CurrentStation is still set, because its UID is needed for the
                    // shape delete.
                    this._DocsForm.DeleteAllDocs();
                    StationDataManager.CurrentStation.Delete();
                    PluginLayer.Delete(StationDataManager.CurrentStation.UID);
                    PluginLayer.SaveAll();

                    PluginMapLayer.ClearSelections(true);
                    // After the current station is cleared, the header is reset by hand to the
                    // same no-station state that SetSelectedStationFromSelection and
                    // SetFlankingStations produce.
                    StationDataManager.CurrentStation = null;

                    _SelectedStationButton.Text = string.Format("MP: [0.000]{0}[{1}]", Environment.NewLine, "No Traffic Count Station Selected");
                    _PreviousStationButton.Text = _NextStationButton.Text = string.Empty;
                    _PreviousStationButton.Enabled = _NextStationButton.Enabled = false;
                    // Uses -1 so that the Next and Previous click handlers ignore clicks until a
                    // new station is selected.
                    _PreviousStationUID = _NextStationUID = -1;
                    StationDataManager.LDCManager.MainMapViewer.Refresh();
                }
            }
            catch(Exception ex) { ex.DisplayException(this); }
        }
        
        private void _StationLayer_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                SetSelectedStationFromSelection();
                if(StationDataManager.CurrentStation != null)
                {
                    // Loads the history form for the segment of the newly selected station. When
                    // the selection is empty, the history form keeps its previous data.
                    this.TrafficCountHistoryForm.UpdateData(StationDataManager.CurrentStation.FWSegID);
                }
            }
            catch(Exception ex) { ex.DisplayException(this); }
        }

        private void _StationDataManager_AddNewEvent(object sender, EventArgs e)
        {
            AddNewStation();
        }

        private void LDCManager_ControlKeyPressed(object sender, ShortCutKeyEventArgs e)
        {
            try
            {
                // Compares against the string set as this form's Name, so the shortcut only moves
                // focus to Save when this module is the active one.
                if(e.CurrentModule.Equals("StationModuleDockParent")) { _SaveButton.Focus(); }
            }
            catch(Exception ex) { ex.DisplayException(this); }
        }

        private void _NextStation_Click(object sender, EventArgs e)
        {
            try
            {
                // A value of -1 means SetFlankingStations found no station in this direction.
                if(_NextStationUID > -1)
                {
                    // Selects the neighbour's shape on the plugin layer by UID, then redraws the
                    // layer.
                    PluginMapLayer.SelectShape(_NextStationUID, true);
                    PluginMapLayer.Update();
                }
            }
            catch(Exception ex) { ex.DisplayException(this); }
        }

        private void _PreviousStationButton_Click(object sender, EventArgs e)
        {
            try
            {
                if(_PreviousStationUID > -1)
                {
                    PluginMapLayer.SelectShape(_PreviousStationUID, true);
                    PluginMapLayer.Update();
                }
            }
            catch(Exception ex) { ex.DisplayException(this); }
        }

        private void _SaveButton_Click(object sender, EventArgs e)
        {
            try
            {
                if(StationDataManager.CurrentStation == null)
                {
                    _ToolTips.Show("No Traffic Count Station Selected", this, _SaveButton.Location, 2000);
                }
                else
                {
                    // Writes the current station, then puts the Save button back to its normal
                    // look.
                    StationDataManager.CurrentStation.Save();
                    Toggle_SaveButton_State(false);
                }
            }
            catch(Exception ex) { ex.DisplayException(this); }
        }
        
        #endregion

        #region Methods

        private void AddNewStation()
        {
            try
            {
                // The referenced point's PR, cast to int, must be at least 1. For example, a PR of
                // 0 means the GPS is not on a segment, so a tooltip shows and no station is added.
                if ((int)LDCManager.GPSHelper.CurrentReferencedPoint.PR < 1)
                {
                    _ToolTips.Show("No GPS specified segment selected", this, _AddButton.Location, 2000);
                }
                else
                {
                    StationDataManager.AddNewTrafficCount();
                }
            }
            catch (Exception ex) { ex.DisplayException(this); }
        }

        private void AdjustStationLocation()
        {
            try
            {
                // Both checks must pass before a station is moved. A missing station is reported
                // before a missing GPS segment.
                if (StationDataManager.CurrentStation == null)
                {
                    _ToolTips.Show("No Traffic Count Station Selected", this, _AdjustButton.Location, 2000);
                }
                else if ((int)LDCManager.GPSHelper.CurrentReferencedPoint.PR < 1)
                {
                    _ToolTips.Show("No GPS specified segment selected", this, _AdjustButton.Location, 2000);
                }
                else
                {
                    _IsAdjustingStation = true;
                    // LocateStation opens the point-edit dialog and, if it is confirmed, writes
                    // the new location. Its exceptions are caught here and shown to the user.
                    LocateStation();
                }
            }
            catch (Exception ex) { ex.DisplayException(this); }
        }

        private void ApplyDefaultDockPanelState()
        {
            // Each existing form is disposed, then its property is set to null, so the setters
            // detach their handlers and the getters below build fresh forms.
            if(_DocsForm != null) { _DocsForm.Dispose(); } DocsForm = null;
            if(_StationForm != null) { _StationForm.Dispose(); } StationForm = null;
            if(_CustomFieldsForm != null) { _CustomFieldsForm.Dispose(); } CustomFieldsForm = null;

            // The station form is shown in the panel's document area. The custom fields and
            // history forms auto-hide on the left, and the documents form auto-hides on the right.
            StationForm.Show(_DockPanel);
            CustomFieldsForm.Show(_DockPanel, WeifenLuo.WinFormsUI.Docking.DockState.DockLeftAutoHide);
            this.TrafficCountHistoryForm.Show(this._DockPanel, WeifenLuo.WinFormsUI.Docking.DockState.DockLeftAutoHide);

            DocsForm.Show(_DockPanel, WeifenLuo.WinFormsUI.Docking.DockState.DockRightAutoHide);            
        }

        private void ApplySavedDockPanelState()
        {
            string savedDockPanelStateXML = Roadsoft.LDC.TrafficCount.Properties.Settings.Default.DockPanelStateXML;

            // An empty or missing saved layout goes straight to the default layout.
            if(string.IsNullOrEmpty(savedDockPanelStateXML))
            {
                ApplyDefaultDockPanelState();
            }
            else
            {                
                // Records which tracked forms the saved XML actually resolved. Only StationForm
                // and DocsForm are added to it.
                List<Type> loadedFormTypes = new List<Type>();

                // Each pane of the module is restored from saved XML. Any other persist string
                // returns null, so the dock panel skips that content.
                WeifenLuo.WinFormsUI.Docking.DeserializeDockContent deserializer = (persistString) =>
                {
                    if(persistString == typeof(StationForm).ToString())
                    {
                        loadedFormTypes.Add(typeof(StationForm));
                        return StationForm;
                    }
                    if(persistString == typeof(DocsForm).ToString()) { loadedFormTypes.Add(typeof(DocsForm)); return DocsForm; }
                    // These two panes are restored when present, but they are not recorded, so
                    // their absence from the saved XML does not cause a revert.
                    if(persistString == typeof(CustomFieldsForm).ToString()) { return CustomFieldsForm; }
                    if(persistString == typeof(SegmentTCHistoryForm).ToString()) { return TrafficCountHistoryForm; }

                    // Returning null for an unknown persist string makes the dock panel skip that
                    // entry.
                    return null;
                };

                try
                {
                    Trace.WriteLine("Applying saved dock panel state.", typeof(TrafficCountModuleDockParent).Name);
                    
                    using(MemoryStream stream = new MemoryStream())
                    {
                        // The saved string is written into a memory stream as UTF-16 and rewound,
                        // so LoadFromXml can read it as a stream. The load runs inside the
                        // writer's using block because disposing the writer also closes the
                        // stream.
                        using(var writer = new StreamWriter(stream, System.Text.Encoding.Unicode))
                        {
                            writer.Write(savedDockPanelStateXML);
                            writer.Flush();
                            stream.Seek(0, SeekOrigin.Begin);
                            
                            // Calls the deserializer once for each saved pane. Each call that
                            // resolves a pane creates its form through the lazy properties.
                            _DockPanel.LoadFromXml(stream, deserializer);
                        }
                    }

                    // Check whether all the forms presently in this docking module were resolved from the prior saved state.
                    // If they weren't then we know there is an incompatibility between the saved state and the current forms
                    // So we revert to the default state.
                    Type[] anticipatedFormTypes = new Type[] { typeof(StationForm), typeof(DocsForm) };

                    foreach(Type anticipatedFormType in anticipatedFormTypes)
                    {
                        // If either the station form or the documents form was not resolved, the
                        // saved layout is cleared and the default layout replaces it. One missing
                        // form is enough, so the loop stops at the first.
                        if(!loadedFormTypes.Contains(anticipatedFormType))
                        {
                            Trace.WriteLine("Reverting DockPanelState to default", typeof(TrafficCountModuleDockParent).Name);
                            Roadsoft.LDC.TrafficCount.Properties.Settings.Default.DockPanelStateXML = string.Empty;
                            ApplyDefaultDockPanelState();
                            break;
                        }
                    }
                }
                catch(Exception ex)
                {
                    Trace.WriteLine("Swallowed exception (" + ex.GetType().Name + ") Loading Saved DockPanelState: " + ex.ToHumanReadableString(), 
                        typeof(TrafficCountModuleDockParent).Name);

                    // A layout that fails to load is cleared from the settings, and the default
                    // layout is used instead of showing an error.
                    Roadsoft.LDC.TrafficCount.Properties.Settings.Default.DockPanelStateXML = string.Empty;
                    ApplyDefaultDockPanelState();
                }
            }
        }
 
        private void SaveCurrentDockPanelState()
        {
            try
            {
                // Skipped after a reset, so the default layout saved by ResetDockPanelState
                // survives the close.
                if(!_ResetDockState)
                {
                    // Takes only the file name from a newly created temp file and places it under
                    // the local app data path, giving a unique path for SaveAsXml.
                    string tempFilePath = CoreUtils.LocalAppDataPath + Path.GetFileName(Path.GetTempFileName());
                    try
                    {
                        _DockPanel.SaveAsXml(tempFilePath);
                        // The XML is read back as text and saved in the settings, which is where
                        // ApplySavedDockPanelState reads it on the next load.
                        string savedState = File.ReadAllText(tempFilePath);
                        Roadsoft.LDC.TrafficCount.Properties.Settings.Default.DockPanelStateXML = savedState;
                        Roadsoft.LDC.TrafficCount.Properties.Settings.Default.Save();
                    }
                    finally
                    {
                        try
                        {
                            // The temp file is always deleted, even if saving fails. A failed
                            // delete is only traced, so it cannot hide the outcome of the save.
                            File.Delete(tempFilePath);
                        }
                        catch(Exception ex)
                        {
                            Trace.WriteLine("Swallowed exception (" + ex.GetType().Name + ") trying to delete temp dockpanel state persistance file: " + tempFilePath + " : " + ex.ToHumanReadableString(),
                                typeof(TrafficCountModuleDockParent).Name);
                        }
                    }
                }
            }
            catch(Exception ex) { ex.DisplayException(this); }
        }

        public void ResetDockPanelState()
        {
            // Copies the default layout string into the current layout setting and saves the
            // settings at once.
            Roadsoft.LDC.TrafficCount.Properties.Settings.Default.DockPanelStateXML = Roadsoft.LDC.TrafficCount.Properties.Settings.Default.DefaultDockPanelStateXML; 
            Roadsoft.LDC.TrafficCount.Properties.Settings.Default.Save();
            this._ResetDockState = true;
        }

        private void GetIntersectionPointIDs(int fwsegID, out int prno, out string bpt, out string ept, out decimal bmp, out decimal emp)
        {
            prno = -1;
            bpt = string.Empty;
            ept = string.Empty;
            bmp = -1;
            emp = -1;
        }

        private void LocateStation()
        {
            try
            {
                // The latitude and longitude stored on the row are the GPS position at the moment
                // Adjust runs, not the position of the point picked in the dialog.
                double newLon = LDCManager.GPSHelper.Position.Longitude;
                double newLat = LDCManager.GPSHelper.Position.Latitude;
                
                MapLayerBindingList<MapLayer> loadedMapLayers = new MapLayerBindingList<MapLayer>();
                // The dialog receives a clone of the GPS scratch layer to display.
                loadedMapLayers.Add((MapLayer)LDCManager.GPSScratchMapLayer.Clone());                

                // Collects the snap-layer shapes within MaxAddAssetDistance of the GPS shape,
                // keyed by their FWSegID field, as the candidates the dialog can place the point
                // on.
                Dictionary<DRAROVEL_Shape, int> intersectingShapes =  LDCManager.GPSSnapMapLayer.GetIntersectingShapes(LDCManager.GPSHelper.GpsShape,
                        LDCManager.GPSHelper.MaxAddAssetDistance, "FWSegID");
                
                ReferencedPoint referencedPoint;
                DRAROVEL_Shape newShape;

                using(MapPointEdit mapPointMoveIn = new MapPointEdit(LDCManager, loadedMapLayers, intersectingShapes, RoadsoftLayerType.TrafficCount))
                {
                    // If the dialog is cancelled, nothing in the database or on the map changes.
                    if(mapPointMoveIn.ShowDialog() != DialogResult.OK) { return; }
                    referencedPoint = mapPointMoveIn.LinearReferenceData;
                    // The new shape is copied while the dialog is still open, before the using
                    // block disposes it.
                    newShape = mapPointMoveIn.NewShape.CreateCopy();
                }

                string newPt;
                decimal refMp;

                //Find nearest intersection and setting intersection information
                using (DataTable dt = CoreUtils.GetNearestIntersection(VELVATEC.Roadsoft.TrafficCount.OM.DAL.OMDAL.ConnectionProvider, referencedPoint.PR.PRNo, referencedPoint.Milepoint))
                {
                    // Needs at least one intersection row. Only the first row's PtID and RefMP are
                    // used.
                    if (dt.Rows.Count == 0) { throw new TrafficCountOMException(dt.Rows.Count.ToString() + " rows returns when at least 1 was expected."); }

                    DataRow ptRow = dt.Rows[0];
                    newPt = ptRow["PtID"].ToString();
                    refMp = (decimal)ptRow["RefMP"];
                }
                
                // True only after the UPDATE runs. The finally block commits only in that case,
                // and the map changes below depend on it.
                bool newShapeSaved = false;

                using (var conn = VELVATEC.Roadsoft.TrafficCount.OM.DAL.OMDAL.ConnectionProvider.CreateConnection(true))
                {
                    conn.Open();

                    using(var transaction = conn.BeginTransaction())
                    {
                        try
                        {
                            // Writes the new PRNo, MP, PtID and FWSegID and sets the adjusted and
                            // updated flags. RefMiles is the distance from the intersection: a
                            // milepoint of 2.350 with a RefMP of 2.000 stores 0.350.
                            DALUtils.Inline.ExecuteNonQuery(transaction, @"UPDATE TCOUNT_Station 
                          SET ID = @ID,
                              PRNo = @PRNo,
                              MP = @MP,
                              RefMiles = @RefMiles,
                              PtID = @PtID,
                              FWSegID = @FWSegID,
                              GPSLocation = true,
                              Latitude = @Latitude,
                              Longitude = @Longitude,
                              IsAdjusted=1,
                              IsUpdated=1
                          WHERE [ID] = @ID", new object[]
                            {
                              "@ID", StationDataManager.CurrentStation.ID,
                              "@PRNo", referencedPoint.PR.PRNo,
                              "@PtID", newPt,
                              "@FWSegID", referencedPoint.FWSegID,
                              "@MP", referencedPoint.Milepoint,
                              "@RefMiles", referencedPoint.Milepoint - refMp,
                              "@Longitude", newLon, "@Latitude", newLat,
                            });

                            newShapeSaved = true;
                        }
                        catch(Exception e)
                        {
                            // On failure the transaction is rolled back and the error is wrapped.
                            // newShapeSaved is still false, so the finally block does not commit.
                            transaction.Rollback();
                            throw new TrafficCountOMException("Error adjusting Traffic Count Station. Station adjust not saved.", e);
                        }
                        finally
                        {
                            if (newShapeSaved) transaction.Commit();
                        }
                        conn.Close();
                    }
                }
                
                // By this point the database row is already committed, so the map shape is changed
                // only after the station row holds the new location.
                if(newShapeSaved)
                {
                    try
                    {
                        ((DRAROVEL_LayerVector)LDCManager.MapLayers[SharedUtils.GetTatukLayerNameForLayer(RoadsoftLayerType.TrafficCount)].DRAROVELLayer).Delete(StationDataManager.CurrentStation.UID);
                        // The old shape is deleted by the station's UID, and the copied shape is
                        // added in its place. Setting its ID field links the new feature to the
                        // station row, the same ID that SetFlankingStations joins on.
                        newShape = (DRAROVEL_ShapePoint)((DRAROVEL_LayerVector)LDCManager.MapLayers[SharedUtils.GetTatukLayerNameForLayer(RoadsoftLayerType.TrafficCount)].DRAROVELLayer).AddShape(newShape);                        
                        newShape.SetField("ID", StationDataManager.CurrentStation.ID);
                        LDCManager.MapLayers[SharedUtils.GetTatukLayerNameForLayer(RoadsoftLayerType.TrafficCount)].DRAROVELLayer.SaveAll();
                    }
                    catch(Exception e)
                    {
                        newShapeSaved = false;
                        throw new TrafficCountOMException("Error saving new Traffic Count Station. Station not saved.", e);

                    }
                }

                if(newShapeSaved)
                {
                    // Selects the replacement shape by its new UID on the active layer, so the
                    // selection matches the moved station.
                    LDCManager.ActiveLayer.ClearSelections(false);
                    LDCManager.ActiveLayer.SelectShape(newShape.Uid);
                    LDCManager.ActiveLayer.Update();
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        private void SetFlankingStations()
        {
            try
            {
                // Layout is suspended while the side buttons change. The finally block resumes it
                // even on an early return or an exception.
                this.SuspendLayout();
                // Both side buttons start blank and disabled with UID -1. They stay that way when
                // there is no current station or no neighbour is found.
                _PreviousStationButton.Text = _NextStationButton.Text = string.Empty;
                _PreviousStationButton.Enabled = _NextStationButton.Enabled = false;
                _PreviousStationUID = _NextStationUID = -1;

                if (StationDataManager.CurrentStation == null) { return; }

                // Finds other non-deleted stations on the same PRNo that have a map feature. The
                // two placeholders add the milepoint direction and the sort order.
                string query = @"
               SELECT ttk.UID, station.MP
                  FROM TCOUNT_Station AS station INNER JOIN TTK_TrafficCount_FEA AS ttk ON station.ID = ttk.ID 
                  WHERE station.IsDeleted = 0
                     AND station.PRNo = @PRNo
                     {0}
                     AND station.ID <> @ID
                  {1}";

                // The first row of each query is the nearest neighbour, with ID breaking ties. For
                // stations at MP 0.500, 1.000 and 2.000 with the current one at 1.000, previous is
                // 0.500 and next is 2.000. Another station at exactly the same MP matches both
                // queries.
                string getPreviousStationsSql = string.Format(query, "AND station.MP <= @MP", "ORDER BY station.MP DESC, station.ID DESC");
                string getNextStationSql = string.Format(query, "AND station.MP >= @MP", "ORDER BY station.MP, station.ID");

                object[] queryParameters = new object[]
                {
                    "@PRNo", StationDataManager.CurrentStation.PR.PRNo,
                    "@MP", StationDataManager.CurrentStation.MilePoint,
                    "@ID", StationDataManager.CurrentStation.ID
                };

                using (DataTable dt = DALUtils.Inline.GetDataTable(LDCManager.ConnectionInfo,
                    getPreviousStationsSql, queryParameters))
                {
                    if(dt.Rows.Count > 0)
                    {
                        DataRow row = dt.Rows[0];
                        _PreviousStationUID = Convert.ToInt32(row["UID"]);
                        decimal decMP = Convert.ToDecimal(row["MP"]);
                        _PreviousStationButton.Text = "MP: " + decMP.ToString("0.000");
                        _PreviousStationButton.Enabled = true;
                    }
                }

                using (DataTable dt = DALUtils.Inline.GetDataTable(LDCManager.ConnectionInfo,
                    getNextStationSql, queryParameters))
                {
                    if(dt.Rows.Count > 0)
                    {
                        DataRow row = dt.Rows[0];
                        _NextStationUID = Convert.ToInt32(row["UID"]);
                        decimal decMP = Convert.ToDecimal(row["MP"]);
                        _NextStationButton.Text = "MP: " + decMP.ToString("0.000");
                        _NextStationButton.Enabled = true;
                    }
                }                
            }
            finally
            {
                this.ResumeLayout();
            }
        }

        private void SetSelectedStationFromSelection()
        {
            // The last selected UID is used. An empty selection gives 0, which counts as nothing
            // selected.
            int currentStationUID = PluginMapLayer.SelectedUIDs.LastOrDefault();

            if(currentStationUID <= 0)
            {
                _SelectedStationButton.Text = string.Format("MP: [0.000]{0}[{1}]", Environment.NewLine, "No Traffic Count Station Selected");                
                StationDataManager.CurrentStation = null;
            }
            else
            {
                // Maps the map feature's UID to the station ID, which is then used to build the
                // Station object. Convert.ToInt32 turns a null result into 0.
                string getTCStationSql = "SELECT s.ID FROM TTK_TrafficCount_FEA s WHERE s.UID=@UID";

                object openStation = DALUtils.Inline.GetScalar(LDCManager.ConnectionInfo, getTCStationSql, new object[] { "@UID", currentStationUID });

                Station selectedTCStation = new Station(Convert.ToInt32(openStation));

                StationDataManager.CurrentStation = selectedTCStation;
                _SelectedStationButton.Text = selectedTCStation.ToPrettyString();
            }

            // Runs on both branches, so the side buttons are always rebuilt for the new current
            // station, or cleared when there is none.
            SetFlankingStations();
        }

        private void ToggleControls(bool enabledFlag)
        {
            _SaveButton.Enabled = enabledFlag;
            _PreviousStationButton.Enabled = enabledFlag;
            _NextStationButton.Enabled = enabledFlag;
            _StationForm.Enabled = enabledFlag;
            _AdjustButton.Enabled = enabledFlag;
        }

        private void Toggle_SaveButton_State(bool unsavedInformation)
        {
            if(unsavedInformation)
            {
                // Bold red text marks unsaved edits, and the regular style with the system text
                // color clears the mark. Each call builds a new Font from the button's current
                // font.
                _SaveButton.Font = new Font(_SaveButton.Font, FontStyle.Bold);
                _SaveButton.ForeColor = Color.Red;
            }
            else
            {
                _SaveButton.Font = new Font(_SaveButton.Font, FontStyle.Regular);
                _SaveButton.ForeColor = SystemColors.ControlText;
            }
        }

        public void SetLockPanelState()
        {
            foreach(WeifenLuo.WinFormsUI.Docking.DockPane dockpane in _DockPanel.Panes)
            {  
                // Each open pane gets the DockLockState setting as its drag-and-drop permission,
                // so a value of true allows the panes to be dragged.
                dockpane.AllowDockDragAndDrop = this.StationDataManager.LDCManager.Settings.DockLockState;
            }
        }
        #endregion        
    }
}
