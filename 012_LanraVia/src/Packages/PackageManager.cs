/*
 * Builds a .qmp package as a zip archive through the IAllDatatabases file access. For each known
 * extension, the file with the package name is copied into the archive if it exists. An XML index
 * is then added that holds the name, the bounding box and the files actually added. Progress goes
 * to the delegate passed to the constructor, which must not be null because it is called directly.
 */
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Threading.Tasks;
using System.Xml.Linq;
using LanraVia.Db;
using LanraVia.Geo;
using LanraVia.Qmv;

namespace LanraVia.Packages
{
    /// <summary>
    /// Builds .qmp packages: a zip of the map files of one name (vector map, tiles, routing) with
    /// an index (package.xml) that gives the name, the area and the files.
    /// </summary>
    public class PackageManager
    {
        public static readonly string[] PackageExtensions = { ".qmv", ".qmz", ".qmr" };
        public const string IndexEntry = "package.xml";

        readonly IAllDatatabases _alldata;
        readonly ReportProgressDelegate _reportprogress;

        public PackageManager(IAllDatatabases alldata, ReportProgressDelegate reportprogress)
        {
            _alldata = alldata;
            _reportprogress = reportprogress;
        }

        /// <summary>Packs path/name.qmv, .qmz and .qmr, those that exist, into path/name.qmp.</summary>
        public async Task CreateSimple(string path, string name, BoundingBox bb)
        {
            string qmp = Path.Combine(path, name + ".qmp");
            // The coordinates are written with the invariant culture, so 47.5 is always stored as
            // "47.5", whatever the machine's locale.
            var index = new XElement("Package", new XAttribute("Name", name),
                new XElement("Area", new XAttribute("North", Num(bb.North)), new XAttribute("South", Num(bb.South)),
                    new XAttribute("East", Num(bb.East)), new XAttribute("West", Num(bb.West))));
            using (var output = await _alldata.GetWriteFileStream(qmp))
            using (var zip = new ZipArchive(output, ZipArchiveMode.Create))
            {
                foreach (var ext in PackageExtensions)
                {
                    string file = Path.Combine(path, name + ext);
                    // Missing files are skipped without a message. A package can therefore hold
                    // any subset of the three files, or none of them.
                    if (!_alldata.GetFileExists(file))
                        continue;
                    _reportprogress("adding " + name + ext, eReportStatus.Text, 0);
                    using (var input = await _alldata.GetReadFileStream(file))
                    using (var entry = zip.CreateEntry(name + ext).Open())
                        await input.CopyToAsync(entry);
                    // Only files that were really copied are listed, so the index matches the
                    // archive's contents.
                    index.Add(new XElement("File", name + ext));
                }
                // The index is written after every file entry, as the last entry of the archive.
                using (var entry = zip.CreateEntry(IndexEntry).Open())
                    index.Save(entry);
            }
            // This runs after both using blocks have closed the archive, so the reported size is
            // that of the finished file.
            _reportprogress("Done  " + Units.FormatSizeMem(new FileInfo(qmp).Length), eReportStatus.Done, 0);
        }

        static string Num(double value) => value.ToString(CultureInfo.InvariantCulture);
    }
}
