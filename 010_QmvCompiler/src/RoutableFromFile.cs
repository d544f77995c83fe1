/*
 * Picks the routing compiler from the source file's extension. ".pbf" files go to the PBF
 * compiler; any other input is reported with a cancel-request status.
 */
using System.IO;
using LanraVia;

namespace QmvCompiler
{
    public class RoutableFromFile
    {
        public static void CreateQmr(string qmrfile, string sourcefile, Project current, ReportProgressDelegate reportprogress)
        {
            // ToLower makes the match case-insensitive, so "map.PBF" is also compiled.
            if (Path.GetExtension(sourcefile).ToLower() == ".pbf")
            {
                RoutableFromPbf.Create(qmrfile, sourcefile, current, reportprogress);
                return;
            }

            reportprogress(string.Format("----------------------------------------------"),
                eReportStatus.Text, 0);
            // No exception is thrown here, and the callback's return value is ignored. The caller
            // only learns of the failure through the CancelPlease status.
            reportprogress(string.Format("Can't compile routable from "+ sourcefile),
                eReportStatus.CancelPlease, 0);
        }
    }
}
