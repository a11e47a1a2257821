// The libraries as the Quicksize application uses them (see README): a project with a few loads, their figures,
// generator sizing against a GensetData.db made from the DAL's script and three sample generators, the project file saved and read back,
// uploaded and listed through the web API (the stand-in), and the database downloaded and decompressed.
using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using JSONManager;
using QuickSizeBO;
using QuickSizeBO.Helper;
using QuickSizeBO.Tools;
using QuickSizeCalculation;
using QuicksizeBO.Serialization;
using QuicksizeDAL;
using QuicksizeWebApiWrapper;

// The first argument names the output folder; without one the current directory is used.
string dir = Path.GetFullPath(args.Length > 0 ? args[0] : ".");
string db = Path.Combine(dir, "GensetData.db");
// The folder must exist first: File.Delete throws when the directory is missing, but not when only
// the file is.
Directory.CreateDirectory(dir);
// Deleting gives the scripts an empty database on every run.
File.Delete(db);
using (var cnx = new SQLiteConnection("Data Source=" + db))
{
    cnx.Open();
    // Scripts are read from the program's own folder, not from dir, and run in this order on one
    // connection.
    foreach (string sql in new[] { "GensetData.sql", "SampleGenerators.sql" })
        using (var command = new SQLiteCommand(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, sql)), cnx)) command.ExecuteNonQuery();
}

// A project (480/277 V, 60 Hz, 3 phases, diesel, one generator) and its loads in two steps
var project = new ProjectModel();
project.profile_electrical = new ProfileElectricalModel { voltage = new VoltageModel { id = 4, name = "277/480" }, frequency = new FrequencyModel { id = 2 },
    phase = 3, qte_gens = 1, alt_temp_rise_duty = new AltTempRiseDutyModel { temp = 130 } };
project.profile_engine = new ProfileEngineModel { fuel_type = new FuelTypeModel { id = 1 }, genset_application = new GensetApplicationModel { id = 1 }, min_load = 0.3, max_load = 1 };
project.profile_requirements = new ProfileRequirementsModel { voltage_dip = 0.35, frequency_dip = 0.15 };
project.profile_site = new ProfileSiteModel { altitude = 300, max_ambiant_temp = 35 };
var threePhases = new LoadConnectionModel { name = "3_PHASES" };

var pump = new MotorLoad(null, project) { name = "Pump", step = 1, load_connection = threePhases, load_unit = new LoadUnitModel { name = "HP" },
    efficiency = 0.9, RPF = 0.85, SPF = 0.35, letter_code = new MotorCodeLetterModel { name = "G", kva_hp_min = 5.6, kva_hp_max = 6.3 },
    starting_method = new MotorStartingMethodModel { name = "ACCROSS_THE_LINE", skva_factor = 1 } };
pump.power = 25;
var ups = new UPSLoad(null, project) { name = "UPS", step = 1, load_connection = threePhases, rating = 30 };
ups.ups_type = new UPSTypeModel { RPF = 0.9, SPF = 0.8, efficiency = 0.9, ICHD = new[] { 0.1, 0.3, 0.2, 0, 0.1, 0.05, 0, 0, 0 } };
ups.EndCreation();
var lights = new MiscLinearLoad(null, project) { name = "Lighting", step = 2, load_connection = threePhases, RPF = 0.95 };
lights.power = 20;

var folder = new FileLoadItem();
folder.children.Add(new FileLoadItem { LoadData = pump });
folder.children.Add(new FileLoadItem { LoadData = ups });
var root = new FileLoadItem();
root.children.Add(folder);
root.children.Add(new FileLoadItem { LoadData = lights });
foreach (var load in ProjectHelper.GetAllLoads(root))
    Console.WriteLine($"{load.name,-10} step {load.step}: running {load.calculation_result.RunningLoadCalculation.kW:0.0} kW, starting {load.calculation_result.StartingLoadCalculation.kVA:0.0} kVA");

// Generator sizing (country 1)
var result = new FinalCalculation(project, ProjectHelper.GetAllLoads(root), 1, db).Calculation();
foreach (var g in result.listeGenerators)
    Console.WriteLine($"{g.name}: derated {g.generator_derate.derated_kw:0.0} kW, {(g.generator_acceptance.accepted ? "accepted" : "rejected")} {g.generator_acceptance.reject_reason}");
// A run with no optimum prints "none" instead of throwing.
Console.WriteLine("Optimum: " + (result.OptimumGenerator?.name ?? "none"));

// Project file: saved, read back, uploaded and listed
string file = Path.Combine(dir, "Example.qsp");
File.WriteAllText(file, Serialize.Process(project, root));
var read = Deserialize.Process(File.ReadAllText(file));
// Counting the loads read back checks that the save and load round trip kept the tree.
Console.WriteLine($"{file}: {ProjectHelper.GetAllLoads(read.root).Count} loads read back");
var projects = new ProjectWrapper();
Console.WriteLine("Uploaded: " + projects.UploadProject(1, "Example", File.ReadAllBytes(file)));
// GetWebProjects gives null when the body cannot be read, and this loop then throws.
foreach (var p in projects.GetWebProjects(1))
    Console.WriteLine($"Web project {p.id} '{p.name}' uploaded {p.upload_date}");

// Database update: check, download, decompress
var dbWrapper = new DbWrapper();
// Minor 9 and major 0 stand for revision 0.9.
Console.WriteLine("Update available for revision 0.9: " + dbWrapper.CheckForUpdates(9, 0).UpdateAvailable);
string gz = Path.Combine(dir, "Downloaded", "GensetData.db.gz");
// WriteAllBytes does not create folders, so Downloaded is made first.
Directory.CreateDirectory(Path.GetDirectoryName(gz));
File.WriteAllBytes(gz, dbWrapper.GetLastCompressedDb());
GZipHelper.Decompress(gz);
// Removing the last extension turns Downloaded/GensetData.db.gz into Downloaded/GensetData.db,
// where the decompressed file is read from.
string downloaded = Path.ChangeExtension(gz, null);
int[] revision = new RevisionDAO(downloaded).GetRevision();
Console.WriteLine($"Downloaded {downloaded}: {new FileInfo(downloaded).Length} bytes, revision {revision[0]}.{revision[1]}");
