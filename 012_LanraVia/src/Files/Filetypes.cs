using System;
using System.Collections.Generic;
using System.IO;

namespace LanraVia.Files
{
    public enum Subtype
    {
        Symbol
    }

    public static class Filetypes
    {
        /// <summary>The file extensions an open dialog offers for a kind of file.</summary>
        public static IEnumerable<string> DialogExtensions(Subtype subtype)
        {
            switch (subtype)
            {
                case Subtype.Symbol:
                    return new[] { ".png", ".jpg", ".bmp", ".gif" };
            }
            return new string[0];
        }
    }

    /// <summary>The data folder; paths inside it are stored relative to it.</summary>
    public static class Rootfolder
    {
        public const string Prefix = "qvm://";

        public static string Folder { get; set; }

        /// <summary>A path inside the data folder as "qvm://relative/path"; other paths stay as they are.</summary>
        public static string ToQvmPath(string file)
        {
            if (string.IsNullOrEmpty(Folder))
                return file;
            string root = Path.GetFullPath(Folder).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string full = Path.GetFullPath(file);
            if (!full.StartsWith(root, StringComparison.OrdinalIgnoreCase))
                return file;
            return Prefix + full.Substring(root.Length).Replace(Path.DirectorySeparatorChar, '/');
        }
    }
}
