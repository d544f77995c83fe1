using System;

namespace DALRINOR.Roadsoft.Shared.PCL
{
    /// <summary>
    /// A module's set of look-up lists, reached by the type of their values.
    /// </summary>
    public interface ILookupManager
    {
        string Name { get; }
        RoadsoftModuleType ModuleType { get; }
        object[] FindValuesByType(Type type);
    }
}
