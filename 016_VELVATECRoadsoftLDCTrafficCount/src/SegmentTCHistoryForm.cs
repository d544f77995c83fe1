/*
 * Shows a read-only history of traffic counts for one road segment, rebuilt in full by each
 * UpdateData call. A query finds every count whose station road range covers the segment on the
 * same PRNo, newest first. The first row supplies the root category title. Each row then becomes a
 * collapsed subcategory whose properties are bound to a StationSummaryCount loaded for that
 * station and count. Counts from a station other than the data manager's current station are
 * tagged in their heading. The label column is refitted whenever a row is expanded.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Xml.Serialization;
using DALRINOR.Common.Utils;

using System.Data;
using VisualHint.SmartPropertyGrid;
using DALRINOR.Common.DB.PCL;
using DALRINOR.Common.PCL;
using DALRINOR.SmartPropertyGrid;
using VELVATEC.Roadsoft.TrafficCount.OM;
using W = DALRINOR.WinForms.Controls;

namespace VELVATEC.Roadsoft.LDC.TrafficCount
{
   /// <summary>
   /// Dockable form showing the count history of the selected segment.
   /// </summary>
   internal class SegmentTCHistoryForm : VELVATEC.Roadsoft.Shared.RSLDCBaseDockableForm
   {
      /// <summary>
      /// Only read to compare against each count's station, so counts from other stations can be
      /// tagged.
      /// </summary>
      private StationDataManager _StationDataManager;

      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components;
      private VisualHint.SmartPropertyGrid.PropertyGrid _SmartPropertyGrid;

      #region Initialization
      /// <summary>
      /// Construct the Segment Count History Form.
      /// </summary>
      /// <param name="stationDataManager"></param>
      public SegmentTCHistoryForm(StationDataManager stationDataManager)
      {
         InitializeComponent();

         this._SmartPropertyGrid.SetStyle(DALRINOR.SmartPropertyGrid.SmartPropertyGridExtensions.DALRINORPropertyGridStyle.ReadOnlyWithoutComments);

         // No event is subscribed here, so the grid changes only when UpdateData is called.
         _StationDataManager = stationDataManager;
      }
      #endregion Initialization

      #region Action/event handlers

      #region Form

      /// <summary>
      /// Respond when the form closes.
      /// </summary>
      private void Form_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
      {
      }
      #endregion Form

      #endregion Action/event handlers

      #region Private methods

      /// <summary>
      /// Rebuilds the whole grid for the given FWSegMst segment ID each call.
      /// </summary>
      public void UpdateData(int segmentID)
      {
         try
         {
            // Cleared on every call, so rows from a previously shown segment never accumulate.
            _SmartPropertyGrid.Clear();
            _SmartPropertyGrid.ReadOnlyVisual = VisualHint.SmartPropertyGrid.PropertyGrid.ReadOnlyVisuals.Gray;

            int countID = 0;

            // One row per count, newest first. The join keeps only counts whose station range
            // covers the whole FWSegMst segment on the same PRNo. The LEFT JOIN keeps counts that
            // have no road name, leaving RoadName empty.
            string qry = @"SELECT distinct stationCount.StationID, stationCount.ID, stationSeg.Bmp, stationSeg.Emp, prNames.Name AS 'RoadName', stationCount.CountDate
                           FROM TCOUNT_StationCount stationCount
                              INNER JOIN TCOUNT_StationROADSegs stationSeg ON stationCount.StationID = stationSeg.StationID
                              INNER JOIN FWSegMst fwSeg ON fwSeg.PRNo = stationSeg.PRNo
                                 AND fwSeg.Bmp >= stationSeg.Bmp
                                 AND fwSeg.Emp <= stationSeg.Emp
                              LEFT JOIN FWPRNames prNames ON stationSeg.PRNo = prNames.PRNo
                           WHERE fwSeg.FWSegID = @SegmentID
                           ORDER BY stationCount.CountDate DESC ";

            // The segment ID is passed as the @SegmentID parameter rather than spliced into the
            // SQL text.
            using (DataTable dt = DALUtils.Inline.GetDataTable(DAL.OMDAL.ConnectionProvider, qry, "@SegmentID", segmentID))
            {
               string routeName = "";
               string startDP = "";
               string endDP = "";

               // An empty result shows a single message category and returns early, skipping the
               // colour change, label fit and refresh at the end.
               if (0 == dt.Rows.Count)
               {
                  _SmartPropertyGrid.AppendRootCategory(0, "No counts found for selected segment.");
                  return;
               }
               // The title comes from the newest row, so its Bmp and Emp are those of that count's
               // station segment. Other rows may have different ranges. A road name missing
               // through the LEFT JOIN comes back as DBNull, whose ToString is an empty string.
               routeName = dt.Rows[0]["RoadName"].ToString();
               startDP = dt.Rows[0]["Bmp"].ToString();
               endDP = dt.Rows[0]["Emp"].ToString();

               // A row with road name Main, Bmp 0.5 and Emp 1.2 gives the title "Count History:
               // Main (0.5-1.2) ".
               PropertyEnumerator RootCat = _SmartPropertyGrid.AppendRootCategory(0, "Count History: " + routeName + " (" + startDP + "-" + endDP + ") ");
               RootCat.Property.Comment = "This section contains the history of the traffic volume count history for this segment.";

               StationSummaryCount stationSummaryCount = new StationSummaryCount();

               foreach (DataRow dr in dt.Rows)
               {
                  // ID and StationID are parsed from their string form. A value that does not
                  // parse throws, the outer catch reports it, and the grid is left with the rows
                  // built so far.
                  countID = int.Parse(dr["ID"].ToString());
                  int stationID = int.Parse(dr["StationID"].ToString());
                  string otherStation = "";
                  // A new summary object is made for each row, so each subcategory's properties
                  // stay bound to that count's own data.
                  stationSummaryCount = new StationSummaryCount(stationID, countID);

                  // This needs a current station on the data manager. Any count whose station ID
                  // differs from it gets the suffix.
                  if (_StationDataManager.CurrentStation.ID != stationID)
                  {
                     otherStation = " (from other station)";
                  }

                  // The date is taken from the summary's StartTime rather than the query's
                  // CountDate. It is written as month/day/year without zero padding.
                  string countDate = stationSummaryCount.StartTime.Month.ToString() + "/" + stationSummaryCount.StartTime.Day.ToString() + "/" + stationSummaryCount.StartTime.Year.ToString();

                  // The heading combines the date, duration, interval, count total and the
                  // other-station tag, so the history can be read with every row collapsed.
                  PropertyEnumerator Subcat = _SmartPropertyGrid.AppendSubCategory(RootCat, stationID, countDate + " (" + stationSummaryCount.Duration + " - " + stationSummaryCount.Interval + ") Count: " + stationSummaryCount.TrafficCountString + otherStation);

                  _SmartPropertyGrid.AppendProperty(Subcat, stationID, "Number of Vehicles", stationSummaryCount, "TrafficCountString", "Sum of count detail or, if no detail, a total that was manually entered.").Property.Value.ReadOnly = true;
                  _SmartPropertyGrid.AppendProperty(Subcat, stationID, "Count Type", stationSummaryCount, "CountType", "Type of count that was taken.").Property.Value.ReadOnly = true;
                  _SmartPropertyGrid.AppendProperty(Subcat, stationID, "Recorder Type", stationSummaryCount, "CounterType", "The type of counter for the count.").Property.Value.ReadOnly = true;
                  _SmartPropertyGrid.AppendProperty(Subcat, stationID, "Date Started", stationSummaryCount, "StartTime", "The start date and time of the count.").Property.Value.ReadOnly = true;
                  _SmartPropertyGrid.AppendProperty(Subcat, stationID, "Date Ended", stationSummaryCount, "EndTime", "The end date and time of the count.").Property.Value.ReadOnly = true;
                  _SmartPropertyGrid.AppendProperty(Subcat, stationID, "Duration", stationSummaryCount, "Duration", "The length of the count.").Property.Value.ReadOnly = true;
                  _SmartPropertyGrid.AppendProperty(Subcat, stationID, "Interval", stationSummaryCount, "Interval", "The frequency of the count.").Property.Value.ReadOnly = true;

                  PropertyEnumerator pe;
                  pe = _SmartPropertyGrid.AppendProperty(Subcat, countID, "Peak AM Hour", stationSummaryCount, "PeakAMHourString", "The peak hour of the count in the AM.");
                  // The "00:00" mask displays the peak hour string as two digits, a colon and two
                  // digits.
                  pe.Property.Look = new VisualHint.SmartPropertyGrid.PropertyMaskedEditLook("00:00");
                  pe.Property.Value.ReadOnly = true;
                  _SmartPropertyGrid.AppendProperty(Subcat, countID, "Peak AM Count", stationSummaryCount, "PeakAMCount", "The peak hour count in the AM.").Property.Value.ReadOnly = true;
                  pe = _SmartPropertyGrid.AppendProperty(Subcat, countID, "Peak PM Hour", stationSummaryCount, "PeakPMHourString", "The peak hour of the count in the PM.");
                  pe.Property.Look = new VisualHint.SmartPropertyGrid.PropertyMaskedEditLook("00:00");
                  pe.Property.Value.ReadOnly = true;
                  _SmartPropertyGrid.AppendProperty(Subcat, countID, "Peak PM Count", stationSummaryCount, "PeakPMCount", "The peak hour count in the PM.").Property.Value.ReadOnly = true;
                  _SmartPropertyGrid.AppendProperty(Subcat, stationID, "Lanes Counted", stationSummaryCount, "LaneCounted", "Directional description of which lanes were counted.").Property.Value.ReadOnly = true;
                  _SmartPropertyGrid.AppendProperty(Subcat, stationID, "Number of Lanes", stationSummaryCount, "LanesString", "The amount of lanes that had counts taken.").Property.Value.ReadOnly = true;
                  _SmartPropertyGrid.AppendProperty(Subcat, stationID, "Lane of Travel", stationSummaryCount, "LaneOfTravel", "Whether all or a specific lane was counted.").Property.Value.ReadOnly = true;
                  _SmartPropertyGrid.AppendProperty(Subcat, stationID, "Source", stationSummaryCount, "Source", "The agency that performed the collection. (Region, County, City, Consultant, etc.)").Property.Value.ReadOnly = true;

                  // Each count starts collapsed. Expanding one raises PropertyExpanded, which
                  // refits the label column.
                  _SmartPropertyGrid.ExpandProperty(Subcat, false);
               }
               
            }
            // Only reached when at least one count was found, because the empty case returns
            // earlier.
            _SmartPropertyGrid.SelectedBackColor = System.Drawing.Color.DodgerBlue;
            _SmartPropertyGrid.AdjustLabelColumn();
            _SmartPropertyGrid.Refresh();
         }
         catch (Exception ex)
         {
            // Errors are shown without an owner form, unlike the custom fields form, which passes
            // itself.
            CommonUtils.DisplayException(ex);
         }
      }
      #endregion Private methods

      private void _SmartPropertyGrid_PropertyExpanded(object sender, VisualHint.SmartPropertyGrid.PropertyExpandedEventArgs e)
      {
         // Labels in a newly expanded subcategory may be wider, so the label column is refitted
         // after each expansion.
         _SmartPropertyGrid.AdjustLabelColumn();
      }

      #region Dispose/Initialization
      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         if( disposing )
         {
            if(components != null)
            {
               // Only designer components are released, since this form subscribes to no data
               // manager events.
               components.Dispose();
            }
         }
         base.Dispose( disposing );
      }
      #endregion Dispose/Initialization

      /// <summary>
      /// Initialize the form's controls.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SegmentTCHistoryForm));

         this._SmartPropertyGrid = new VisualHint.SmartPropertyGrid.PropertyGrid();
         ((System.ComponentModel.ISupportInitialize)(this._SmartPropertyGrid)).BeginInit();
         this.SuspendLayout();
         // 
         // _SmartPropertyGrid
         // 
         this._SmartPropertyGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
         this._SmartPropertyGrid.CommentsHeight = 70;
         this._SmartPropertyGrid.DisabledForeColor = System.Drawing.Color.RoyalBlue;
         this._SmartPropertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
         this._SmartPropertyGrid.GridColor = System.Drawing.Color.LightSteelBlue;
         this._SmartPropertyGrid.LabelColumnWidthRatio = 0.25D;
         this._SmartPropertyGrid.Location = new System.Drawing.Point(0, 0);
         this._SmartPropertyGrid.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
         this._SmartPropertyGrid.Name = "_SmartPropertyGrid";
         this._SmartPropertyGrid.NavigationKeyMode = VisualHint.SmartPropertyGrid.PropertyGrid.NavigationKeyModes.Standard;
         this._SmartPropertyGrid.PropertyLabelBackColor = System.Drawing.SystemColors.Window;
         this._SmartPropertyGrid.PropertyValueBackColor = System.Drawing.SystemColors.Window;
         this._SmartPropertyGrid.ReadOnlyForeColor = System.Drawing.SystemColors.ControlText;
         this._SmartPropertyGrid.SelectedNotFocusedBackColor = System.Drawing.Color.LightSteelBlue;
         this._SmartPropertyGrid.Size = new System.Drawing.Size(294, 366);
         this._SmartPropertyGrid.TabIndex = 27;
         this._SmartPropertyGrid.TabKeyNavigationMode = VisualHint.SmartPropertyGrid.PropertyGrid.TabKeyNavigationModes.NonProperty;
         this._SmartPropertyGrid.Text = "propertyGrid1";
         this._SmartPropertyGrid.ToolTipMode = VisualHint.SmartPropertyGrid.PropertyGrid.ToolTipModes.AlwaysVisible;
         this._SmartPropertyGrid.PropertyExpanded += new VisualHint.SmartPropertyGrid.PropertyGrid.PropertyExpandedEventHandler(this._SmartPropertyGrid_PropertyExpanded);
         // 
         // SegmentTCHistoryForm
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(294, 366);
         this.CloseButton = false;
         this.CloseButtonVisible = false;
         this.Controls.Add(this._SmartPropertyGrid);
         this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
         this.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "SegmentTCHistoryForm";
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
         this.TabText = "Seg Count Hist";
         this.Text = "Selected Segment Count History";
         this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form_FormClosing);
         ((System.ComponentModel.ISupportInitialize)(this._SmartPropertyGrid)).EndInit();
         this.ResumeLayout(false);

      }
   
	}
}
