// Stands in for the LDC host program's map layers (its VELVATEC.Tatuk wrapper of the GIS kit's
// layers): a named layer with its legend, and the SQL layer whose shapes the user selects by UID.
// The GIS kit layer they wrap is in MapLayer.GisKit.cs.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;

namespace VELVATEC.Tatuk
{
    public partial class MapLayer
    {
        public MapLayer(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public LegendManager LegendManager { get; } = new LegendManager();

        public object Clone()
        {
            return MemberwiseClone();
        }
    }

    public partial class LDCSqlMapLayer : MapLayer
    {
        private readonly List<int> _SelectedUIDs = new List<int>();

        /// <summary>The selected shapes' UIDs, in the order they were selected.</summary>
        public IEnumerable<int> SelectedUIDs => _SelectedUIDs.AsReadOnly();

        public event EventHandler SelectionChanged;

        public void SelectShape(int uid, bool raiseEvent = true)
        {
            _SelectedUIDs.Remove(uid);
            _SelectedUIDs.Add(uid);
            if (raiseEvent) SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        public void ClearSelections(bool raiseEvent)
        {
            _SelectedUIDs.Clear();
            if (raiseEvent) SelectionChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>The host redraws the layer on its map viewer; the stand-in draws no map.</summary>
        public void Update() { }
    }

    public class MapLayerBindingList<T> : BindingList<T> where T : MapLayer
    {
    }

    public class LegendManager
    {
        public void Load(string legendFile)
        {
            if (!File.Exists(legendFile)) throw new FileNotFoundException("Legend not found.", legendFile);
        }
    }
}
