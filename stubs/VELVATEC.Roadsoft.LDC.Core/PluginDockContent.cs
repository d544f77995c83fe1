// Stands in for the LDC host program's base of a module's dock window: the host hands each module
// its LDCManager and its map layer, and calls the module's reset and lock delegates from its menu.
using System;
using System.Windows.Forms;
using DALRINOR.Roadsoft.Shared.PCL;
using VELVATEC.Tatuk;
using WeifenLuo.WinFormsUI.Docking;

namespace VELVATEC.Roadsoft.LDC.Core
{
    public abstract partial class PluginDockContent : DockContent
    {
        /// <summary>
        /// The host makes a module's dock window while the module's layer is the active layer of
        /// its map, and hands that layer on.
        /// </summary>
        protected PluginDockContent(LDCManager ldcManager)
        {
            LDCManager = ldcManager;
            PluginMapLayer = ldcManager.ActiveLayer;
        }

        public LDCManager LDCManager { get; }

        public abstract RoadsoftModuleType ImplementsModule { get; }

        /// <summary>Called by the host's "reset layout" command.</summary>
        public Action ResetDelegate { get; set; }

        /// <summary>Called by the host's "lock layout" command.</summary>
        public Action LockDelegate { get; set; }

        /// <summary>The module's layer on the host map.</summary>
        protected virtual LDCSqlMapLayer PluginMapLayer { get; set; }

        /// <summary>
        /// The host themes the dock panels of its modules before they show their panes.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            ApplyTheme(this);
            base.OnLoad(e);
        }

        private static void ApplyTheme(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                if (control is DockPanel panel && panel.Theme.GetType().Assembly == typeof(DockPanel).Assembly)
                {
                    panel.Theme = new VS2005Theme();
                }
                ApplyTheme(control);
            }
        }
    }
}
