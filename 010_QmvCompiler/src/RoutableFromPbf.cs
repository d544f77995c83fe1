/*
 * Compiles an OpenStreetMap PBF file into a serialized Itinero router database. It loads car,
 * bicycle and pedestrian Lua vehicle definitions from a relative "vehicles" folder. It then keeps
 * only the vehicles that the project's contraction flags ask for and reads the OSM data for them.
 * Next it adds one contracted graph per enabled profile and writes the result to the target file.
 * Progress goes through reportprogress, and a false return at most checkpoints aborts the compile
 * with a "Cancelled" exception.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Itinero;
using Itinero.IO.Osm;
using Itinero.Profiles;
using LanraVia;
using LanraVia.Geo;
using File = System.IO.File;

namespace QmvCompiler
{
    public class RoutableFromPbf
    {
        internal static void Create(string qmrfile, string sourcefile, Project current, ReportProgressDelegate reportprogress)
        {
            try
            {
                reportprogress(string.Format("----------------------------------------------"),
                    eReportStatus.Text, 0);
                reportprogress(string.Format("Compiling routable " + qmrfile),
                    eReportStatus.Text, 0);
                // The start time is recorded so the final "Done" message can report the total
                // duration.
                var starttime = DateTime.Now;

                // create the router db.
                var router_db = new RouterDb(5000);

                // lua file loaden.
                var file_car = new FileStream(Path.Combine("vehicles", "car.lua"), FileMode.Open, FileAccess.Read);
                // All three Lua files are loaded whether or not they are needed, and the paths are
                // relative to the process working directory. A missing file throws before any OSM
                // data is read.
                var car_veh = DynamicVehicle.LoadFromStream(file_car);

                // The bicycle definition is needed later for its named "balanced" profile.
                var file_bicycle = new FileStream(Path.Combine("vehicles", "bicycle.lua"), FileMode.Open, FileAccess.Read);
                var bicycle_veh = DynamicVehicle.LoadFromStream(file_bicycle);

                var file_pedestrian = new FileStream(Path.Combine("vehicles", "pedestrian.lua"), FileMode.Open, FileAccess.Read);
                var pedestrian_veh = DynamicVehicle.LoadFromStream(file_pedestrian);

                // what profiles to compile?
                var vehicles = new List<Vehicle>();
                // Car data is loaded if either car contraction is requested, because both the
                // fastest and the shortest contraction use the same car vehicle.
                if (current.ContractCarFastest || current.ContractCarShortest)
                    vehicles.Add(car_veh);
                if (current.ContractBicycleFastest)
                    vehicles.Add(bicycle_veh);
                if (current.ContractPedestrianFastest)
                    vehicles.Add(pedestrian_veh);

                // With no flag set there is nothing to build, so compilation stops before the PBF
                // is read. The overland flag alone does not count, since it adds no vehicle.
                if (vehicles.Count ==0)
                {
                    throw new Exception("please check at least one vehicle type");
                }
                // Progress starts at 10, and each enabled contraction, including the overland
                // message, adds 10. For example, with car fastest and bicycle enabled, the steps
                // are 10, 20, 30. With all five flags on, the highest step is 60 before the fixed
                // 90 for writing.
                var progress = 10;

                // open the file
                if (!reportprogress("loading "+sourcefile, eReportStatus.Progress, progress))
                    throw new Exception("Cancelled");

                // using an input file stream
                using (var stream = new FileInfo(sourcefile).OpenRead())
                {
                    // The stream is read as PBF including relations, and only the selected
                    // vehicles are passed to the loader.
                    var read_relations = true;
                    var is_pbf = true;
                    router_db.LoadOsmData(stream, is_pbf, read_relations, vehicles.ToArray());
                }

                // Overland contraction only produces a message; its callback result is ignored, so
                // a cancel at this point does not stop the build.
                if (current.ContractCarOverlandFastest)
                {
                    progress += 10;
                    reportprogress("ContractCarOverlandFastest curently not supported by v2", eReportStatus.Progress, progress);
                }

                if (current.ContractCarFastest)
                {
                    progress += 10;
                    if (!reportprogress("ContractCarFastest", eReportStatus.Progress, progress))
                        throw new Exception("Cancelled");
                    // Contractions run in a fixed order: car fastest, car shortest, bicycle,
                    // pedestrian. Each one is preceded by a cancellable progress step.
                    router_db.AddContracted(car_veh.Fastest(), true);
                }

                if (current.ContractCarShortest)
                {
                    progress += 10;
                    if (!reportprogress("ContractCarShortest", eReportStatus.Progress, progress))
                        throw new Exception("Cancelled");
                    router_db.AddContracted(car_veh.Shortest(), true);
                }

                if (current.ContractBicycleFastest)
                {
                    progress += 10;
                    if (!reportprogress("ContractBicycle", eReportStatus.Progress, progress))
                        throw new Exception("Cancelled");
                    // Bicycle uses the Lua profile named "balanced" rather than Fastest(), even
                    // though the project flag is ContractBicycleFastest.
                    var p = bicycle_veh.Profile("balanced");
                    router_db.AddContracted(p, false);
                }

                if (current.ContractPedestrianFastest)
                {
                    progress += 10;
                    if (!reportprogress("ContractPedestrianFastest", eReportStatus.Progress, progress))
                        throw new Exception("Cancelled");
                    router_db.AddContracted(pedestrian_veh.Fastest(), false);
                }

                // Writing always reports 90, whatever count of contractions came before.
                if (!reportprogress("writing file", eReportStatus.Progress, 90))
                    throw new Exception("Cancelled");

                // FileMode.Create overwrites an existing routing file. The using block closes the
                // stream before its length is read below.
                using (var stream = new FileInfo(qmrfile).Open(FileMode.Create, FileAccess.ReadWrite))
                {
                    router_db.Serialize(stream);
                }
                // The length is taken from a fresh FileInfo after the stream closes, so it
                // reflects the fully written file.
                var l_qmrfile = new FileInfo(qmrfile).Length;
                reportprogress("Done  " + Units.FormatSizeMem(l_qmrfile) + "  " + Units.ToStringDuration(DateTime.Now - starttime), eReportStatus.Done, 0);
            }
            catch (Exception)
            {
                // Rethrowing passes both "Cancelled" and real failures to the caller unchanged. A
                // partly written output file may remain if serialization fails.
                throw;
            }
        }
    }
}
