using System.Collections.Generic;
using System.ComponentModel;

namespace DALRINOR.Common.DB.PCL
{
    /// <summary>
    /// A model kept in a list that belongs to another record (an asset, a map): it makes its
    /// default item for an association ID, orders the list and checks itself.
    /// </summary>
    public interface IAssociatedModel<T> : IEditableObject, INotifyPropertyChanged
    {
        T DefaultModel(int associationID);

        IEnumerable<T> DefaultOrder(IEnumerable<T> enumerable);

        bool IsValid(out string reason);
    }
}
