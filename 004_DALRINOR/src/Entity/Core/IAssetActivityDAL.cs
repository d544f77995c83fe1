using System.Collections.ObjectModel;

namespace DALRINOR.Entity.Core
{
    /// <summary>
    /// Loads the activities (counts, maintenance, work orders) recorded on one asset.
    /// </summary>
    public interface IAssetActivityDAL<T>
    {
        ObservableCollection<T> LoadActivities(int assetID);
    }
}
