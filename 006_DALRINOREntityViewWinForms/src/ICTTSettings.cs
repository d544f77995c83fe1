namespace DALRINOR.Entity.View.WinForms
{
    /// <summary>The application's settings store, where windows keep their sizes.</summary>
    public interface ICTTSettings
    {
        object this[string key] { get; set; }

        void Save();
    }
}
