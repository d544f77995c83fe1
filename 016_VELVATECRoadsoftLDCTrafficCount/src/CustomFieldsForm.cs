/*
 * Shows the current station's custom fields in an editable property grid and rebuilds the grid
 * whenever the station changes. The constructor hooks the data manager's CurrentStationChanged
 * event and builds a model from the add-on type once. PopulateData runs on the Shown event and on
 * each station change. It clears the grid, points the model's InstanceProperties at the current
 * station's custom field values and rebuilds the grid from that model. Dispose unhooks the event
 * by setting DataManager to null.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Design;
using System.Xml.Serialization;
using DALRINOR.Common.Utils;

using DALRINOR.Common.DB.PCL;
using DALRINOR.Common.PCL;
using DALRINOR.SmartPropertyGrid;

using W = DALRINOR.WinForms.Controls;

namespace VELVATEC.Roadsoft.LDC.TrafficCount
{
   #region CustomFieldsForm
   /// <summary>
   /// Dockable form showing the custom fields of the current station.
   /// </summary>
   public class CustomFieldsForm : VELVATEC.Roadsoft.Shared.RSLDCBaseDockableForm
   {
      /// <summary>
      /// Used both as the category name of the model built in BuildModel and as the form's caption.
      /// </summary>
      private const string CUSTOM_FIELDS = "Custom Fields";

      private StationDataManager _StationDataManager;
      private Roadsoft.TrafficCount.OM.TrafficCountCustomFieldsAddOn _InstanceData;
      /// <summary>
      /// Built once in the constructor; each PopulateData call only repoints its InstanceProperties
      /// at the newly selected station's values.
      /// </summary>
      private DynamicPropertyListBase _LocalModel;

      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components;
      private WeifenLuo.WinFormsUI.Docking.DockPanel _DockPanel;
      private VisualHint.SmartPropertyGrid.PropertyGrid _SmartPropertyGrid;
      #region protected properties

      /// <summary>
      /// Construct the Custom Fields Form.
      /// </summary>
      /// <param name="stationDataManager"></param>
      public CustomFieldsForm(StationDataManager stationDataManager)
      {
         InitializeComponent();

         // Assigning through the property, not the field, is what subscribes the station-change
         // handler.
         DataManager = stationDataManager;

         this._SmartPropertyGrid.SetStyle(DALRINOR.SmartPropertyGrid.SmartPropertyGridExtensions.DALRINORPropertyGridStyle.EditableWithComments);
         // The model must exist before the first PopulateData, which comes no earlier than the
         // Shown event.
         BuildModel();
      }

      /// <summary>
      /// Get or set the station data manager.
      /// </summary>
      private StationDataManager DataManager
      {
         get
         {
            return this._StationDataManager;
         }
         set
         {
            // Assigning the same manager again does nothing, so the handler is never attached
            // twice.
            if (this._StationDataManager != value)
            {
               if (this._StationDataManager != null)
               {
                  // Detach from the old manager first so it stops calling into this form after the
                  // swap.
                  this._StationDataManager.CurrentStationChanged -= new EventHandler(_StationDataManager_TrafficCountSelectionChanged);
               }

               this._StationDataManager = value;

               if (this._StationDataManager != null)
               {
                  this._StationDataManager.CurrentStationChanged += new EventHandler(_StationDataManager_TrafficCountSelectionChanged);
               }
            }
         }
      }

      private Roadsoft.TrafficCount.OM.TrafficCountCustomFieldsAddOn InstanceData
      {
         get
         {
            return this._InstanceData;
         }
         set
         {
            if (this._InstanceData != value)
            {
               this._InstanceData = value;
            }
         }
      }

      /// <summary>
      /// Get the _SmartPropertyGrid.
      /// </summary>
      public VisualHint.SmartPropertyGrid.PropertyGrid PropertyGrid
      {
         get
         {
            return _SmartPropertyGrid;
         }
      }

      #endregion protected properties

      #region private event handlers
      /// <summary>
      /// Handle the event when the current station changes.
      /// </summary>
      /// <param name="sender"></param>
      /// <param name="e"></param>
      private void _StationDataManager_TrafficCountSelectionChanged(object sender, EventArgs e)
      {
         PopulateData();
      }

      /// <summary>
      /// Update the information displayed on the form.
      /// </summary>
      private void Form_Shown(object sender, EventArgs e)
      {
         PopulateData();
      }

      private void PopulateData()
      {
         // With no station selected the method returns without clearing, so the grid keeps
         // whatever it last showed.
         if (DataManager.CurrentStation == null)
         {
            return;
         }

         try
         {
            // Cleared first so rows from the previously selected station do not remain alongside
            // the new ones.
            _SmartPropertyGrid.Clear();

            // Remote model, points to values in the DynamicPropertyList.
            _LocalModel.InstanceProperties = DataManager.CurrentStation.CustomFields.CustomData.CustomFields;

            this.InstanceData = DataManager.CurrentStation.CustomFields;

            // Populate _SmartPropertyGrid using local model.
            _SmartPropertyGrid.BuildFromModel(_LocalModel, DataManager.CurrentStation.CustomFields, true);

            // Make the columns snap to the correct width.
            _SmartPropertyGrid.ColumnsLock = false;
            _SmartPropertyGrid.AdjustLabelColumn();
            // The lock is released only around the fit and then set again, so the fitted label
            // width stays put.
            _SmartPropertyGrid.ColumnsLock = true;
         }
         catch (Exception exception)
         {
            // Exceptions are shown to the user with this form as owner, and the grid may be left
            // partly rebuilt.
            CommonUtils.DisplayException(exception, this);
         }
      }

      private void BuildModel()
      {
         // The model is built from the type rather than an instance, so it can be shared across
         // every station shown.
         _LocalModel = typeof(VELVATEC.Roadsoft.TrafficCount.OM.TrafficCountCustomFieldsAddOn).BuildModelForView(true, "", CUSTOM_FIELDS);
      }
      #endregion private event handlers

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
               components.Dispose();
            }

            if (this._StationDataManager != null)
            {
               try
               {
                  if (this._StationDataManager != null)
                  {
                     // Going through the setter with null removes the CurrentStationChanged
                     // subscription.
                     this.DataManager = null;
                  }
               }
               catch (Exception e)
               {
                  // A failure while unhooking is only traced, so disposal still reaches
                  // base.Dispose.
                  Trace.WriteLine("Swallowed exception (" + e.GetType().Name + ") unhooking _StationDataManager.SelectionChanged: " + e.ToString(), typeof(CustomFieldsForm).Name);
               }
            }
         }
         base.Dispose( disposing );
      }

      /// <summary>
      /// Initialize the form's controls.
      /// </summary>
      private void InitializeComponent()
      {
         _DockPanel = new WeifenLuo.WinFormsUI.Docking.DockPanel();
         _SmartPropertyGrid = new VisualHint.SmartPropertyGrid.PropertyGrid();
         ((System.ComponentModel.ISupportInitialize)(this._SmartPropertyGrid)).BeginInit();
         this.SuspendLayout();
         // 
         // _DockPanel
         // 
         this._DockPanel.Dock = System.Windows.Forms.DockStyle.Fill;
         this._DockPanel.DockBackColor = System.Drawing.SystemColors.Control;
         this._DockPanel.DocumentStyle = WeifenLuo.WinFormsUI.Docking.DocumentStyle.DockingWindow;
         this._DockPanel.Location = new System.Drawing.Point(0, 0);
         this._DockPanel.Name = "_DockPanel";
         this._DockPanel.Size = new System.Drawing.Size(468, 609);
         this._DockPanel.TabIndex = 5;
         // 
         // _SmartPropertyGrid
         // 
         this._SmartPropertyGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
         this._SmartPropertyGrid.CommentsHeight = 70;
         this._SmartPropertyGrid.CommentsVisibility = true;
         this._SmartPropertyGrid.DisabledForeColor = System.Drawing.Color.RoyalBlue;
         this._SmartPropertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
         this._SmartPropertyGrid.GridColor = System.Drawing.Color.LightSteelBlue;
         this._SmartPropertyGrid.LabelColumnWidthRatio = 0.2D;
         this._SmartPropertyGrid.Location = new System.Drawing.Point(0, 0);
         this._SmartPropertyGrid.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
         this._SmartPropertyGrid.Name = "_SmartPropertyGrid";
         this._SmartPropertyGrid.NavigationKeyMode = VisualHint.SmartPropertyGrid.PropertyGrid.NavigationKeyModes.Standard;
         this._SmartPropertyGrid.PropertyLabelBackColor = System.Drawing.Color.WhiteSmoke;
         this._SmartPropertyGrid.PropertyValueBackColor = System.Drawing.SystemColors.Window;
         this._SmartPropertyGrid.ReadOnlyForeColor = System.Drawing.SystemColors.GradientActiveCaption;
         this._SmartPropertyGrid.SelectedNotFocusedBackColor = System.Drawing.Color.LightSteelBlue;
         this._SmartPropertyGrid.Size = new System.Drawing.Size(468, 609);
         this._SmartPropertyGrid.TabIndex = 6;
         this._SmartPropertyGrid.Text = "propertyGrid1";
         this._SmartPropertyGrid.ToolTipMode = VisualHint.SmartPropertyGrid.PropertyGrid.ToolTipModes.AlwaysVisible;
         // 
         // CustomFieldsForm
         // 
         this.AutoHidePortion = 0.4D;
         this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 17F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
         this.ClientSize = new System.Drawing.Size(468, 609);
         this.CloseButton = false;
         this.CloseButtonVisible = false;
         this.Controls.Add(this._SmartPropertyGrid);
         this.Controls.Add(this._DockPanel);
         this.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
         this.Name = "CustomFieldsForm";
         this.Text = CUSTOM_FIELDS;
         this.Shown += new System.EventHandler(this.Form_Shown);
         ((System.ComponentModel.ISupportInitialize)(this._SmartPropertyGrid)).EndInit();
         this.ResumeLayout(false);

      }
      #endregion Dispose/Initialization
   }
   #endregion CustomFieldsForm
}
