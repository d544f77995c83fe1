/*
 * Builds a .qmp package file in an output folder. It reports progress headers, deletes any
 * existing package with the same name, and then hands the work to the library package manager.
 * That manager is given a data provider that can only open file streams and check whether files
 * exist.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using LanraVia;
using LanraVia.Packages;
using LanraVia.Qmv;

namespace QmvCompiler
{
    public class PackageManager
    {
        public static async Task CreateQmp(string output_path, string name, BoundingBox bb, ReportProgressDelegate reportprogress)
        {
            try
            {
                // For example, output_path "out" and name "city" give "out/city.qmp".
                var output_qmp = Path.Combine(output_path, name + ".qmp");
                reportprogress(string.Format("----------------------------------------------"),
                    eReportStatus.Text, 0);
                reportprogress(string.Format("Creating package " + output_qmp),
                    eReportStatus.Text, 0);

                // delete old file
                if (File.Exists(output_qmp))
                    File.Delete(output_qmp);

                // PacketManagerAllData implements only stream opening and File.Exists; any other
                // provider member it is asked for throws NotSupportedException.
                var packagemanager = new LanraVia.Packages.PackageManager(new PacketManagerAllData(), reportprogress);
                await packagemanager.CreateSimple(output_path, name, bb);
            }
            catch (Exception)
            {				
                // A bare throw rethrows the original exception with its stack trace, so callers
                // see the failure from deletion or package creation unchanged.
                throw;
            }
        }
    }
}
