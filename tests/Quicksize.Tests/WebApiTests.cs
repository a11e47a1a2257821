/*
 * Runs end-to-end tests of the web API wrapper classes against a local server process. A shared
 * fixture makes a temporary folder with a small SQLite database at revision 2.5 and starts the
 * server on it. It then waits for the server's listening address and saves that address as the
 * UrlApi app setting before any test runs. The tests cover projects, user accounts, database
 * update and download, ping and specification sending. Disposing the fixture kills the server and
 * deletes the folder.
 */
using System;
using System.Configuration;
using System.Data.SQLite;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using QuickSizeBO;
using QuickSizeBO.QuickspecData;
using QuickSizeBO.Tools;
using QuicksizeWebApiWrapper;
using Xunit;

namespace Quicksize.Tests
{
    // Starts the web API stand-in (stubs/QuicksizeWebApi) on 127.0.0.1 over a GensetData file of revision 2.5.
    public sealed class WebApiServer : IDisposable
    {
        /// <summary>
        /// Each fixture gets its own folder, so the database and the downloaded files can all be
        /// removed with one delete.
        /// </summary>
        public readonly string Dir = Directory.CreateTempSubdirectory("qs-web").FullName;
        public string DbPath => Path.Combine(Dir, "GensetData.db");
        private readonly Process _server;

        public WebApiServer()
        {
            using (var cnx = new SQLiteConnection("Data Source=" + DbPath))
            {
                cnx.Open();
                // The Db test depends on this 2.5 revision.
                new SQLiteCommand("CREATE TABLE REVISION (MAJOR INTEGER, MINOR INTEGER); INSERT INTO REVISION VALUES (2, 5);", cnx).ExecuteNonQuery();
            }
            // on a port the system gives: the address is read from the server's own output
            var listening = new TaskCompletionSource<string>();
            // Port 0 lets the system choose a free port, and standard output is redirected so the
            // listening line can be caught.
            _server = Process.Start(new ProcessStartInfo("dotnet", $"\"{Path.Combine(AppContext.BaseDirectory, "QuicksizeWebApi.dll")}\" --urls http://127.0.0.1:0 --db \"{DbPath}\"")
            { RedirectStandardOutput = true, WorkingDirectory = Dir });
            _server.OutputDataReceived += (s, e) => { if (e.Data?.Contains("Now listening on: ") == true) listening.TrySetResult(e.Data.Substring(e.Data.IndexOf("http")) + "/"); };
            _server.BeginOutputReadLine();
            // After 30 seconds the constructor throws, so every test in the class fails.
            if (!listening.Task.Wait(30000))
                throw new Exception("stand-in server did not start");
            string url = listening.Task.Result;
            // in the test host's config file: an in-memory setting can be lost when log4net reads the settings at the same time
            var config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
            // Removing the key first leaves only the new address in place of any earlier value.
            config.AppSettings.Settings.Remove("UrlApi");
            config.AppSettings.Settings.Add("UrlApi", url);
            config.Save();
            // Refreshing makes the next AppSettings read use the saved file instead of the cached
            // section.
            ConfigurationManager.RefreshSection("appSettings");
        }

        public void Dispose()
        {
            // Waiting for exit lets the server release the database before the folder is deleted.
            _server.Kill();
            _server.WaitForExit();
            Directory.Delete(Dir, true);
        }
    }

    /// <summary>
    /// The class fixture builds one server before the first test in this class and disposes it
    /// after the last.
    /// </summary>
    public class WebApiTests : IClassFixture<WebApiServer>
    {
        private readonly WebApiServer _server;
        public WebApiTests(WebApiServer server) { _server = server; }

        [Fact]
        public void Project_UploadListGetDelete()
        {
            var wrapper = new ProjectWrapper();
            byte[] file = { 1, 2, 3 };
            Assert.True(wrapper.UploadProject(41, "Hospital", file));
            // Exactly one project is expected for user 41, so no other test may upload for that
            // user.
            ProjectInfoModel info = Assert.Single(wrapper.GetWebProjects(41));
            Assert.Equal("Hospital", info.name);
            Assert.Equal(file, wrapper.GetProject(info.id));
            Assert.True(wrapper.DeleteWebProject(info.id));
            Assert.Empty(wrapper.GetWebProjects(41));
            // Once deleted, the project must no longer be fetchable: the call has to throw, not
            // return empty data.
            Assert.Throws<System.Net.Http.HttpRequestException>(() => wrapper.GetProject(info.id));
        }

        [Fact]
        public void User_CreateThenAuthenticate()
        {
            var wrapper = new UserWrapper();
            var created = wrapper.CreateUserAccount(new UserModel { login = "jdoe", password = "pw", email = "jdoe@example.com" });
            Assert.True(created.UserAccountCreated);
            // Logging in returns the web id given at creation; a wrong password gives 0.
            Assert.Equal(created.IdWeb, wrapper.WebAuthentication("jdoe", "pw", "jdoe@example.com"));
            Assert.Equal(0, wrapper.WebAuthentication("jdoe", "bad", "jdoe@example.com"));
        }

        [Fact]
        public void Db_CheckForUpdatesThenDownloadAndDecompress()
        {
            var wrapper = new DbWrapper();
            // Against revision 2.5, version 1.2 must be offered an update and 5.2 must not.
            Assert.True(wrapper.CheckForUpdates(1, 2).UpdateAvailable);
            Assert.False(wrapper.CheckForUpdates(5, 2).UpdateAvailable);
            string gz = Path.Combine(_server.Dir, "Downloaded.db.gz");
            File.WriteAllBytes(gz, wrapper.GetLastCompressedDb());
            // Decompressing is expected to write Downloaded.db next to the .gz file, and it must
            // match the served database byte for byte.
            Assert.True(GZipHelper.Decompress(gz));
            Assert.Equal(File.ReadAllBytes(_server.DbPath), File.ReadAllBytes(Path.Combine(_server.Dir, "Downloaded.db")));
        }

        [Fact]
        public void Utility_Ping() => Assert.True(new UtilityWrapper().Ping());

        [Fact]
        public void SpecGenerator_SendSpecification()
        {
            var data = new QSD_DonneesDeGeneration { langue = "fr" };
            data.variables["DDD_TOTAL"] = "1000";
            // Only the success flag is checked, not what the server does with the data.
            Assert.True(new SpecGeneratorWrapper().SendSpecification("jdoe@example.com", 1, data, TypeSpecs.ATS));
        }
    }
}
