namespace DALRINOR.Entity.View.WinForms
{
    /// <summary>A model shown in a list under its display text.</summary>
    public interface IDisplayModel
    {
        string DisplayValue { get; }
    }
}
