using System.Collections.ObjectModel;
using System.Windows.Input;

namespace DALRINOR.Entity.View.WinForms
{
    /// <summary>A list of models that the user adds to and orders, with the command that creates a new item.</summary>
    public interface IModelList<T> where T : IDisplayModel
    {
        ObservableCollection<T> Items { get; }

        ICommand CreateItem { get; }
    }
}
