/*
 * Shows the station that a StationDataManager has selected as a property grid, and turns clicks on
 * that grid into edits of its counts and traffic averages. PopulateStationGrid clears the whole
 * grid and builds it again from the manager's CurrentStation. It runs on load, whenever the
 * manager reports a station change, and after the dialogs that change counts. Link rows carry the
 * negative PropertyIDs, and row Tags hold a summary count, its ID or a marker string, so the
 * handlers walk up from the clicked row to set the manager's CurrentCount before opening a dialog.
 * Station deletion is not done here: it is passed on through DeleteRequest.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using VELVATEC.LDC;
using VELVATEC.Roadsoft.Shared;
using VELVATEC.Roadsoft.TrafficCount.OM;
using static VELVATEC.Roadsoft.TrafficCount.OM.DAL;
using VisualHint;
using VisualHint.SmartPropertyGrid;
using DALRINOR.Common.Utils;
using DALRINOR.Common.DB.PCL;
using DALRINOR.SmartPropertyGrid;
using System.ComponentModel;

namespace VELVATEC.Roadsoft.LDC.TrafficCount
{
/// <summary>
/// Summary description for StationForm.
/// </summary>
internal class StationForm : RSLDCBaseDockableForm
	{
		/// <summary>
		/// Ids for the action rows are negative because ordinary rows get ids from sortOrder, which
		/// starts at 1 and only rises, so a click id can never match a data row. Several rows share
		/// one id (DeleteSummary, AddADT and AddEditCountDetail appear once per summary), so the id
		/// alone does not say which summary was clicked; each summary's category keeps its count in
		/// its Tag.
		/// </summary>
		private enum PropertyIDs
		{
			/// <summary>
			/// Raised through DeleteRequest; the link sits at the end of the Station Information
			/// category.
			/// </summary>
			DeleteStation = -1,
			EditLocation = -2,
			/// <summary>
			/// EditAADT, EditADT and EditAWDT are ids for read-only value rows, not links, and the
			/// hyperlink handler has no case for them.
			/// </summary>
			EditAADT = -3,
			EditADT = -4,
			EditAWDT = -5,
			/// <summary>
			/// AddSummary and AddSummaryWDetail appear once, at the top of Volume History; the ids
			/// from DeleteSummary down repeat under every summary.
			/// </summary>
			AddSummary = -6,
			AddSummaryWDetail = -7,
			DeleteSummary = -8,
			AddADT = -9,
			AddEditCountDetail = -10
		}

		// These define our Matching fields ...
		//-
		private enum MatchingFields
		{
			HasReflectors = -1,
			ReflectorCount = -2
		}

		private System.ComponentModel.IContainer components;
		
		/// <summary>
		/// The only control on the form, docked to fill it; every row shown and every click handled
		/// goes through it.
		/// </summary>
		private VisualHint.SmartPropertyGrid.PropertyGrid _SmartPropertyGrid;

		//-
		protected StationDataManager _StationDataManager = null;


		//-
		public event EventHandler DeleteRequest;
		
		
		/// <summary>
		/// With no subscriber, a click on Delete Station does nothing.
		/// </summary>
		private void OnDeleteRequest()
		{
			if ( DeleteRequest != null )
				DeleteRequest( this, EventArgs.Empty );
		}


		/// <summary>
		/// The manager is stored and also passed to every dialog opened from this form, so the
		/// dialogs and the grid work on the same current station and count.
		/// </summary>
		public StationForm( StationDataManager StationDataManager )
		{
			// Must run first: it creates _SmartPropertyGrid, which the following lines style and
			// hook.
			InitializeComponent();

			_SmartPropertyGrid.SetStyle( SmartPropertyGridExtensions.DALRINORPropertyGridStyle.EditableWithComments );
			_SmartPropertyGrid.SetTabStopOnUnits();

			// Hook our conditional property button display ...
			//-
			_SmartPropertyGrid.InPlaceCtrlVisible += new VisualHint.SmartPropertyGrid.PropertyGrid.InPlaceCtrlVisibleEventHandler( _SmartPropertyGrid_InPlaceCtrlVisible );

			// Rows given the "button" feel report their clicks here; hyperlink clicks were hooked
			// in InitializeComponent instead.
			_SmartPropertyGrid.PropertyButtonClicked += new VisualHint.SmartPropertyGrid.PropertyGrid.PropertyButtonClickedEventHandler( _SmartPropertyGrid_PropertyButtonClicked );


			// Assigned before the subscription below, which goes through this field, and before
			// Load fills the grid for the first time.
			this._StationDataManager = StationDataManager;

			//----------

			_StationDataManager.CurrentStationChanged +=
				new EventHandler( _StationDataManager_StationSelectionChanged );
		}


		//-
		protected override void Dispose( bool disposing )
		{
			// Managed resources and the event subscription are released only on explicit disposal,
			// not from a finalizer.
			if ( disposing )
			{
				if ( components != null )
				{
					components.Dispose();
				}

				try
				{
					// Without this, the manager's event list would keep referencing this form and
					// call PopulateStationGrid on a disposed grid; a new delegate for the same
					// method and target removes the earlier one.
					if ( _StationDataManager != null )
						_StationDataManager.CurrentStationChanged -= new EventHandler( _StationDataManager_StationSelectionChanged );
				}
				catch ( Exception ex )
				{
					// Failures are traced and ignored so that disposal still reaches base.Dispose.
					System.Diagnostics.Trace.WriteLine(@"Swallowed exception (" + ex.GetType().Name + @") Unhooking _StationDataManager events: " + ex.ToString(), typeof( StationForm ).Name );
				}

			}

			base.Dispose (disposing);
		}


		/// <summary>
		/// Designer-style setup: a borderless grid filling the 349x573 client area, a 70-pixel
		/// comment pane, a quarter of the width for labels, and Tab moving between values. The
		/// docked window cannot be closed by the user. The hyperlink and mouse-enter handlers are
		/// hooked here, and Load is hooked to do the first fill.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager( typeof( StationForm ) );

			this._SmartPropertyGrid = new VisualHint.SmartPropertyGrid.PropertyGrid();
			((System.ComponentModel.ISupportInitialize)(this._SmartPropertyGrid)).BeginInit();
			this.SuspendLayout();

			this._SmartPropertyGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this._SmartPropertyGrid.CommentsHeight = 70;
			this._SmartPropertyGrid.DisabledForeColor = System.Drawing.Color.RoyalBlue;
			this._SmartPropertyGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this._SmartPropertyGrid.GridColor = System.Drawing.Color.LightSteelBlue;
			this._SmartPropertyGrid.LabelColumnWidthRatio = 0.25;
			this._SmartPropertyGrid.Location = new System.Drawing.Point( 0, 0 );
			this._SmartPropertyGrid.Name = "_SmartPropertyGrid";
			this._SmartPropertyGrid.NavigationKeyMode = VisualHint.SmartPropertyGrid.PropertyGrid.NavigationKeyModes.TabKey;
			this._SmartPropertyGrid.PropertyLabelBackColor = System.Drawing.SystemColors.Window;
			this._SmartPropertyGrid.PropertyValueBackColor = System.Drawing.SystemColors.Window;
			this._SmartPropertyGrid.ReadOnlyForeColor = System.Drawing.SystemColors.GradientActiveCaption;
			this._SmartPropertyGrid.SelectedNotFocusedBackColor = System.Drawing.Color.LightSteelBlue;
			this._SmartPropertyGrid.Size = new System.Drawing.Size( 349, 573 );
			this._SmartPropertyGrid.TabIndex = 24;
			this._SmartPropertyGrid.TabKeyNavigationMode = VisualHint.SmartPropertyGrid.PropertyGrid.TabKeyNavigationModes.TabKeyWithAutoFocus;
			this._SmartPropertyGrid.Text = "propertyGrid1";
			this._SmartPropertyGrid.ToolTipMode = VisualHint.SmartPropertyGrid.PropertyGrid.ToolTipModes.ToolTipsOnLabelsAndValues;
			this._SmartPropertyGrid.HyperLinkPropertyClicked += new VisualHint.SmartPropertyGrid.PropertyGrid.HyperLinkPropertyClickedEventHandler( this._StationSmartPropertyGrid_HyperLinkPropertyClicked );
			this._SmartPropertyGrid.MouseEnter += new System.EventHandler( this._StationSmartPropertyGrid_MouseEnter );

			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CloseButton = false;
			this.CloseButtonVisible = false;
			this.ClientSize = new System.Drawing.Size( 349, 573 );
			this.Controls.Add( this._SmartPropertyGrid );
			this.Icon = ( (System.Drawing.Icon)( resources.GetObject( "$this.Icon" ) ) );
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "StationForm";
			this.Text = "Station";
			this.Load += new System.EventHandler( this.StationForm_Load );
			((System.ComponentModel.ISupportInitialize)(this._SmartPropertyGrid)).EndInit();
			this.ResumeLayout(false);

		}


		private void StationForm_Load( object sender, EventArgs e )
		{
			try
			{
				// First fill of the grid; later fills follow station changes and edits.
				PopulateStationGrid();
			}
			catch ( Exception ex )
			{
				// Shown to the user instead of thrown, so an error cannot escape the event
				// handler.
				CommonUtils.DisplayException( ex, this );
			}
		}


		/// <summary>
		/// Any change of current station, including to null, discards the whole grid and builds it
		/// again.
		/// </summary>
		private void _StationDataManager_StationSelectionChanged( object sender, EventArgs e )
		{
			try
			{
				PopulateStationGrid();
			}
			catch ( Exception ex )
			{
				CommonUtils.DisplayException( ex, this );
			}
		}


		//--------------------------------------------------------
		// Property Event Handlers ...
		//--------------------------------------------------------

		private void _StationSmartPropertyGrid_HyperLinkPropertyClicked( object sender, VisualHint.SmartPropertyGrid.PropertyHyperLinkClickedEventArgs e )
		{
			try
			{
				// For every link this form creates, this is one of the negative PropertyIDs.
				int propertyID	= e.PropertyEnum.Property.Id;
				// The proposed ADT, worked out per case below before it is offered.
				int count;
				switch ( propertyID )
				{
					// Only raises the request; the station itself is removed by the subscriber.
					case (int)PropertyIDs.DeleteStation:

						this.OnDeleteRequest();
						break;

					case (int)PropertyIDs.AddSummaryWDetail:

						// The detail editor opens only if the add dialog reports success, and it
						// works on the same manager.
						if ( DetailCountAddForm.AddDetailCount( _StationDataManager ) )
						{
							using ( StationCountDetailForm countDetail = new StationCountDetailForm( _StationDataManager ) )
								countDetail.ShowDialog( this );

							// Reloads the details so the sum below includes what the detail editor
							// saved.
							_StationDataManager.CurrentCount.RefreshDetails();
							// An ADT is offered only for Actual counts lasting 24 or 48 hours; for
							// other durations or count types, the code goes straight to the
							// refresh.
							if ( _StationDataManager.CurrentCount.Duration.Description == "24 Hour" ||
								_StationDataManager.CurrentCount.Duration.Description == "48 Hour" )
							{
								if ( _StationDataManager.CurrentCount.CountType.Description == "Actual" )
								{
									count = 0;
									// Sums TrafficCount over every detail; for example, 24 detail
									// rows of 400 give 9,600.
									for ( int i = 0; i < _StationDataManager.CurrentCount.CountDetails.Count; i++ )
									{
										count += _StationDataManager.CurrentCount.CountDetails[i].TrafficCount;
									}

									// Integer division gives a one-day figure, so a 48-hour total
									// of 19,201 becomes 9,600.
									if ( _StationDataManager.CurrentCount.Duration.Description == "48 Hour" )
										count = count / 2;

									AskAboutADT( count );
								}
							}
							// Reloading the summaries before the rebuild makes the new count
							// appear under Volume History.
							_StationDataManager.CurrentStation.RefreshSummaryCounts();
							PopulateStationGrid();
						}
						break;

					case (int)PropertyIDs.AddSummary:

						// Same flow as above without details: the summary's own TrafficCount is
						// used as the total.
						if ( SummaryCountAddEditForm.AddSummaryCount( _StationDataManager ) )
						{
							if ( _StationDataManager.CurrentCount.Duration.Description == "24 Hour" ||
								_StationDataManager.CurrentCount.Duration.Description == "48 Hour" )
							{
								if ( _StationDataManager.CurrentCount.CountType.Description == "Actual" )
								{
									count = 0;
									// A 24 Hour total is taken as it is, and a 48 Hour total is
									// halved, so 15,000 becomes 7,500.
									if ( _StationDataManager.CurrentCount.Duration.Description == "24 Hour" )
									{
										count = _StationDataManager.CurrentCount.TrafficCount;
									}
									else if ( _StationDataManager.CurrentCount.Duration.Description == "48 Hour" )
									{
										count = _StationDataManager.CurrentCount.TrafficCount / 2;
									}

									AskAboutADT( count );
								}
							}
							_StationDataManager.CurrentStation.RefreshSummaryCounts();
							PopulateStationGrid();
						}
						break;


					case (int)PropertyIDs.AddADT:

						// With no station, there is nothing to tie the ADT to.
						if ( _StationDataManager.CurrentStation == null )
							break;

						// The count of the summary whose link was clicked becomes current. If the
						// duration is neither 24 nor 48 hours, the proposed ADT stays 0.
						_StationDataManager.CurrentCount = (StationSummaryCount)e.PropertyEnum.Parent.Property.Tag;
						count = 0;
						// Unlike the add cases, the count type is not checked here, so Estimated
						// counts also get a proposed figure.
						if ( _StationDataManager.CurrentCount.Duration.Description == "24 Hour" )
						{
							count = _StationDataManager.CurrentCount.TrafficCount;
						}
						else if ( _StationDataManager.CurrentCount.Duration.Description == "48 Hour" )
						{
							count = _StationDataManager.CurrentCount.TrafficCount / 2;
						}
						// The ADT is dated on the day the count started, with the time of day
						// dropped by .Date.
						AddAnADT( count, _StationDataManager.CurrentCount.StartTime.Date );
						break;


					case (int)PropertyIDs.AddEditCountDetail:

						// The link sits under its summary's Number of Vehicles row.
						_StationDataManager.CurrentCount = (StationSummaryCount)e.PropertyEnum.Parent.Parent.Property.Tag;
						// using disposes the modal dialog once it closes.
						using ( StationCountDetailForm countDetail = new StationCountDetailForm( _StationDataManager ) )
							countDetail.ShowDialog( this );
						_StationDataManager.CurrentStation.RefreshSummaryCounts();
						// Rebuilt after the summaries are reloaded, so a recalculated Number of
						// Vehicles shows.
						PopulateStationGrid();
						break;


					case (int)PropertyIDs.DeleteSummary:

						if ( MessageBox.Show( "Delete Traffic Volume History?", "Delete Volume History", MessageBoxButtons.YesNo, MessageBoxIcon.Warning ) == DialogResult.Yes )
						{
							// This row's Tag holds the summary's ID, so the deletion does not
							// depend on what CurrentCount is.
							StationSummaryCount.Delete( _StationDataManager.CurrentStation.ID, (int)e.PropertyEnum.Property.Tag );

							// Clearing the cached latest ADT makes the next grid fill read it from
							// the database again, since an ADT can be tied to a summary count.
							_StationDataManager.CurrentStation.LatestADT = null;
							if ( _StationDataManager.CurrentStation != null )
							{
								_StationDataManager.CurrentStation.RefreshSummaryCounts();
							}

							// In this case, the grid is not rebuilt directly; UpdateStation is
							// called instead.
							_StationDataManager.UpdateStation();
						}
						break;
				}
			}
			catch ( Exception ex )
			{
				CommonUtils.DisplayException( ex, this );
			}
		}


		// Sets the caption of the in-place property button:
		// count detail rows get "Delete", all others "Edit".
		//-
		private void _SmartPropertyGrid_InPlaceCtrlVisible( object sender, InPlaceCtrlVisibleEventArgs e )
		{
			try
			{
				// Only in-place buttons are relabelled; other editors are left as the grid made
				// them.
				if ( e.InPlaceCtrl is PropInPlaceButton )
				{
					if ( e.PropertyEnum.Property.Tag == (object)"Detail" )
					{
						(e.InPlaceCtrl as PropInPlaceButton).ButtonText = "Delete";
					}
					else
						(e.InPlaceCtrl as PropInPlaceButton).ButtonText = "Edit";
				}
			}
			catch ( Exception ex )
			{
				CommonUtils.DisplayException( ex, this );
			}
		}


		// Re-adjust the label column so the property values stay in position.
		//-
		private void _StationSmartPropertyGrid_MouseEnter( object sender, EventArgs e )
		{
			try
			{
				_SmartPropertyGrid.AdjustLabelColumn();
			}
			catch ( Exception ex )
			{
				CommonUtils.DisplayException( ex, this );
			}
		}


		// Edit or delete a count for the current station ...
		//-
		private void _SmartPropertyGrid_PropertyButtonClicked( object sender, VisualHint.SmartPropertyGrid.PropertyButtonClickedEventArgs e )
		{
			try
			{
				// Detail rows carry the "Detail" marker. Every other button row, meaning Number of
				// Vehicles (tagged "Summary") and the untagged summary fields, takes the edit
				// branch; a null Tag cast to string simply fails the comparison.
				if ( (string)e.PropertyEnum.Property.Tag == "Detail" )
				{
					if ( MessageBox.Show( this, "The selected traffic count will be deleted.", "Delete Count Detail",
						MessageBoxButtons.OKCancel, MessageBoxIcon.Warning ) == DialogResult.Cancel )
						return;

					// Detail rows were created with the detail record's ID as their property id,
					// and that id is what picks the record to delete.
					StationDetailCount.Delete( e.PropertyEnum.Property.Id );

					// The detail's count (its summary, above its Number of Vehicles row) totals the
					// details left; the summaries are then reloaded before the grid is rebuilt.
					StationSummaryCount detailCount = (StationSummaryCount)e.PropertyEnum.Parent.Parent.Property.Tag;
					detailCount.RefreshDetails();
					// Number of Vehicles is recomputed from the details that remain and saved. For
					// example, details of 300, 250 and 410 with 250 deleted leave 710; with no
					// details left, the sum is 0.
					detailCount.TrafficCount = detailCount.CountDetails.Sum( d => d.TrafficCount );
					OMDAL.StationSummaryCountDAL.Save( detailCount );
					// The summaries are reloaded so the rebuilt grid shows the saved total.
					_StationDataManager.CurrentStation.RefreshSummaryCounts();
					PopulateStationGrid();
				}
				else
				{
					// The count of the row's summary is the one edited.
					_StationDataManager.CurrentCount = (StationSummaryCount)e.PropertyEnum.Parent.Property.Tag;
					// Summaries are reloaded and the grid rebuilt only when the edit dialog
					// reports success.
					if ( SummaryCountAddEditForm.EditSummaryCount( _StationDataManager ) )
					{
						// If we nuked all details or changed the traffic count ...
						_StationDataManager.CurrentStation.RefreshSummaryCounts();
						PopulateStationGrid();
					}
				}
			}
			catch ( Exception ex )
			{
				CommonUtils.DisplayException( ex, this );
			}
		}


		//-
		private void AskAboutADT( int count )
		{
			// Without a station there is nothing to attach the ADT to; the caller must already
			// have set CurrentCount, whose start date is used below.
			if ( _StationDataManager.CurrentStation == null )
				return;

			if ( MessageBox.Show( "Do you want to enter an ADT?", "Enter ADT?", MessageBoxButtons.YesNo, MessageBoxIcon.Question ) == DialogResult.Yes )
			{
				AddAnADT( count, _StationDataManager.CurrentCount.StartTime.Date );
			}
		}


		//-
		private void AddAnADT(int count, DateTime addDate)
		{
			// The new ADT starts out with the proposed count and date and is tied to both the
			// station and the current summary count before it goes to the dialog.
			StationADT stationADT = new StationADT( _StationDataManager.CurrentStation.ID,
				addDate, count, true, _StationDataManager.CurrentCount.ID );

			if ( ADTAddEditForm.AddADT( _StationDataManager, stationADT ) )
			{
				// On success, the newest ADT is read back from the database rather than taken from
				// stationADT, since the one just added need not be the latest by date.
				_StationDataManager.CurrentStation.LatestADT = OMDAL.StationADTDAL.GetLatestADT(
					_StationDataManager.CurrentStation.ID );
				_StationDataManager.UpdateStation();
			}
		}


		/// <summary>
		/// Populates the station grid.
		/// </summary>
		//-
		public void PopulateStationGrid()
		{
			// Initialize the sort order
			int sortOrder			= 1;

			// Clear the station grid ...
			_SmartPropertyGrid.Clear();

			// With no station, the grid holds a single category and nothing else; the Clear above
			// keeps rows of an earlier station from staying.
			if ( _StationDataManager.CurrentStation == null )
			{
				_SmartPropertyGrid.AppendRootCategory( 0, "No Station Selected" );
				return;
			}

			// sortOrder gives each ordinary row a distinct positive id in creation order. Rows
			// whose id must be known later use a negative PropertyIDs value or a record ID
			// instead.
			PropertyEnumerator loaCatCities = _SmartPropertyGrid.AppendRootCategory(sortOrder++, "Station Location");
			loaCatCities.Property.Comment = "This section contains all of the information that locates the Traffic Count Station.";

			// The location rows are display-only in this grid.
			PropertyEnumerator environment = _SmartPropertyGrid.AppendProperty(loaCatCities, sortOrder++, "City/Twp",
				_StationDataManager.CurrentStation, "CityTwp", "The city or township where this station is located." );
			environment.Property.Value.ReadOnly = true;

			environment = _SmartPropertyGrid.AppendProperty(loaCatCities, sortOrder++, "Reference Intersection",
				_StationDataManager.CurrentStation, "IntersectionName", "The intersection that the traffic counter is referenced from." );
			environment.Property.Value.ReadOnly = true;

			environment = _SmartPropertyGrid.AppendProperty(loaCatCities, sortOrder++, "Milepoint",
				_StationDataManager.CurrentStation, "MilePoint", "The milepoint that the station is at." );
			environment.Property.Value.ReadOnly = true;

			// This subcategory gets id 0 instead of a sortOrder value.
			PropertyEnumerator subCategory = _SmartPropertyGrid.AppendSubCategory(loaCatCities, 0, "GPS Coordinates");

			environment = _SmartPropertyGrid.AppendProperty(subCategory, sortOrder++, "GPS Located",
				_StationDataManager.CurrentStation, "GPSLocation", "If this station is located via GPS." );
			// Shows the boolean as Yes or No instead of True or False.
			environment.Property.Value.ResetDisplayedValues( true, true, "Yes", false, "No" );
			environment.Property.Value.ReadOnly = true;

			// Latitude and Longitude rows exist only when GPSLocation is true.
			if ( _StationDataManager.CurrentStation.GPSLocation == true )
			{
				environment = _SmartPropertyGrid.AppendProperty(subCategory, sortOrder++, "Latitude",
					_StationDataManager.CurrentStation, "Latitude", "Y value used to reference the location of traffic counter." );
				environment.Property.Value.ReadOnly = true;

				environment = _SmartPropertyGrid.AppendProperty(subCategory, sortOrder++, "Longitude",
					_StationDataManager.CurrentStation, "Longitude", "X value used to reference the location of traffic counter." );
				environment.Property.Value.ReadOnly = true;
			}



			// Category 1: Station Information
			//-
			PropertyEnumerator loaCat = _SmartPropertyGrid.AppendRootCategory(sortOrder++, "Station Information");
			loaCat.Property.Comment = "This section contains Information that is associated with the Traffic Count Station";

			PropertyEnumerator prop = _SmartPropertyGrid.AppendProperty(loaCat, sortOrder++, "Station ID",
				_StationDataManager.CurrentStation, "UserStationID", "The user assigned ID for this station.");
			// Station ID is editable and limited to 50 characters.
			prop.Property.Value.Validator = new DALRINOR.SmartPropertyGrid.PropertyValidatorStringLength(50);

			// Memo is edited in a multi-line text editor, three rows high.
			prop = _SmartPropertyGrid.AppendProperty(loaCat, sortOrder++, "Memo",
				_StationDataManager.CurrentStation, "Memo", "Additional information for the traffic station.",
				new Attribute[] { new EditorAttribute(typeof(DALRINOR.SmartPropertyGrid.TextBoxEditor), typeof(System.Drawing.Design.UITypeEditor)) } );
			prop.Property.Look = new PropertyMultilineEditLook();
			prop.Property.HeightMultiplier = 3;

			prop = _SmartPropertyGrid.AppendProperty( loaCat, sortOrder++, "Percent Commercial",
				_StationDataManager.CurrentStation, "CommercialString", "Percent of traffic that is considered commercial - allows decimal numbers up to 1/10th of a percent." );
			// Accepts values from 0 to 100 through the text property, which allows tenths such as
			// 12.5.
			prop.Property.Value.Validator = new DALRINOR.SmartPropertyGrid.PropertyValidatorMinMaxEx(0.0m, 100.0m);

			// The latest AADT, ADT and AWDT are loaded only when the station has none cached, so
			// later fills reuse them until something sets them back to null.
			if ( _StationDataManager.CurrentStation.LatestAADT == null )
			{
				_StationDataManager.CurrentStation.LatestAADT = OMDAL.StationAADTDAL.GetLatestAADT(
					_StationDataManager.CurrentStation.ID );
			}
			string year = "";
			// A year of 0 means no year is shown, so the label stays "AADT  " with nothing after
			// it.
			if ( _StationDataManager.CurrentStation.LatestAADT.AADTYear != 0 )
			{
				year = "- " + _StationDataManager.CurrentStation.LatestAADT.AADTYear.ToString();
			}
			// The AADT, ADT and AWDT rows are read-only and take fixed negative ids instead of
			// sortOrder values.
			prop = _SmartPropertyGrid.AppendProperty(loaCat, (int)PropertyIDs.EditAADT, "AADT  " + year,
				_StationDataManager.CurrentStation.LatestAADT, "AADT", "Average Annual Daily Traffic - the total traffic for a year divided by 365." );
			prop.Property.Value.ReadOnly = true;

			if ( _StationDataManager.CurrentStation.LatestADT == null )
			{
				_StationDataManager.CurrentStation.LatestADT = OMDAL.StationADTDAL.GetLatestADT(
					_StationDataManager.CurrentStation.ID );
			}
			string semester;
			// Year 1 is the DateTime default and is taken to mean no ADT date; any other date is
			// shown as month/day/year without zero padding.
			if ( _StationDataManager.CurrentStation.LatestADT.ADTDate.Year == 1 )
			{
				semester = "";
			}
			else
			{
				semester = "- " + _StationDataManager.CurrentStation.LatestADT.ADTDate.Month.ToString() + "/" +
					_StationDataManager.CurrentStation.LatestADT.ADTDate.Day.ToString() + "/" +
					_StationDataManager.CurrentStation.LatestADT.ADTDate.Year.ToString();
			}
			prop = _SmartPropertyGrid.AppendProperty(loaCat, (int)PropertyIDs.EditADT, "ADT  " + semester,
				_StationDataManager.CurrentStation.LatestADT, "ADT", "Average Daily Traffic - the total traffic volume during a given period (from 1 to 364 days) divided by the number of days in that period." );
			prop.Property.Value.ReadOnly = true;

			if ( _StationDataManager.CurrentStation.LatestAWDT == null )
			{
				_StationDataManager.CurrentStation.LatestAWDT = OMDAL.StationAWDTDAL.GetLatestAWDT(
					_StationDataManager.CurrentStation.ID );
			}
			year = "";
			if ( _StationDataManager.CurrentStation.LatestAWDT.AWDTYear != 0 )
			{
				year = "- " + _StationDataManager.CurrentStation.LatestAWDT.AWDTYear.ToString();
			}
			prop = _SmartPropertyGrid.AppendProperty(loaCat, (int)PropertyIDs.EditAWDT, "AWDT  " + year,
				_StationDataManager.CurrentStation.LatestAWDT, "AWDT", "Average Weekday Daily Traffic - the total traffic for an average weekday.  An average weekday is based on several typical weekdays (no anomaly such as heavy traffic due to a special public event or light traffic due to inclement weather) selected at random throughout the year." );
			prop.Property.Value.ReadOnly = true;


			//
			_SmartPropertyGrid.AppendHyperLinkProperty(loaCat, (int)PropertyIDs.DeleteStation,"Delete Station...",
				"Permanently remove this station.");
			//



			//--------------------------------------------------------
			// Category 2: Volume History ...
			//--------------------------------------------------------
			loaCat = _SmartPropertyGrid.AppendRootCategory(sortOrder++, "Volume History");
			// Volume History opens with the two add links, then one subcategory per summary count.
			loaCat.Property.Comment = "This section contains the history of the traffic volume counts for this Traffic Count Station.";
			//
			_SmartPropertyGrid.AppendHyperLinkProperty( loaCat, (int)PropertyIDs.AddSummary, "Add Count Summary...",
				@"You enter a total for Number of Vehicles along with count information like duration, interval, start date, etc." ).Property.Tag = "Add Summary";
			// The add links are told apart by id; their marker Tags are not read by any handler
			// here.
			_SmartPropertyGrid.AppendHyperLinkProperty( loaCat, (int)PropertyIDs.AddSummaryWDetail, "Add Count Summary with Detail...",
				@"Same as Add Count Summary with the addition of count detail entry which will sum counts to calculate Number of Vehicles." ).Property.Tag = "Add Details";
			//
			// If we have counts ... add them!
			//-
			if ( _StationDataManager.CurrentStation.SummaryCounts.Count > 0 )
			{
				// Summary subcategory...
				//-
				foreach ( StationSummaryCount stationCount in _StationDataManager.CurrentStation.SummaryCounts )
				{
					// The caption is the start date as month/day/year, then duration and interval,
					// with four spaces between parts; a null duration or interval gives an empty
					// part.
					PropertyEnumerator catSummary = _SmartPropertyGrid.AppendSubCategory( loaCat, sortOrder++,
						stationCount.StartTime.Month.ToString() + "/" + stationCount.StartTime.Day.ToString() + "/" + stationCount.StartTime.Year.ToString() + "    " + ( stationCount.Duration )?.ToString() + "    " + ( stationCount.Interval )?.ToString() );
					// Handlers reach this Tag through Parent or Parent.Parent, depending on how
					// deep the clicked row sits.
					catSummary.Property.Tag = stationCount;

					prop = _SmartPropertyGrid.AppendHyperLinkProperty( catSummary, (int)PropertyIDs.DeleteSummary, "Delete...", "Permanently remove this set of counts." );
					// The ID, not the object, is stored here, so DeleteSummary can pass it
					// straight to Delete.
					prop.Property.Tag = stationCount.ID;

					//
					prop = _SmartPropertyGrid.AppendHyperLinkProperty( catSummary, (int)PropertyIDs.AddADT, "Add ADT...", "ADT is tied to this set of counts and can be actual or estimated. \nAn ADT added from the ADT tab is always estimated and is tied to the station, not a specific set of counts." );
					prop.Property.Tag = "Add ADT";
					//

					prop = _SmartPropertyGrid.AppendProperty(catSummary, sortOrder++, "Number of Vehicles",
						stationCount, "TrafficCountString", "Sum of count detail you entered or if no detail, a total you enter." );
					// Number of Vehicles accepts 0 to 99999 and has a button; its "Summary" Tag
					// sends that button to the edit branch.
					prop.Property.Value.Validator = new DALRINOR.SmartPropertyGrid.PropertyValidatorMinMaxEx( 0, 99999 );
					prop.Property.Feel = _SmartPropertyGrid.GetRegisteredFeel( "button" );
					prop.Property.Tag = "Summary";

					// The link is a child of Number of Vehicles, so its handler goes two parents
					// up to reach the summary.
					_SmartPropertyGrid.AppendHyperLinkProperty( prop, (int)PropertyIDs.AddEditCountDetail, "Add/Edit Count Detail...",
						"This will calculate/recalculate Number of Vehicles." ).Property.Tag = "AddEditCntDtl";
					// Collapsed so the link and the detail rows stay hidden until the user expands
					// Number of Vehicles.
					_SmartPropertyGrid.ExpandProperty( prop, false );

					// Detail rows go under Number of Vehicles ...
					//-
					if ( stationCount.HasDetails )
					{
						// A header row that labels the detail columns as date/hour and count.
						_SmartPropertyGrid.AppendManagedProperty(prop, sortOrder++, "Date              Hour", typeof(string),
							"Count", "Counts taken by date and time for the specified duration and interval.");

						//
						string detail = "";
						for ( int iCountDetail = 0; iCountDetail < stationCount.CountDetails.Count; iCountDetail++ )
						{
							VisualHint.SmartPropertyGrid.PropertyEnumerator yep;

							detail = stationCount.CountDetails[iCountDetail].CountDate.Month.ToString() + "/" +
								stationCount.CountDetails[iCountDetail].CountDate.Day.ToString() + "/" +
								stationCount.CountDetails[iCountDetail].CountDate.Year.ToString() + "     " +
								stationCount.CountDetails[iCountDetail].CountHour;
							// Each detail row's id is its record ID, and its label is the count
							// date as month/day/year followed by the hour; the "Detail" Tag makes
							// its button read Delete.
							yep = _SmartPropertyGrid.AppendProperty( prop, stationCount.CountDetails[iCountDetail].ID, detail,
								stationCount.CountDetails[iCountDetail], "TrafficCount", "" );
							yep.Property.Feel = _SmartPropertyGrid.GetRegisteredFeel( "button" );
							yep.Property.Tag = "Detail";
						}
					}


					// Continue w/ Summary o' stuff ...
					//-
					prop = _SmartPropertyGrid.AppendProperty(catSummary, sortOrder++, "Count Type",
						stationCount, "CountType", "Type of count that was taken.");
					// Each remaining summary field gets a button that opens the summary edit
					// dialog through the button handler's edit branch.
					prop.Property.Feel = _SmartPropertyGrid.GetRegisteredFeel("button");

					prop = _SmartPropertyGrid.AppendProperty(catSummary, sortOrder++, "Recorder Type",
						stationCount, "CounterType", "Type of counter that was used.");
					prop.Property.Feel = _SmartPropertyGrid.GetRegisteredFeel("button");

					prop = _SmartPropertyGrid.AppendProperty(catSummary, sortOrder++, "Date Started",
						stationCount, "StartTime", "Date and time counts are started.");
					prop.Property.Feel = _SmartPropertyGrid.GetRegisteredFeel("button");

					prop = _SmartPropertyGrid.AppendProperty(catSummary, sortOrder++, "Date Ended",
						stationCount, "EndTime", "Date and time counts end.");
					prop.Property.Feel = _SmartPropertyGrid.GetRegisteredFeel("button");

					prop = _SmartPropertyGrid.AppendProperty(catSummary, sortOrder++, "Duration",
						stationCount, "Duration", "How long the counts are collected.");
					prop.Property.Feel = _SmartPropertyGrid.GetRegisteredFeel("button");

					prop = _SmartPropertyGrid.AppendProperty(catSummary, sortOrder++, "Interval",
						stationCount, "Interval", "Frequency of the counts.");
					prop.Property.Feel = _SmartPropertyGrid.GetRegisteredFeel("button");

					prop = _SmartPropertyGrid.AppendProperty(catSummary, sortOrder++, "Peak AM Hour",
						stationCount, "PeakAMHourString", "The peak hour of the count in the AM.");
					prop.Property.Feel = _SmartPropertyGrid.GetRegisteredFeel("button");
					// Peak hours are entered through a 00:00 mask.
					prop.Property.Look = new PropertyMaskedEditLook("00:00");

					prop = _SmartPropertyGrid.AppendProperty(catSummary, sortOrder++, "Peak AM Count",
						stationCount, "PeakAMCount", "The peak hour count in the AM.");
					prop.Property.Feel = _SmartPropertyGrid.GetRegisteredFeel("button");

					prop = _SmartPropertyGrid.AppendProperty(catSummary, sortOrder++, "Peak PM Hour",
						stationCount, "PeakPMHourString", "The peak hour of the count in the PM.");
					prop.Property.Feel = _SmartPropertyGrid.GetRegisteredFeel("button");
					prop.Property.Look = new PropertyMaskedEditLook("00:00");

					prop = _SmartPropertyGrid.AppendProperty(catSummary, sortOrder++, "Peak PM Count",
						stationCount, "PeakPMCount", "The peak hour count in the PM.");
					prop.Property.Feel = _SmartPropertyGrid.GetRegisteredFeel("button");

					prop = _SmartPropertyGrid.AppendProperty(catSummary, sortOrder++, "Lanes Counted",
						stationCount, "LaneCounted", "Directional description of which lanes were counted.");
					prop.Property.Feel = _SmartPropertyGrid.GetRegisteredFeel("button");

					prop = _SmartPropertyGrid.AppendProperty(catSummary, sortOrder++, "Number of Lanes",
						stationCount, "LanesString", "How many lanes had counts taken.");
					// Number of Lanes is limited to 0 to 8.
					prop.Property.Value.Validator = new DALRINOR.SmartPropertyGrid.PropertyValidatorMinMaxEx( (byte)0, (byte)8 );
					prop.Property.Feel = _SmartPropertyGrid.GetRegisteredFeel("button");

					prop = _SmartPropertyGrid.AppendProperty(catSummary, sortOrder++, "Lane of Travel",
						stationCount, "LaneOfTravel", "Whether all or a specific lane was counted.");
					prop.Property.Feel = _SmartPropertyGrid.GetRegisteredFeel("button");

					prop = _SmartPropertyGrid.AppendProperty(catSummary, sortOrder++, "Source",
						stationCount, "Source", "Who collected this count. (Region, County, City, Consultant, etc.)");
					// After this row, the summary subcategory is collapsed, so Volume History
					// first shows one line per count.
					prop.Property.Feel = _SmartPropertyGrid.GetRegisteredFeel("button");

					//-
						_SmartPropertyGrid.ExpandProperty( catSummary, false );
				}
			}
		}

	}
}
