// Stands in for the LDC host program's manager of a data-collection session (the host that loads
// the traffic-count module): its database, settings, GPS helper, map viewer and layers, and the
// short-cut key event. Plain: it holds what the host hands its modules.
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DALRINOR.Common.DB.PCL;
using VELVATEC.LDC;
using VELVATEC.Tatuk;

namespace VELVATEC.Roadsoft.LDC.Core
{
    public partial class LDCManager
    {
        public LDCManager(IDBConnectionProvider connectionInfo)
        {
            ConnectionInfo = connectionInfo;
        }

        public IDBConnectionProvider ConnectionInfo { get; }

        public LDCSettings Settings { get; } = new LDCSettings();

        public GPSHelper GPSHelper { get; } = new GPSHelper();

        public Control MainMapViewer { get; } = new Panel();

        /// <summary>The host's map layers by name.</summary>
        public Dictionary<string, MapLayer> MapLayers { get; } = new Dictionary<string, MapLayer>();

        /// <summary>The layer that map clicks select on.</summary>
        public LDCSqlMapLayer ActiveLayer { get; set; }

        public event EventHandler<ShortCutKeyEventArgs> ControlKeyPressed;

        /// <summary>The host raises this when the user presses a short-cut key with Control.</summary>
        public void OnControlKeyPressed(string currentModule)
        {
            ControlKeyPressed?.Invoke(this, new ShortCutKeyEventArgs(currentModule));
        }
    }

    public class LDCSettings
    {
        public string WorkCrew { get; set; } = string.Empty;

        /// <summary>The legend file saved for each map layer, by layer name.</summary>
        public Dictionary<string, string> MapLegends { get; } = new Dictionary<string, string>();

        /// <summary>Whether panes may be dragged to other dock places.</summary>
        public bool DockLockState { get; set; } = true;
    }

    public class ShortCutKeyEventArgs : EventArgs
    {
        public ShortCutKeyEventArgs(string currentModule)
        {
            CurrentModule = currentModule;
        }

        /// <summary>The Name of the module form that had focus.</summary>
        public string CurrentModule { get; }
    }
}
