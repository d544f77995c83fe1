using System.Collections.Generic;

namespace DALRINOR.Common.PCL.DataStructures
{
    /// <summary>
    /// Paths to show in a path tree: a plain list, or lists under keys.
    /// </summary>
    public interface IPathProvider
    {
        IEnumerable<string> Paths { get; }

        IDictionary<string, IEnumerable<string>> KeyedPaths { get; }
    }
}
