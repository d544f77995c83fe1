// Stands in for the LDC host program's point editor: the dialog where the user places an asset's
// point on the map among the road shapes near the GPS position. Plain: it offers the GPS position
// and the road point the GPS helper referenced it to; OK takes them.
using System.Collections.Generic;
using System.Windows.Forms;
using LorlaRel.NDK;
using VELVATEC.Roadsoft.Shared;
using VELVATEC.Tatuk;

namespace VELVATEC.Roadsoft.LDC.Core
{
    public class MapPointEdit : Form
    {
        public MapPointEdit(LDCManager ldcManager, MapLayerBindingList<MapLayer> mapLayers, Dictionary<DRAROVEL_Shape, int> roadShapes, RoadsoftLayerType layerType)
        {
            Name = "MapPointEdit";
            Text = "Place " + layerType;
            NewShape = ldcManager.GPSHelper.GpsShape;
            LinearReferenceData = ldcManager.GPSHelper.CurrentReferencedPoint;
            var ok = new Button { Name = "_OKButton", Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
            var cancel = new Button { Name = "_CancelButton", Text = "Cancel", DialogResult = DialogResult.Cancel, Dock = DockStyle.Bottom };
            Controls.Add(new Label { Dock = DockStyle.Fill, Text = LinearReferenceData.PR.PRNo + " MP " + LinearReferenceData.Milepoint.ToString("0.000") });
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>The road point where the user placed the point.</summary>
        public ReferencedPoint LinearReferenceData { get; }

        /// <summary>The point placed.</summary>
        public DRAROVEL_Shape NewShape { get; }
    }
}
