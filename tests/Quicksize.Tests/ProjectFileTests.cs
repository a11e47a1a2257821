/*
 * Checks how project files are stored: gzip compression of a saved file, and JSON save and read of
 * a project tree. SavedProject builds a folder of three loads plus a welder and a VFD fan at the
 * root, using the LoadTests builders. It returns the JSON text from Serialize.Process. The tests
 * read that text back with Deserialize.Process, compare names and figures, and check defaults
 * applied on read. They also rewrite type names in the JSON to show that old names are still
 * accepted and a foreign type is refused.
 */
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using JSONManager;
using Newtonsoft.Json;
using QuickSizeBO;
using QuickSizeBO.Helper;
using QuickSizeBO.Tools;
using QuicksizeBO.Serialization;
using Xunit;

namespace Quicksize.Tests
{
    public class ProjectFileTests
    {
        private static string SavedProject()
        {
            var project = LoadTests.Project();
            // LoadFactor 0 and an unset input_filtering are saved as they are; the read test
            // checks what they become.
            var welder = new WelderLoad(null, project) { name = "Welder", running_kva = 20, LoadFactor = 0 };
            welder.welder_specs = new WelderSpecs { ACDC = WelderSpecs.AC, RPF = 0.6, SPF = 0.5 };
            var folder = new FileLoadItem();
            folder.children.Add(new FileLoadItem { LoadData = LoadTests.Ups(project) });
            folder.children.Add(new FileLoadItem { LoadData = LoadTests.Motor(project) });
            folder.children.Add(new FileLoadItem { LoadData = LoadTests.Lighting(project) });
            var root = new FileLoadItem();
            root.children.Add(folder);
            root.children.Add(new FileLoadItem { LoadData = welder });
            var drives = new ObservableCollection<MotorVFDTypeModel> { new MotorVFDTypeModel { ICHD = new[] { 0, 0.2, 0.14, 0, 0.09, 0.08, 0, 0.06, 0.05 } } };
            // The fan is on VFD with a list of drive types but no VFD type chosen.
            var fan = new MotorLoad(null, project) { name = "Fan", VfdTypes = drives, starting_method = new MotorStartingMethodModel { name = "VFD" } };
            root.children.Add(new FileLoadItem { LoadData = fan });
            return Serialize.Process(project, root);
        }

        [Fact]
        public void GZipRoundTrip()
        {
            string path = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".qsp");
            File.WriteAllText(path, "project content");

            Assert.True(GZipHelper.Compress(path));
            // Compress replaces the file so only path.gz remains, and Decompress writes path back
            // from it.
            Assert.False(File.Exists(path));
            Assert.True(GZipHelper.Decompress(path + ".gz"));
            Assert.Equal("project content", File.ReadAllText(path));
            File.Delete(path + ".gz");

            // the compressed file can't be written: the original stays
            Directory.CreateDirectory(path + ".gz");
            // Compress reports false instead of throwing when the .gz name is taken by a
            // directory.
            Assert.False(GZipHelper.Compress(path));
            Assert.Equal("project content", File.ReadAllText(path));
            File.Delete(path);
            Directory.Delete(path + ".gz");
        }

        [Fact]
        public void ProjectReadBackHasTheSameLoadsAndFigures()
        {
            var project = LoadTests.Project();
            // The same three loads are built afresh on a new project, as reference figures for the
            // loads read back.
            var loads = new ALoadInfos[] { LoadTests.Ups(project), LoadTests.Motor(project), LoadTests.Lighting(project) };

            var read = Deserialize.Process(SavedProject());

            var readLoads = ProjectHelper.GetAllLoads(read.root);
            // GetAllLoads goes depth-first, so the folder's three loads come before the welder and
            // the fan at the root.
            Assert.Equal(new[] { "UPS", "Pump", "Lighting", "Welder", "Fan" }, readLoads.Select(l => l.name).ToArray());
            Assert.Equal("277/480", read.project.profile_electrical.voltage.name);
            for (int i = 0; i < loads.Length; i++)
            {
                // Only indices 0 to 2 are compared, the loads that have a fresh reference.
                Assert.Equal(loads[i].calculation_result.RunningLoadCalculation.kW, readLoads[i].calculation_result.RunningLoadCalculation.kW);
                Assert.Equal(loads[i].calculation_result.StartingLoadCalculation.kVA, readLoads[i].calculation_result.StartingLoadCalculation.kVA);
            }
            Assert.Equal(0.3, readLoads[0].CurrentHarmonics[1].value);
            // a saved LoadFactor of 0 is read as 1, no input filtering as false
            Assert.Equal(1, readLoads[3].LoadFactor);
            Assert.False(((WelderLoad)readLoads[3]).input_filtering);
            // a motor on a VFD with no VFD type gets the first one, and its harmonics
            Assert.Equal(0.2, readLoads[4].CurrentHarmonics[1].value);
        }

        [Fact]
        public void LegacyTypeNamesAreRenamedAndForeignTypesRefused()
        {
            // The JSON names types by assembly-qualified name. These two are swapped for their
            // PowerSolutionsCenter forms, and the reader still maps them to the current types.
            string json = SavedProject()
                .Replace("\"QuicksizeBO.Serialization.SerialisationObject, QuickSizeBO\"", "\"QuickSize.serialisationObject, PowerSolutionsCenter\"")
                .Replace("\"QuicksizeBO.Serialization.FileLoadItem, QuickSizeBO\"", "\"QuickSize.FileLoadItem, PowerSolutionsCenter\"");
            Assert.Contains("PowerSolutionsCenter", json);
            Assert.Equal(5, ProjectHelper.GetAllLoads(Deserialize.Process(json).root).Count);

            // Putting System.IO.FileInfo where MotorLoad stood must throw
            // JsonSerializationException instead of creating that type.
            string foreign = json.Replace("\"QuickSizeBO.MotorLoad, QuickSizeBO\"", "\"System.IO.FileInfo, System.IO.FileSystem\"");
            Assert.Contains("is not allowed in a project file", Assert.Throws<JsonSerializationException>(() => Deserialize.Process(foreign)).Message);
        }
    }
}
