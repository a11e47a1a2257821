/*
 * Exercises the data-access classes against real SQLite files and embedded reference data. Db
 * finds the QuicksizeDAL folder by walking up from the test binaries and builds a fresh database
 * in its own temp folder from the matching Sql script plus any extra rows. It returns the file
 * path that the DAO constructors take. Each test writes through one DAO and reads back through the
 * same or a sibling DAO, pinning the values the scripts seed. The spec option test sets
 * GensetDataDAO's static path and language before reading options through CONTROL and
 * GROUPED_BOOKMARK.
 */
using System;
using System.Data.SQLite;
using System.IO;
using System.Linq;
using QuickSizeBO;
using QuickSizeBO.Quickspec;
using QuicksizeDAL;
using Xunit;

namespace Quicksize.Tests
{
    public class DalTests
    {
        /// <summary>
        /// A database built in a temp folder by the DAL's own script QuicksizeDAL/Sql/&lt;name&gt;.sql
        /// </summary>
        internal static string Db(string name, string extraSql = null)
        {
            string root = AppContext.BaseDirectory;
            // Walks up one directory at a time until a folder holding QuicksizeDAL is found. If
            // none exists up to the root, GetDirectoryName returns null and Path.Combine throws,
            // which ends the test.
            while (!Directory.Exists(Path.Combine(root, "QuicksizeDAL")))
                root = Path.GetDirectoryName(root);
            // A GUID in N format gives each call its own folder, so tests never share a database
            // file. The folders are not deleted afterwards.
            string dir = Path.Combine(Path.GetTempPath(), "qs_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            string file = Path.Combine(dir, name + ".db");
            using (var cnx = new SQLiteConnection("Data Source=" + file))
            {
                cnx.Open();
                // extraSql is appended after the whole script, so its rows go into tables the
                // script has just created. A null extraSql concatenates as nothing. The whole
                // batch runs as one command, statement after statement.
                new SQLiteCommand(File.ReadAllText(Path.Combine(root, "QuicksizeDAL", "Sql", name + ".sql")) + extraSql, cnx).ExecuteNonQuery();
            }
            return file;
        }

        [Fact]
        public void ReferenceListsFromTheDatabase()
        {
            string db = Db("LocalData");
            // The lists come back in the order the LocalData script stores them, so these
            // assertions pin both content and order.
            Assert.Equal(new[] { "50", "60" }, new FrequencyDAO(db).GetFrenquencies().Select(f => f.name));
            Assert.Equal(new[] { "LOAD_PHASE_AB", "LOAD_PHASE_AN", "LOAD_PHASE_BN" }, new LoadConnectionDAO(db).GetLoadConnections(true).Select(c => c.name));
            // GetLoadUnitsByLoadType chooses units from the load object it is given. A motor with
            // no parent and a blank project is enough to select the motor list.
            var motor = new MotorLoad(null, new ProjectModel());
            Assert.Equal(new[] { "KWE", "KWM", "KVA", "AMPS", "HP" }, new LoadUnitDAO(db).GetLoadUnitsByLoadType(motor).Select(u => u.name));
            Assert.Equal("EN", new LanguageDAO(db).GetLanguage("en").iso_two_letters);
            var duties = new AltTempRiseDutyDAO(db);
            // The added duty uses id 10. After Delete the count is back to 9, the number the
            // script leaves.
            Assert.True(duties.Add(10, "TEST", 90));
            Assert.Equal(90m, duties.GetAltTempRiseDuties().Single(d => d.id == 10).temp);
            Assert.True(duties.Delete(10));
            Assert.Equal(9, duties.GetAltTempRiseDuties().Count);
        }

        [Fact]
        public void ReferenceListsFromTheResources()
        {
            // These DAOs take no database path. Every rectifier of every charger type returned for
            // 3 must have phase 3.
            var chargers = new BatteryChargerTypeDAO().GetBatteryChargerTypes(3);
            Assert.All(chargers.SelectMany(c => c.list_type_rectifiers), r => Assert.Equal(3, r.phase));
            Assert.Equal(new[] { "INDUSTRIAL", "TELECOM" }, chargers.Select(c => c.name));
            var ups = new UPSTypeDAO().GetUPSTypes(1, true).Single();
            // Tuples compare field by field, so one assertion checks the name, the RPF and that
            // ICHD holds nine values.
            Assert.Equal(("1_PHASE", 0.9, 9), (ups.name, ups.RPF, ups.ICHD.Length));
            var welder = new WelderSpecsDAO().GetWelderType(3, "DC");
            Assert.Equal((3, "DC"), (welder.phase, welder.ACDC));
            var methods = new MotorStartingMethodsDAO().GetMotorStartingMethods().Select(m => m.name).ToList();
            Assert.Contains("VFD", methods);
            Assert.Contains("SOFT_START_WITH_RAMP", methods);
            Assert.Equal(19, new MotorCodeLetterDAO().GetMotorCodeLetters().Count);
            Assert.NotEmpty(new MotorDataDAO().GetMotorDatas());
            Assert.NotEmpty(new MotorSinglePhaseTypeDAO().GetMotorSinglePhaseTypes());
            Assert.NotEmpty(new MotorVFDTypeDAO().GetMotorVFDTypes());
            Assert.Equal(4, LightingTypeDAO.GetLightingTypes().Count);
        }

        [Fact]
        public void ProfilesAreCreatedReadAndUpdated()
        {
            var dao = new ProfilesDAO(Db("LocalData"));
            // Ids 4, 2 and 1 must exist in the LocalData script's voltage, frequency and duty
            // rows. Only the ids are set here; the names come back filled in on read.
            var electrical = dao.CreateProfileElectrical(new ProfileElectricalModel
            {
                voltage = new VoltageModel { id = 4 }, phase = 3, qte_gens = 1,
                frequency = new FrequencyModel { id = 2 }, alt_temp_rise_duty = new AltTempRiseDutyModel { id = 1 }
            });
            // Changing qte_gens after creation checks that Update writes to the row whose id
            // Create returned.
            electrical.qte_gens = 2;
            Assert.True(dao.UpdateProfileElectrical(electrical));
            var read = dao.GetProfileElectrical(electrical.id);
            // Voltage 4 reads back as "480/277", frequency 2 as "60", and duty 1 with a
            // temperature of 150.
            Assert.Equal((2, "480/277", "60", 150m), (read.qte_gens, read.voltage.name, read.frequency.name, read.alt_temp_rise_duty.temp));

            var engine = dao.CreateProfileEngine(new ProfileEngineModel { fuel_type = new FuelTypeModel { id = 1 }, max_load = 0.8, min_load = 0.3 });
            // genset_application is never set, so it reads back as null rather than as an empty
            // model.
            Assert.Equal(("DIESEL", (GensetApplicationModel)null), (dao.GetProfileEngine(engine.id).fuel_type.name, dao.GetProfileEngine(engine.id).genset_application));

            // AjouterRequirementsAvril2021 runs on the fresh database before any requirement
            // profile is created or read.
            dao.AjouterRequirementsAvril2021();
            var requirements = dao.CreateProfileRequirement(new ProfileRequirementsModel { voltage_dip = 0.2, frequency_dip = 0.1, ce = true });
            requirements.rohs = true;
            Assert.True(dao.UpdateProfileRequirement(requirements));
            var req = dao.GetProfileRequirements(requirements.id);
            // eac is never set and reads back false. rohs reading true shows the update was
            // stored.
            Assert.Equal((true, true, false, 0.2), (req.ce, req.rohs, req.eac, req.voltage_dip));

            var site = dao.CreateProfileSite(new ProfileSiteModel
            {
                country = new CountryModel { id = 2 }, unit_category = new UnitCategoryModel { id = 2 }, altitude = 1500, max_ambiant_temp = 45,
                application = new ApplicationModel { id = 22 }
            });
            var s = dao.GetProfileSite(site.id);
            // Country 2, unit category 2 and application 22 resolve to Canada, INTERNATIONAL and
            // HOSPITAL in the LocalData script.
            Assert.Equal(("Canada", "INTERNATIONAL", "HOSPITAL", 1500), (s.country.name, s.unit_category.name, s.application.name, s.altitude));
        }

        [Fact]
        public void QuickspecOptionsImportedAndReadForAModel()
        {
            // Seeds two bookmarks, one with no accessory and one on accessory 3, plus one silencer
            // row for the model to be linked to.
            string db = Db("GensetData", "INSERT INTO bookmark_document(bookmark, id_accessory) VALUES ('BK_SPEC', NULL), ('BK_ACC', 3); INSERT INTO silencer(name) VALUES ('UL_SILENCER');");
            Assert.True(new GeneratorModelDAO(db).InsertGeneratorModel("QS45"));
            // GetGeneratorModelId returns a nullable id, and Value fails the test if the insert
            // just before did not land.
            int model = new GeneratorModelDAO(db).GetGeneratorModelId("QS45").Value;
            var import = new QuickspecImportDAO(db);
            // On the seeded database the warranty lookup gives null. The same lookup gives 1 once
            // InsertModelWarranties has run.
            Assert.Null(import.GetOrInsertValue(GeneratorDAO.WARRANTY_TABLE, WarrantyModel.STANDARD_ONE_YEAR, BaseDAO.NAME));
            Assert.True(import.InsertModelWarranties(model, 1, 1));
            Assert.Equal(1, import.GetOrInsertValue(GeneratorDAO.WARRANTY_TABLE, WarrantyModel.STANDARD_ONE_YEAR, BaseDAO.NAME));
            Assert.True(import.InsertModelSubbaseFuelTank(model, 200, false, true, false));
            Assert.True(import.Insert(model, 1, 1));
            // Silencer id 1 is linked with the flag true. GetModelSilencers then finds it under
            // true and nothing under false.
            Assert.True(import.InsertGeneratorModelAccessory(model, 1, true, GeneratorDAO.MODEL_SILENCER_TABLE));

            var quickspec = new QuickspecDAO(db);
            Assert.Equal(WarrantyModel.STANDARD_ONE_YEAR, quickspec.GetModelWarranties("QS45").Single().name);
            Assert.Equal(200, quickspec.GetModelFuelTanks("QS45", false).Single().numberOfGallons);
            // An unknown model name gives an empty list, not null.
            Assert.Empty(quickspec.GetModelWarranties("OTHER"));
            Assert.Equal(("UL_SILENCER", 0), (quickspec.GetModelSilencers("QS45", true).Single().name, quickspec.GetModelSilencers("QS45", false).Count));
            // Only the bookmark tied to an accessory is returned for the model; BK_SPEC, which has
            // no accessory, is not.
            Assert.Equal("BK_ACC", quickspec.GetAccessoriesBookmarkAndDocument("QS45").Single().Value.bookmark);
        }

        [Fact]
        public void DistributorFoundByZipThenByCountry()
        {
            var dao = new distributorDAO(Db("GensetData"));
            // Before any distributor is inserted, lookups by state or by country give null.
            Assert.Null(dao.GetNearestDistributor(new UserModel { country = new CountryModel { name = "Canada" }, state = "QC" }));
            Assert.Null(dao.GetNearestDistributor(new UserModel { country = new CountryModel { name = "Sri Lanka" } }));
            dao.InsertDistributor(new DistributorModel { zipcode = "10001", country = "USA", dist_1_name = "New York" });
            dao.InsertDistributor(new DistributorModel { zipcode = "90001", country = "USA", dist_1_name = "Los Angeles" });
            dao.InsertDistributor(new DistributorModel { state = "QC", country = "Canada", dist_1_name = "Montreal" });
            Func<string, string, string, string> nearest = (country, zip, state) =>
                dao.GetNearestDistributor(new UserModel { country = new CountryModel { name = country }, zip_code = zip, state = state }).dist_1_name;
            // The user's country is spelled United States while the distributors are stored under
            // USA. The zip 10001 matches New York exactly.
            Assert.Equal("New York", nearest("United States", "10001", null));
            // 90210 matches no stored zip, and the Los Angeles entry is expected rather than the
            // New York one.
            Assert.Equal("Los Angeles", nearest("United States", "90210", null));
            // Ontario has no distributor, so the only Canadian one, in QC, is returned.
            Assert.Equal("Montreal", nearest("Canada", null, "ON"));
            // Once distributors exist, a country with none of its own falls back to the New York
            // entry, unlike the null given before the inserts.
            Assert.Equal("New York", nearest("Sri Lanka", null, null));
            Assert.Equal("New York", nearest("France", null, null));
        }

        [Fact]
        public void RevisionWrittenAndRead()
        {
            string db = Db("GensetData");
            var dao = new RevisionDAO(db);
            // The GensetData script seeds revision 1.0, read as the two-element array {1, 0}.
            Assert.Equal(new[] { 1, 0 }, dao.GetRevision());
            // dropRev, InsertRevision and this GetRevision overload take a connection string in
            // URI form, not the database path the constructor got.
            string cnx = "URI=file:" + db + ";Version=3";
            dao.dropRev(cnx);
            dao.InsertRevision(cnx, 2, 5);
            Assert.Equal(new[] { 2, 5 }, dao.GetRevision(cnx));
        }

        [Fact]
        public void ReportRead()
        {
            // Rows are inserted by position, so each VALUES list must match the column order
            // GensetData.sql gives its table. Report 1 is tied to calculator 7, and the reads
            // below use project 4 and generator 5.
            var dao = new ReportDAO(Db("GensetData", @"
                INSERT INTO report VALUES (1, 7); INSERT INTO report_translation VALUES (1, 1, 'Sizing'), (1, 2, 'Dimensionnement');
                INSERT INTO report_field VALUES (1, 'PROJECT'); INSERT INTO report_fields VALUES (1, 1); INSERT INTO report_field_translation VALUES (1, 1, 'Project');
                INSERT INTO report_project_parameter VALUES (1, 3, 2, 1); INSERT INTO project VALUES (4, 'Hospital', 'ACME', 'J. Doe');
                INSERT INTO unit VALUES (1, 'KW'); INSERT INTO unit_translation VALUES (1, 1, 'kW'), (1, 2, 'kW FR');
                INSERT INTO calculator_translation VALUES (7, 1, 'Total'); INSERT INTO calculator_result VALUES (4, 7, 1, '250');
                INSERT INTO generator_property VALUES (1, 1), (2, 1); INSERT INTO calculator_generator_property VALUES (7, 1), (7, 2);
                INSERT INTO generator_property_translation VALUES (1, 1, 'Power'), (1, 2, 'Puissance'), (2, 1, 'Rating'), (2, 2, 'Calibre');
                INSERT INTO generator_property_value VALUES (10, 1, 5, '100'), (11, 2, 5, '80');
                INSERT INTO generator_property_value_translation VALUES (10, 1, '100 en'), (10, 2, '100 fr'), (11, 1, '80 en'), (11, 2, '80 fr');
                INSERT INTO calculator_user_input VALUES (1, 7, 1), (2, 7, 1);
                INSERT INTO calculator_user_input_translation VALUES (1, 1, 'Load'), (1, 2, 'Charge'), (2, 1, 'Margin'), (2, 2, 'Marge');
                INSERT INTO calculator_user_input_value VALUES (20, 1, 4, 5, '3'), (21, 2, 4, 5, '4');
                INSERT INTO calculator_user_input_value_translation VALUES (20, 1, '3 en'), (20, 2, '3 fr'), (21, 1, '4 en'), (21, 2, '4 fr');"));
            // The language code selects the translation: fr returns the language-2 rows and en the
            // language-1 rows, as the names and units below show.
            var report = dao.GetReports("fr").Single();
            Assert.Equal((1, "Dimensionnement", (int?)7), (report.id, report.name, report.id_calculator));
            Assert.Equal("Sizing", dao.GetReports("en").Single().name);
            // Project parameter row (1, 3, 2, 1) reads back as id 3, pos 2 and col 1.
            Assert.Equal((3, 2, 1), dao.GetReportProjectProperties(1).Select(p => (p.id, p.pos, p.col)).Single());
            Assert.Equal(new[] { "Project" }, dao.GetReportFields(1, "en").FieldTranslations);
            // GetProjectInfo returns a DataTable. Row 0 is project 4, and customer_name is its
            // third inserted value.
            Assert.Equal("ACME", dao.GetProjectInfo(4).Rows[0]["customer_name"]);
            var result = dao.GetCalculatorResult(4, 7, "en").Rows[0];
            // The value 250 comes from calculator_result, its unit from unit 1's English
            // translation, and the title from calculator 7's translation.
            Assert.Equal(("250", "kW", "Total"), (result["value"], result["unit"], result["calculator_result_title"]));
            // Rows come out in property order 1 then 2, each with its English value translation
            // for generator 5 and the unit kW.
            Assert.Equal(new[] { "Power|100 en|kW", "Rating|80 en|kW" }, dao.GetCalculatorGeneratorProperties(7, 5, "en").Rows.Cast<System.Data.DataRow>().Select(r => r["name"] + "|" + r["value"] + "|" + r["unit"]));
            // User inputs come in the same DataTable shape; in French the unit becomes kW FR.
            Assert.Equal(new[] { "Charge|3 fr|kW FR", "Marge|4 fr|kW FR" }, dao.GetUserInputs(4, 5, 7, "fr").Rows.Cast<System.Data.DataRow>().Select(r => r["name"] + "|" + r["value"] + "|" + r["unit"]));
        }

        [Fact]
        public void SpecOptionsWithVariablesAndTranslation()
        {
            // Option 10 has template 1 and no code, while option 11 has no template and the code
            // B11. Both options are in group 1, and only OPT_STEEL has a translation.
            string db = Db("GensetData", @"
                INSERT INTO CONTROL VALUES (1, 'ENCLOSURE'); INSERT INTO TEMPLATE_DOC VALUES (1, 'spec.docx');
                INSERT INTO OPTION VALUES (10, 1, 1, 'OPT_STEEL', 'BK_STEEL', NULL), (11, 1, NULL, 'OPT_ALU', 'BK_ALU', 'B11');
                INSERT INTO VARIABLE VALUES (1, 10, 'GAUGE', '14'); INSERT INTO GROUPED_BOOKMARK VALUES (1, 'BK_GROUP', 1);
                INSERT INTO OPTION_GROUP VALUES (1, 10), (1, 11); INSERT INTO sys_translations VALUES (1, 'OPTION', 'OPT_STEEL', 'Steel');");
            // The reads below are given no path, only these statics, so the path is set and the
            // file renamed to GENSET_DATABASE_NAME before CONTROL is touched.
            GensetDataDAO.staticdbPath = Path.GetDirectoryName(db);
            File.Move(db, Path.Combine(GensetDataDAO.staticdbPath, GensetDataDAO.GENSET_DATABASE_NAME));
            GensetDataDAO.currentLanguage = "en";
            var options = CONTROL.ControlList.Single().OPTIONS;
            // LIBELLE gives the English translation where one exists and the option's code where
            // none does.
            Assert.Equal(("Steel", "OPT_ALU"), (options[0].LIBELLE, options[1].LIBELLE));
            Assert.Equal("14", options[0].VARIABLES["GAUGE"]);
            // An option with no template gives an empty templateName, not null.
            Assert.Equal(("spec.docx", "", "B11"), (options[0].templateName, options[1].templateName, options[1].BRIVETIA_CODE));
            // With only option 10, group 1 is incomplete and no grouped bookmark comes back; with
            // both options it does.
            Assert.Empty(GROUPED_BOOKMARK.getGroupedBookmarks(options.Take(1).ToList()));
            Assert.Equal("BK_GROUP", GROUPED_BOOKMARK.getGroupedBookmarks(options).Single().BOOKMARK_NAME);
            using (var writer = new SQLiteConnection("Data Source=" + Path.Combine(GensetDataDAO.staticdbPath, GensetDataDAO.GENSET_DATABASE_NAME)))
            {
                writer.Open();
                // A write with a one-second timeout must succeed, which shows the reads above
                // leave no lock on the database file.
                Assert.Equal(1, new SQLiteCommand("INSERT INTO TEMPLATE_DOC VALUES (2, 'other.docx')", writer) { CommandTimeout = 1 }.ExecuteNonQuery());
            }
        }
    }
}
