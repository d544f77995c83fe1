using System;
using VELVATEC.Roadsoft.LDC.Core;
using VELVATEC.Roadsoft.TrafficCount.OM;

namespace VELVATEC.Roadsoft.LDC.TrafficCount
{
    /// <summary>
    /// The station and count that the module's panes show, shared by all of them; the panes
    /// listen to CurrentStationChanged.
    /// </summary>
    public partial class StationDataManager
    {
        private Station _CurrentStation;

        public StationDataManager(LDCManager ldcManager)
        {
            LDCManager = ldcManager;
        }

        public LDCManager LDCManager { get; }

        public event EventHandler CurrentStationChanged;

        public Station CurrentStation
        {
            get { return _CurrentStation; }
            set
            {
                _CurrentStation = value;
                CurrentCount = null;
                OnCurrentStationChanged();
            }
        }

        /// <summary>
        /// The count that the count dialogs and Add ADT work on.
        /// </summary>
        public StationSummaryCount CurrentCount { get; set; }

        /// <summary>
        /// Tells the panes that the current station's data changed, so they show it again.
        /// </summary>
        public void UpdateStation()
        {
            OnCurrentStationChanged();
        }

        private void OnCurrentStationChanged()
        {
            CurrentStationChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}
