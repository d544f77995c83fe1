/*
 * Exposes a directory tree as a symbol set for waypoints, route waypoints and drawing entities.
 * The first read of Symbols scans the folder and all its subfolders for each symbol file
 * extension, sorts the full paths, and caches one Symbol per file, named by its file name without
 * extension.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using LanraVia.Files;

namespace LanraVia.Db.Style
{
    public class FolderSymbolSet : SymbolSet
    {
        string _name, _folder;
        List<Symbol> _symbols;


        public override EnumsConsts.eDatatypes SuitableForDatatypes { get;} = EnumsConsts.eDatatypes.Waypoint | EnumsConsts.eDatatypes.RouteWP | EnumsConsts.eDatatypes.DrawingEntity;

        public FolderSymbolSet(string folder)
        {
            _folder = folder;
            // Name is the absolute form of the folder, while the scan uses the path exactly as it
            // was given.
            _name = Path.GetFullPath(folder);
        }

        public override string Name => _name;
        public override string ResourceId { get; }

        public override List<Symbol> Symbols
        {
            get
            {
                // The scan runs only once, because nothing in this class resets the cached list,
                // so files added to or removed from disk later are not seen.
                if (_symbols == null)
                {
                    var tmp = new List<string>();
                    foreach (var ext in Filetypes.DialogExtensions(Subtype.Symbol))
                    {
                        var files = Directory.GetFiles(_folder, "*" + ext, SearchOption.AllDirectories);
                        tmp.AddRange(files);
                    }
                    tmp.Sort();
                    _symbols = tmp.Select(f => new Symbol(0, Path.GetFileNameWithoutExtension(f), Rootfolder.ToQvmPath(f), "", "")).ToList();
                }
                return _symbols;
            }
        }
    }
}
