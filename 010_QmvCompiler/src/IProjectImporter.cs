/*
 * Contract for importers that load one file with progress reporting and expose a text summary.
 */
using LanraVia;
using LanraVia.Geo;
using LanraVia.Qmv;

namespace QmvCompiler
{
    internal interface IProjectImporter
    {
        void Import(string file, ReportProgressDelegate reportprogress);
        string Summary { get; }
    }
}
