using static LanraVia.Qmv.Pois;

namespace LanraVia.Portal
{
    /// <summary>A POI group offered for selection, with a sample tag for its symbol.</summary>
    public class Category
    {
        public Category(PoiGroup poigroup, string sampletag, bool preselected = false)
        {
            PoiGroup = poigroup;
            SampleTag = sampletag;
            Preselected = preselected;
        }

        public PoiGroup PoiGroup { get; }
        public string SampleTag { get; }
        public bool Preselected { get; }
    }
}
