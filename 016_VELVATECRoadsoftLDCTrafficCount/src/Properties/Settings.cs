using System.Configuration;

namespace VELVATEC.Roadsoft.LDC.TrafficCount.Properties
{
    /// <summary>
    /// The module's saved dock layout (the dock panel's XML) and the layout a reset goes back to;
    /// an empty layout stands for the panes' default places.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        public static Settings Default { get; } = (Settings)Synchronized(new Settings());

        [UserScopedSetting]
        [DefaultSettingValue("")]
        public string DockPanelStateXML
        {
            get { return (string)this["DockPanelStateXML"]; }
            set { this["DockPanelStateXML"] = value; }
        }

        [ApplicationScopedSetting]
        [DefaultSettingValue("")]
        public string DefaultDockPanelStateXML
        {
            get { return (string)this["DefaultDockPanelStateXML"]; }
        }
    }
}
