// The GIS kit (014) side of the LDC host's manager (see LDCManager.cs): the GPS layers.
using VELVATEC.Tatuk;

namespace VELVATEC.Roadsoft.LDC.Core
{
    public partial class LDCManager
    {
        /// <summary>The layer the GPS helper draws its scratch points on.</summary>
        public MapLayer GPSScratchMapLayer { get; set; }

        /// <summary>The road layer that GPS positions snap to.</summary>
        public LDCSqlMapLayer GPSSnapMapLayer { get; set; }
    }

    public abstract partial class PluginDockContent
    {
        /// <summary>The GIS kit layer of the module's map layer.</summary>
        protected LorlaRel.NDK.DRAROVEL_LayerVector PluginLayer => PluginMapLayer.DRAROVELLayer;
    }
}
