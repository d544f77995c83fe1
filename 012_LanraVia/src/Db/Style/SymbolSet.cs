using System.Collections.Generic;

namespace LanraVia.Db.Style
{
    /// <summary>A named set of symbols that marks of some data types can use.</summary>
    public abstract class SymbolSet
    {
        public abstract EnumsConsts.eDatatypes SuitableForDatatypes { get; }
        public abstract string Name { get; }
        public abstract string ResourceId { get; }
        public abstract List<Symbol> Symbols { get; }
    }

    public class Symbol
    {
        public Symbol(int id, string name, string file, string group, string description)
        {
            Id = id;
            Name = name;
            File = file;
            Group = group;
            Description = description;
        }

        public int Id { get; }
        public string Name { get; }
        /// <summary>The image file, as a path in the data folder (<see cref="Files.Rootfolder.ToQvmPath"/>).</summary>
        public string File { get; }
        public string Group { get; }
        public string Description { get; }
    }
}
