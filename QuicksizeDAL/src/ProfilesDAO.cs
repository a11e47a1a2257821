/*
 * Reads, inserts and updates four kinds of profile rows (electrical, engine, requirements and
 * site) in a SQLite database, and maps each row to and from a model object. Each Get method builds
 * a SELECT with table_column aliases and LEFT JOINs to lookup tables, fills a DataTable and turns
 * the first row into a model with nested lookup models. Create and Update write only the lookup
 * ids and scalar values, binding them to positional ? markers in column order, and return null or
 * false when opening or executing throws. The methods reuse connection, command, builder and table
 * fields inherited from BaseDAO, which each call overwrites. One method adds four flag columns
 * that the requirements queries name.
 */
namespace QuicksizeDAL {
    using System;
    using QuickSizeBO;
    using System.Data.SQLite;
    using System.Data;
    using System.Text;

    /// <summary>
    /// Data access for profile records; the connection string, the table and column name constants
    /// and the shared working fields used below all come from BaseDAO.
    /// </summary>
    public class ProfilesDAO : BaseDAO {
        public ProfilesDAO(string dbPath) : base(dbPath) {}
        
        #region getProfileElectrical
        /// <summary>
        /// Recuperer un profile eectrical par son id
        /// </summary>
        /// <param name="_id"></param>
        /// <returns></returns>
        public ProfileElectricalModel GetProfileElectrical(int _id) {
            // A fresh DataTable and builder are made per call, so rows and SQL text from an
            // earlier call on this instance are not carried over.
            _dataTable = new DataTable();
            _queryBuilder = new System.Text.StringBuilder();
            // Each column is aliased as table_column: if PROFILE_ELECTRICAL_TABLE is
            // profile_electrical and PHASE is phase, the alias is profile_electrical_phase, the
            // key read below. The row lookups use such literal strings, so they resolve only while
            // the constants keep matching values.
            _queryBuilder.AppendFormat("SELECT {0}.{1} AS '{0}_{1}',  ", PROFILE_ELECTRICAL_TABLE, ID);
            _queryBuilder.AppendFormat("{0}.{1} AS '{0}_{1}',  ", PROFILE_ELECTRICAL_TABLE, PHASE);
            _queryBuilder.AppendFormat("{0}.{1} AS '{0}_{1}',  ", PROFILE_ELECTRICAL_TABLE, QTE_GENS);
            _queryBuilder.AppendFormat("{0}.{1} AS '{0}_{1}',  ", FREQUENCY_TABLE,ID);
            _queryBuilder.AppendFormat("{0}.{1} AS '{0}_{1}',  ", FREQUENCY_TABLE,NAME);
            _queryBuilder.AppendFormat("{0}.{1} AS '{0}_{1}',  ", ALT_TEMP_RISE_DUTY_TABLE,ID);
            _queryBuilder.AppendFormat("{0}.{1} AS '{0}_{1}',  ", ALT_TEMP_RISE_DUTY_TABLE,NAME);
            _queryBuilder.AppendFormat("{0}.{1} AS '{0}_{1}',  ", ALT_TEMP_RISE_DUTY_TABLE, TEMP);
            // The voltage table is named by a literal here and in its join, so a rename must
            // change both places and the voltage_ keys read below.
            _queryBuilder.AppendFormat("{0}.{1} AS '{0}_{1}',  ", "voltage",ID);
            _queryBuilder.AppendFormat("{0}.{1} AS '{0}_{1}'  ", "voltage",NAME);
            _queryBuilder.AppendFormat("FROM {0} ", PROFILE_ELECTRICAL_TABLE);
            // LEFT JOINs keep the profile row even when a referenced lookup row is missing; that
            // lookup's columns then come back as DBNull.
            _queryBuilder.AppendFormat("LEFT JOIN {0} ON {0}.{1} = {2}.{3} ", FREQUENCY_TABLE,ID,PROFILE_ELECTRICAL_TABLE,ID_FREQUENCY);
            _queryBuilder.AppendFormat("LEFT JOIN {0} ON {0}.{1} = {2}.{3} ", ALT_TEMP_RISE_DUTY_TABLE,ID,PROFILE_ELECTRICAL_TABLE,ID_ALT_TEMP_RISE_DUTY);
            _queryBuilder.AppendFormat("LEFT JOIN {0} ON {0}.{1} = {2}.{3} ", "voltage",ID,PROFILE_ELECTRICAL_TABLE,ID_VOLTAGE);
            // The id is bound through a single unnamed ? marker, filled by position, so the name
            // given to AddWithValue below is not matched against the SQL text.
            _queryBuilder.AppendFormat("WHERE {0}.{1} = {2}", PROFILE_ELECTRICAL_TABLE, ID,'?');

            using (_connexion = new SQLiteConnection(_user_connectionString))
            using (_command = new SQLiteCommand(_queryBuilder.ToString(), _connexion)){
                _command.Parameters.AddWithValue(ID, _id);
                _dataAdapter = new SQLiteDataAdapter(_command);
                // Fill opens and closes the connection itself, since it is never opened here; the
                // using blocks then dispose the command and the connection.
                _dataAdapter.Fill(_dataTable);
            }

            // Only the first row is used: the method returns inside the loop, so at most one model
            // is built, and when no row has this id the loop is skipped and null is returned.
            foreach (DataRow _projectRow in _dataTable.Rows) {
                //Frequency
                FrequencyModel _freq = new FrequencyModel() {
                    id = Convert.ToInt32(_projectRow["frequency_id"]),
                    name = _projectRow["frequency_name"].ToString()
                };

                //AltTempRiseDuty
                AltTempRiseDutyModel _altTempRisDuty = new AltTempRiseDutyModel() {
                    id = Convert.ToInt32(_projectRow["alt_temp_rise_duty_id"]),
                    name = _projectRow["alt_temp_rise_duty_name"].ToString(),
                    temp = Convert.ToInt32(_projectRow["alt_temp_rise_duty_temp"])
                };

                //Voltage
                VoltageModel _voltage = new VoltageModel() {
                    id = Convert.ToInt32(_projectRow["voltage_id"]),
                    name = _projectRow["voltage_name"].ToString(),
                };

                // The id comes from the argument, not from the row. The lookup conversions above
                // have no DBNull check, and Convert.ToInt32 throws on DBNull, so each join is
                // expected to match.
                ProfileElectricalModel _profileElectricalModel = new ProfileElectricalModel() {
                    id = _id,
                    voltage = _voltage,
                    phase = Convert.ToInt32(_projectRow["profile_electrical_phase"]),
                    qte_gens = Convert.ToInt32(_projectRow["profile_electrical_qte_gens"]),
                    frequency = _freq,
                    alt_temp_rise_duty = _altTempRisDuty,
                };
                return _profileElectricalModel;
            }

            return null;
        }

        /// <summary>
        /// Inserts the profile's lookup ids and scalar values and returns the same object with id
        /// set to the new row id. A null argument is replaced by a new model before its nested
        /// voltage, frequency and alt_temp_rise_duty are read.
        /// </summary>
        public ProfileElectricalModel CreateProfileElectrical(ProfileElectricalModel profile) {
            if (profile == null) {
                profile = new ProfileElectricalModel();
            }

            _queryBuilder = new System.Text.StringBuilder();
            // The five ? markers are filled in the order the parameters are added below, so that
            // order must stay voltage, phase, frequency, duty, quantity, as in this column list.
            _queryBuilder.AppendFormat("INSERT INTO {0} ({1}, {2}, {3}, {4}, {5}) ",
                PROFILE_ELECTRICAL_TABLE, ID_VOLTAGE, PHASE, ID_FREQUENCY, ID_ALT_TEMP_RISE_DUTY, QTE_GENS);
            _queryBuilder.AppendFormat("VALUES ({0}, {1}, {2}, {3}, {4})  ",
                '?', '?', '?', '?', '?');

            using (_connexion = new SQLiteConnection(_user_connectionString))
            using (_command = new SQLiteCommand(_queryBuilder.ToString(), _connexion)) {
                // Only the ids of the nested models are stored; their names and other fields are
                // not written.
                _command.Parameters.AddWithValue(ID_VOLTAGE, profile.voltage.id);
                _command.Parameters.AddWithValue(PHASE, profile.phase);
                _command.Parameters.AddWithValue(ID_FREQUENCY, profile.frequency.id);
                _command.Parameters.AddWithValue(ID_ALT_TEMP_RISE_DUTY, profile.alt_temp_rise_duty.id);
                _command.Parameters.AddWithValue(QTE_GENS, profile.qte_gens);

                // Only opening, executing and reading the id are inside the try. The nested ids
                // are read above it, so a null nested model throws to the caller instead of
                // returning null.
                try {
                    _connexion.Open();
                    _command.ExecuteNonQuery();
                    // The new id is read on the same connection while it is still open, because
                    // SQLite tracks the last inserted rowid per connection.
                    profile.id = GetLastRowID(_connexion);
                    return profile;
                } catch (Exception) {
                    // Any exception is swallowed: the caller gets null, and the model's id is left
                    // unset.
                    return null;
                }
            }
        }

        /// <summary>
        /// Overwrites all five stored values of the row whose id equals profile.id. Returns false
        /// for a null profile or when opening or executing throws. Otherwise returns true, even
        /// when no row has that id, since the affected-row count is not checked.
        /// </summary>
        public bool UpdateProfileElectrical(ProfileElectricalModel profile) {
            if (profile != null) {
                _queryBuilder = new System.Text.StringBuilder();
                // Argument {1} is the ? marker reused for every column, which gives five SET
                // placeholders in the order voltage, phase, frequency, duty, quantity, followed by
                // the WHERE one.
                _queryBuilder.AppendFormat("UPDATE {0} SET {2} = {1}, {3} = {1}, {4} = {1}, {5} = {1}, {6} = {1} ",
                    PROFILE_ELECTRICAL_TABLE,
                    '?',
                    ID_VOLTAGE,
                    PHASE,
                    ID_FREQUENCY,
                    ID_ALT_TEMP_RISE_DUTY,
                    QTE_GENS
                );
                _queryBuilder.AppendFormat("WHERE {0} = {1} ", ID, '?');

                using (_connexion = new SQLiteConnection(_user_connectionString))
                using (_command = new SQLiteCommand(_queryBuilder.ToString(), _connexion)) {
                    _command.Parameters.AddWithValue(ID_VOLTAGE, profile.voltage.id);
                    _command.Parameters.AddWithValue(PHASE, profile.phase);
                    _command.Parameters.AddWithValue(ID_FREQUENCY, profile.frequency.id);
                    _command.Parameters.AddWithValue(ID_ALT_TEMP_RISE_DUTY, profile.alt_temp_rise_duty.id);
                    _command.Parameters.AddWithValue(QTE_GENS, profile.qte_gens);
                    // The id is added last because its ? marker comes last, after the SET values.
                    _command.Parameters.AddWithValue(ID, profile.id);

                    try {
                        _connexion.Open();
                        _command.ExecuteNonQuery();
                        return true;
                    } catch (Exception) {
                        return false;
                    }
                }
            }
            // Reached only for a null profile; exceptions return false from the catch.
            return false;
        }
        #endregion

        #region PROFILE ENGINE
        /// <summary>
        /// Reads one engine profile by id, joined to its fuel type and genset application, and
        /// returns it as a model, or null when no row matches.
        /// </summary>
        public ProfileEngineModel GetProfileEngine(int _id) {
            _dataTable = new DataTable();
            _queryBuilder = new StringBuilder();
            _queryBuilder.AppendFormat("SELECT {0}.{1} AS '{0}_{1}',  ", PROFILE_ENGINE_TABLE, ID);
            _queryBuilder.AppendFormat("{0}.{1} AS '{0}_{1}',  ", PROFILE_ENGINE_TABLE, MAX_LOAD);
            _queryBuilder.AppendFormat("{0}.{1} AS '{0}_{1}',  ", PROFILE_ENGINE_TABLE, MIN_LOAD);
            _queryBuilder.AppendFormat("{0}.{1} AS '{0}_{1}',  ", FUEL_TYPE_TABLE, ID);
            _queryBuilder.AppendFormat("{0}.{1} AS '{0}_{1}',  ", FUEL_TYPE_TABLE, NAME);
            _queryBuilder.AppendFormat("{0}.{1} AS '{0}_{1}',  ", GENSET_APPLICATION_TABLE, ID);
            _queryBuilder.AppendFormat("{0}.{1} AS '{0}_{1}'  ", GENSET_APPLICATION_TABLE, NAME);
            _queryBuilder.AppendFormat("FROM {0} ", PROFILE_ENGINE_TABLE);
            // The genset application is joined through ID_GENSET_APPLICATION_LEVEL, the same
            // column that Create and Update write the application id to.
            _queryBuilder.AppendFormat("LEFT JOIN {0} ON {0}.{1} = {2}.{3} ", FUEL_TYPE_TABLE, ID, PROFILE_ENGINE_TABLE, ID_FUEL_TYPE);
            _queryBuilder.AppendFormat("LEFT JOIN {0} ON {0}.{1} = {2}.{3} ", GENSET_APPLICATION_TABLE, ID, PROFILE_ENGINE_TABLE, ID_GENSET_APPLICATION_LEVEL);
            _queryBuilder.AppendFormat("WHERE {0}.{1} = {2}", PROFILE_ENGINE_TABLE, ID, '?');

            using (_connexion = new SQLiteConnection(_user_connectionString))
            using (_command = new SQLiteCommand(_queryBuilder.ToString(), _connexion)) {
                _command.Parameters.AddWithValue(ID, _id);
                _dataAdapter = new SQLiteDataAdapter(_command);
                _dataAdapter.Fill(_dataTable);
            }

            foreach (DataRow _projectRow in _dataTable.Rows) {
                // Unlike genset application below, fuel type has no DBNull check, so the fuel type
                // join is expected to match.
                FuelTypeModel _fuelType = new FuelTypeModel() {
                    id = Convert.ToInt32(_projectRow["fuel_type_id"]),
                    name = _projectRow["fuel_type_name"].ToString()
                };

                GensetApplicationModel _gensetApp = null;
                // A null foreign key or an unmatched genset application leaves genset_application
                // null instead of failing the conversion. DBNull.Value is a singleton, so the
                // reference comparison detects it.
                if (_projectRow["genset_application_id"] != System.DBNull.Value) {
                    _gensetApp = new GensetApplicationModel() {
                        id = Convert.ToInt32(_projectRow["genset_application_id"]),
                        name = _projectRow["genset_application_name"].ToString()
                    };
                }

                // Loads are converted to double; the id again comes from the argument.
                ProfileEngineModel _profileEngineModel = new ProfileEngineModel() {
                    id = _id,
                    max_load = Convert.ToDouble(_projectRow["profile_engine_max_load"]),
                    min_load = Convert.ToDouble(_projectRow["profile_engine_min_load"]),
                    fuel_type = _fuelType,
                    genset_application = _gensetApp
                };
                return _profileEngineModel;
            }

            return null;
        }

        /// <summary>
        /// Inserts the fuel type id, the optional genset application id and the two loads, and
        /// returns the model with its new id, or null on any exception while opening, inserting or
        /// reading the id.
        /// </summary>
        public ProfileEngineModel CreateProfileEngine(ProfileEngineModel profile) {
            if (profile == null) {
                profile = new ProfileEngineModel();
            }

            // A profile without a genset application gets a null foreign key: the empty int? boxes
            // to null and is passed as a null parameter value.
            int? _genappid = null;
            if (profile.genset_application != null) {
                _genappid = profile.genset_application.id;
            }

            _queryBuilder = new System.Text.StringBuilder();
            // Parameters below are added in this column order: fuel type, genset application, max
            // load, min load.
            _queryBuilder.AppendFormat("INSERT INTO {0} ({1}, {2}, {3}, {4}) ",
                PROFILE_ENGINE_TABLE, ID_FUEL_TYPE, ID_GENSET_APPLICATION_LEVEL, MAX_LOAD, MIN_LOAD);
            _queryBuilder.AppendFormat("VALUES ({0}, {1}, {2}, {3})  ",
                '?', '?', '?', '?');

            using (_connexion = new SQLiteConnection(_user_connectionString))
            using (_command = new SQLiteCommand(_queryBuilder.ToString(), _connexion)) {
                _command.Parameters.AddWithValue(ID_FUEL_TYPE, profile.fuel_type.id);
                _command.Parameters.AddWithValue(ID_GENSET_APPLICATION_LEVEL, _genappid);
                _command.Parameters.AddWithValue(MAX_LOAD, profile.max_load);
                _command.Parameters.AddWithValue(MIN_LOAD, profile.min_load);

                try {
                    _connexion.Open();
                    _command.ExecuteNonQuery();
                    // Read before the using block disposes the connection, for the same
                    // per-connection rowid reason as in the electrical insert.
                    profile.id = GetLastRowID(_connexion);
                    return profile;
                } catch (Exception) {
                    return null;
                }
            }
        }

        /// <summary>
        /// Overwrites the four stored values of profile.id. Returns false for a null profile or on
        /// exception, and true even when no row matched.
        /// </summary>
        public bool UpdateProfileEngine(ProfileEngineModel profile) {
            if (profile != null) {
                int? _genappid = null;
                if (profile.genset_application != null) {
                    _genappid = profile.genset_application.id;
                }

                _queryBuilder = new System.Text.StringBuilder();
                // {1} is the shared ? marker, giving four SET placeholders; the WHERE clause adds
                // the fifth, so ID is bound last.
                _queryBuilder.AppendFormat("UPDATE {0} SET {2} = {1}, {3} = {1}, {4} = {1}, {5} = {1}",
                    PROFILE_ENGINE_TABLE,
                    '?',
                    ID_FUEL_TYPE,
                    ID_GENSET_APPLICATION_LEVEL,
                    MAX_LOAD,
                    MIN_LOAD
                );
                _queryBuilder.AppendFormat("WHERE {0} = {1} ", ID, '?');

                using (_connexion = new SQLiteConnection(_user_connectionString))
                using (_command = new SQLiteCommand(_queryBuilder.ToString(), _connexion)) {
                    _command.Parameters.AddWithValue(ID_FUEL_TYPE, profile.fuel_type.id);
                    // Null when there is no genset application, which clears any stored
                    // application id.
                    _command.Parameters.AddWithValue(ID_GENSET_APPLICATION_LEVEL, _genappid);
                    _command.Parameters.AddWithValue(MAX_LOAD, profile.max_load);
                    _command.Parameters.AddWithValue(MIN_LOAD, profile.min_load);
                    _command.Parameters.AddWithValue(ID, profile.id);

                    try {
                        _connexion.Open();
                        _command.ExecuteNonQuery();
                        return true;
                    } catch (Exception) {
                        return false;
                    }
                }
            }
            return false;
        }
        #endregion PROFILE ENGINE

        #region PROFILE REQUIREMENTS
        /// <summary>
        /// Adds the ce, cm, eac and rohs flag columns to profile_requirements with default 0, so
        /// existing rows read as false. The requirements read, insert and update below name these
        /// columns and fail on a database that lacks them. The statements run in sequence on one
        /// open connection with no catch. Rerunning throws at the first column that already exists.
        /// </summary>
        public void AjouterRequirementsAvril2021() {
            using (_connexion = new SQLiteConnection(_user_connectionString)) {
                _connexion.Open();
                using (SQLiteCommand command = new SQLiteCommand("ALTER TABLE profile_requirements ADD ce TINYINT(1) NOT NULL DEFAULT 0", _connexion)) command.ExecuteNonQuery();
                using (SQLiteCommand command = new SQLiteCommand("ALTER TABLE profile_requirements ADD cm TINYINT(1) NOT NULL DEFAULT 0", _connexion)) command.ExecuteNonQuery();
                using (SQLiteCommand command = new SQLiteCommand("ALTER TABLE profile_requirements ADD eac TINYINT(1) NOT NULL DEFAULT 0", _connexion)) command.ExecuteNonQuery();
                using (SQLiteCommand command = new SQLiteCommand("ALTER TABLE profile_requirements ADD rohs TINYINT(1) NOT NULL DEFAULT 0", _connexion)) command.ExecuteNonQuery();
            }
        }
        /// <summary>
        /// Reads one requirements row by id with its optional ISO 8528 class, returning null when
        /// no row matches.
        /// </summary>
        public ProfileRequirementsModel GetProfileRequirements(int _id) {
            _dataTable = new DataTable();
            _queryBuilder = new StringBuilder();
            _queryBuilder.AppendFormat("SELECT {0}.{1} AS '{0}_{1}',  ", PROFILE_REQUIREMENTS_TABLE, ID);
            _queryBuilder.AppendFormat("{0}.{1} AS '{0}_{1}',  ", PROFILE_REQUIREMENTS_TABLE, VOLTAGE_DIP);
            _queryBuilder.AppendFormat("{0}.{1} AS '{0}_{1}',  ", PROFILE_REQUIREMENTS_TABLE, FREQUENCY_DIP);
            _queryBuilder.AppendFormat("{0}.{1} AS '{0}_{1}',  ", PROFILE_REQUIREMENTS_TABLE, HARMONIC_DISTORSION);
            _queryBuilder.AppendFormat("{0}.{1} AS '{0}_{1}',  ", PROFILE_REQUIREMENTS_TABLE, SEISMIC);
            _queryBuilder.AppendFormat("{0}.{1} AS '{0}_{1}',  ", PROFILE_REQUIREMENTS_TABLE, UL_2200);
            _queryBuilder.AppendFormat("{0}.{1} AS '{0}_{1}',  ", PROFILE_REQUIREMENTS_TABLE, CSA);
            // The flag columns are named by literal strings; with the table constant they give
            // aliases such as profile_requirements_ce, the key read below.
            _queryBuilder.AppendFormat("{0}.{1} AS '{0}_{1}',  ", PROFILE_REQUIREMENTS_TABLE, "ce");
            _queryBuilder.AppendFormat("{0}.{1} AS '{0}_{1}',  ", PROFILE_REQUIREMENTS_TABLE, "cm");
            _queryBuilder.AppendFormat("{0}.{1} AS '{0}_{1}',  ", PROFILE_REQUIREMENTS_TABLE, "eac");
            _queryBuilder.AppendFormat("{0}.{1} AS '{0}_{1}',  ", PROFILE_REQUIREMENTS_TABLE, "rohs");
            _queryBuilder.AppendFormat("{0}.{1} AS '{0}_{1}',  ", ISO_8528_TABLE, ID);
            _queryBuilder.AppendFormat("{0}.{1} AS '{0}_{1}',  ", ISO_8528_TABLE, NAME);
            _queryBuilder.AppendFormat("{0}.{1} AS '{0}_{1}',  ", ISO_8528_TABLE, VOLTAGE_DIP);
            _queryBuilder.AppendFormat("{0}.{1} AS '{0}_{1}'  ", ISO_8528_TABLE, FREQUENCY_DIP);
            _queryBuilder.AppendFormat("FROM {0} ", PROFILE_REQUIREMENTS_TABLE);
            // A requirements row with no ISO 8528 id, or with an unmatched one, still comes back,
            // with DBNull in the iso_8528 columns.
            _queryBuilder.AppendFormat("LEFT JOIN {0} ON {0}.{1} = {2}.{3} ", ISO_8528_TABLE, ID, PROFILE_REQUIREMENTS_TABLE, ID_ISO_8528);
            _queryBuilder.AppendFormat("WHERE {0}.{1} = {2}", PROFILE_REQUIREMENTS_TABLE, ID, '?');

            using (_connexion = new SQLiteConnection(_user_connectionString))
            using (_command = new SQLiteCommand(_queryBuilder.ToString(), _connexion)) {
                _command.Parameters.AddWithValue(ID, _id);
                _dataAdapter = new SQLiteDataAdapter(_command);
                _dataAdapter.Fill(_dataTable);
            }

            foreach (DataRow _projectRow in _dataTable.Rows) {
                Iso8528Model _iso8528 = null;
                // The ISO 8528 model is built only when the joined id is present; otherwise
                // iso_8528 stays null. The != null test is a reference check on the cell value,
                // placed beside the DBNull check.
                if (_projectRow["iso_8528_id"] != System.DBNull.Value && _projectRow["iso_8528_id"] != null) {
                    //iso88528
                    _iso8528 = new Iso8528Model() {
                        id = Convert.ToInt32(_projectRow["iso_8528_id"]),
                        name = _projectRow["iso_8528_name"].ToString(),
                        voltage_dip = Convert.ToDouble(_projectRow["iso_8528_voltage_dip"]),
                        frequency_dip = Convert.ToDouble(_projectRow["iso_8528_frequency_dip"]),
                    };
                }

                // Harmonic distortion is the only nullable scalar: DBNull maps to a null double?,
                // while the voltage and frequency dips are converted directly. Convert.ToBoolean
                // turns a stored 0 into false and any other integer into true.
                ProfileRequirementsModel _profile_requirements = new ProfileRequirementsModel() {
                    id = _id,
                    voltage_dip = Convert.ToDouble(_projectRow["profile_requirements_voltage_dip"]),
                    frequency_dip = Convert.ToDouble(_projectRow["profile_requirements_frequency_dip"]),

                    harmonic_distorsion = (_projectRow["profile_requirements_harmonic_distorsion"] != System.DBNull.Value && _projectRow["profile_requirements_harmonic_distorsion"] != null)
                        ? Convert.ToDouble(_projectRow["profile_requirements_harmonic_distorsion"]) : (double?)null,

                    seismic = Convert.ToBoolean(_projectRow["profile_requirements_seismic"]),
                    ul_2200 = Convert.ToBoolean(_projectRow["profile_requirements_ul_2200"]),
                    csa = Convert.ToBoolean(_projectRow["profile_requirements_csa"]),
                    ce = Convert.ToBoolean(_projectRow["profile_requirements_ce"]),
                    cm = Convert.ToBoolean(_projectRow["profile_requirements_cm"]),
                    eac = Convert.ToBoolean(_projectRow["profile_requirements_eac"]),
                    rohs = Convert.ToBoolean(_projectRow["profile_requirements_rohs"]),
                    iso_8528 = _iso8528,
                };

                return _profile_requirements;
            }

            return null;
        }

        /// <summary>
        /// Inserts eleven values, where the ISO 8528 id and the harmonic distortion may be null.
        /// Returns the model with its new id, or null on any exception inside the try.
        /// </summary>
        public ProfileRequirementsModel CreateProfileRequirement(ProfileRequirementsModel profile) {
            if (profile == null) {
                profile = new ProfileRequirementsModel();
            }

            // A missing iso_8528 is stored as a null foreign key. An iso_8528 with id 0 is stored
            // as 0 here, while the update maps 0 to null.
            int? _id_iso_8528 = null;
            if (profile.iso_8528 != null) {
                _id_iso_8528 = profile.iso_8528.id;
            }

            _queryBuilder = new System.Text.StringBuilder();
            // Seven constant column names plus the four literal flag columns. The eleven ? markers
            // are bound in the order the parameters are added below, which must follow this column
            // list.
            _queryBuilder.AppendFormat("INSERT INTO {0} ({1}, {2}, {3}, {4}, {5}, {6}, {7}, ce, cm, eac, rohs) ",
                PROFILE_REQUIREMENTS_TABLE, ID_ISO_8528, VOLTAGE_DIP, FREQUENCY_DIP, HARMONIC_DISTORSION, SEISMIC, UL_2200, CSA);
            _queryBuilder.AppendFormat("VALUES ({0}, {1}, {2}, {3}, {4}, {5}, {6}, {7}, {8}, {9}, {10})  ",
                '?', '?', '?', '?', '?', '?', '?', '?', '?', '?', '?');

            using (_connexion = new SQLiteConnection(_user_connectionString))
            using (_command = new SQLiteCommand(_queryBuilder.ToString(), _connexion)) {
                _command.Parameters.AddWithValue(ID_ISO_8528, _id_iso_8528);
                _command.Parameters.AddWithValue(VOLTAGE_DIP, profile.voltage_dip);
                _command.Parameters.AddWithValue(FREQUENCY_DIP, profile.frequency_dip);
                // A harmonic_distorsion without a value is passed as a null parameter value.
                _command.Parameters.AddWithValue(HARMONIC_DISTORSION, profile.harmonic_distorsion);
                _command.Parameters.AddWithValue(SEISMIC, profile.seismic);
                _command.Parameters.AddWithValue(UL_2200, profile.ul_2200);
                _command.Parameters.AddWithValue(CSA, profile.csa);
                _command.Parameters.AddWithValue("ce", profile.ce);
                _command.Parameters.AddWithValue("cm", profile.cm);
                _command.Parameters.AddWithValue("eac", profile.eac);
                _command.Parameters.AddWithValue("rohs", profile.rohs);

                try {
                    _connexion.Open();
                    _command.ExecuteNonQuery();
                    profile.id = GetLastRowID(_connexion);
                    return profile;
                } catch (Exception) {
                    return null;
                }
            }
        }

        /// <summary>
        /// Overwrites all eleven stored values of profile.id. Returns false for a null profile or
        /// on exception, and true otherwise, however many rows changed.
        /// </summary>
        public bool UpdateProfileRequirement(ProfileRequirementsModel profile) {
            if (profile != null) {
                int? _id_iso_8528 = null;
                // An ISO 8528 model with id 0 counts as none, so the column is set to null. For
                // example, iso_8528 with id 0 writes NULL, and with id 3 writes 3.
                if (profile.iso_8528 != null && profile.iso_8528.id != 0) {
                    _id_iso_8528 = profile.iso_8528.id;
                }

                _queryBuilder = new System.Text.StringBuilder();
                // {1} is the shared ? marker; arguments {2} through {12} give eleven SET
                // placeholders, and the WHERE clause adds the twelfth.
                _queryBuilder.AppendFormat("UPDATE {0} SET {2} = {1}, {3} = {1}, {4} = {1}, {5} = {1}, {6} = {1}, {7} = {1}, {8} = {1}, {9} = {1}, {10} = {1}, {11} = {1}, {12} = {1}",
                    PROFILE_REQUIREMENTS_TABLE,
                    '?',
                    ID_ISO_8528,
                    VOLTAGE_DIP,
                    FREQUENCY_DIP,
                    HARMONIC_DISTORSION,
                    SEISMIC,
                    UL_2200,
                    CSA,
                    "ce",
                    "cm",
                    "eac",
                    "rohs"
                );
                _queryBuilder.AppendFormat("WHERE {0} = {1} ", ID, '?');

                using (_connexion = new SQLiteConnection(_user_connectionString))
                using (_command = new SQLiteCommand(_queryBuilder.ToString(), _connexion)) {
                    _command.Parameters.AddWithValue(ID_ISO_8528, _id_iso_8528);
                    _command.Parameters.AddWithValue(VOLTAGE_DIP, profile.voltage_dip);
                    _command.Parameters.AddWithValue(FREQUENCY_DIP, profile.frequency_dip);
                    _command.Parameters.AddWithValue(HARMONIC_DISTORSION, profile.harmonic_distorsion);
                    _command.Parameters.AddWithValue(SEISMIC, profile.seismic);
                    _command.Parameters.AddWithValue(UL_2200, profile.ul_2200);
                    _command.Parameters.AddWithValue(CSA, profile.csa);
                    _command.Parameters.AddWithValue("ce", profile.ce);
                    _command.Parameters.AddWithValue("cm", profile.cm);
                    _command.Parameters.AddWithValue("eac", profile.eac);
                    _command.Parameters.AddWithValue("rohs", profile.rohs);
                    // Twelfth and last parameter, matching the WHERE marker.
                    _command.Parameters.AddWithValue(ID, profile.id);

                    try {
                        _connexion.Open();
                        _command.ExecuteNonQuery();
                        return true;
                    } catch (Exception) {
                        return false;
                    }
                }
            }
            return false;
        }
        #endregion PROFILE REQUIREMENTS

        #region PROFILE SITE
        /// <summary>
        /// Reads one site row by id with its country, unit category and application, returning null
        /// when no row matches.
        /// </summary>
        public ProfileSiteModel GetProfileSite(int _id) {
            _dataTable = new DataTable();
            _queryBuilder = new StringBuilder();
            _queryBuilder.AppendFormat("SELECT {0}.{1} AS '{0}_{1}',  ", PROFILE_SITE_TABLE, ID);
            _queryBuilder.AppendFormat("{0}.{1} AS '{0}_{1}',  ", PROFILE_SITE_TABLE, ALTITUDE);
            _queryBuilder.AppendFormat("{0}.{1} AS '{0}_{1}',  ", PROFILE_SITE_TABLE, MAX_AMBIANT_TEMP);
            // The country table is named by a literal here and in its join, so the keys country_id
            // and country_name read below depend on ID and NAME giving those suffixes.
            _queryBuilder.AppendFormat("{0}.{1} AS '{0}_{1}',  ", "country", ID);
            _queryBuilder.AppendFormat("{0}.{1} AS '{0}_{1}',  ", "country", NAME);
            _queryBuilder.AppendFormat("{0}.{1} AS '{0}_{1}',  ", UNIT_CATEGORY_TABLE, ID);
            _queryBuilder.AppendFormat("{0}.{1} AS '{0}_{1}',  ", UNIT_CATEGORY_TABLE, NAME);
            _queryBuilder.AppendFormat("{0}.{1} AS '{0}_{1}',  ", APPLICATION_TABLE, ID);
            _queryBuilder.AppendFormat("{0}.{1} AS '{0}_{1}'  ", APPLICATION_TABLE, NAME);
            _queryBuilder.AppendFormat("FROM {0} ", PROFILE_SITE_TABLE);
            _queryBuilder.AppendFormat("LEFT JOIN {0} ON {0}.{1} = {2}.{3} ", "country", ID, PROFILE_SITE_TABLE, ID_COUNTRY);
            _queryBuilder.AppendFormat("LEFT JOIN {0} ON {0}.{1} = {2}.{3} ", UNIT_CATEGORY_TABLE, ID, PROFILE_SITE_TABLE, ID_UNIT_CATEGORY);
            _queryBuilder.AppendFormat("LEFT JOIN {0} ON {0}.{1} = {2}.{3} ", APPLICATION_TABLE, ID, PROFILE_SITE_TABLE, ID_APPLICATION);
            _queryBuilder.AppendFormat("WHERE {0}.{1} = {2}", PROFILE_SITE_TABLE, ID, '?');

            using (_connexion = new SQLiteConnection(_user_connectionString))
            using (_command = new SQLiteCommand(_queryBuilder.ToString(), _connexion)) {
                _command.Parameters.AddWithValue(ID, _id);
                _dataAdapter = new SQLiteDataAdapter(_command);
                _dataAdapter.Fill(_dataTable);
            }

            foreach (DataRow _projectRow in _dataTable.Rows) {
                // None of the three lookups is checked for DBNull, so each join must match for
                // these conversions to succeed.
                CountryModel _country = new CountryModel() {
                    id = Convert.ToInt32(_projectRow["country_id"]),
                    name = _projectRow["country_name"].ToString()
                };

                ApplicationModel _application = new ApplicationModel() {
                    id = Convert.ToInt32(_projectRow["application_id"]),
                    name = _projectRow["application_name"].ToString()
                };

                UnitCategoryModel _unitCategory = new UnitCategoryModel() {
                    id = Convert.ToInt32(_projectRow["unit_category_id"]),
                    name = _projectRow["unit_category_name"].ToString()
                };

                // Altitude and maximum ambient temperature are converted to integers; the id comes
                // from the argument.
                ProfileSiteModel _profileSite = new ProfileSiteModel() {
                    id = _id,
                    country = _country,
                    unit_category = _unitCategory,
                    altitude = Convert.ToInt32(_projectRow["profile_site_altitude"]),
                    max_ambiant_temp = Convert.ToInt32(_projectRow["profile_site_max_ambiant_temp"]),
                    application = _application
                };

                return _profileSite;
            }

            return null;
        }

        /// <summary>
        /// Inserts the site's country, unit category and application ids together with its altitude
        /// and temperature. Returns the model with its new id, or null on exception. The three
        /// nested models are dereferenced before the try, so none of them may be null.
        /// </summary>
        public ProfileSiteModel CreateProfileSite(ProfileSiteModel profile) {
            if (profile == null) {
                profile = new ProfileSiteModel();
            }

            _queryBuilder = new System.Text.StringBuilder();
            // Application comes last in this column list, so its parameter is added last below.
            _queryBuilder.AppendFormat("INSERT INTO {0} ({1}, {2}, {3}, {4}, {5}) ",
                PROFILE_SITE_TABLE, ID_COUNTRY, ID_UNIT_CATEGORY, ALTITUDE, MAX_AMBIANT_TEMP, ID_APPLICATION);
            _queryBuilder.AppendFormat("VALUES ({0}, {1}, {2}, {3}, {4})  ",
                '?', '?', '?', '?', '?');

            using (_connexion = new SQLiteConnection(_user_connectionString))
            using (_command = new SQLiteCommand(_queryBuilder.ToString(), _connexion)) {
                _command.Parameters.AddWithValue(ID_COUNTRY, profile.country.id);
                _command.Parameters.AddWithValue(ID_UNIT_CATEGORY, profile.unit_category.id);
                _command.Parameters.AddWithValue(ALTITUDE, profile.altitude);
                _command.Parameters.AddWithValue(MAX_AMBIANT_TEMP, profile.max_ambiant_temp);
                _command.Parameters.AddWithValue(ID_APPLICATION, profile.application.id);

                try {
                    _connexion.Open();
                    _command.ExecuteNonQuery();
                    profile.id = GetLastRowID(_connexion);
                    return profile;
                } catch (Exception) {
                    return null;
                }
            }
        }

        /// <summary>
        /// Overwrites five stored values of profile.id. Returns false for a null profile or on
        /// exception, and true even when no row matched. The nested country, unit category and
        /// application must be non-null, since their ids are read outside the try.
        /// </summary>
        public bool UpdateProfileSite(ProfileSiteModel profile) {
            if (profile != null) {
                _queryBuilder = new System.Text.StringBuilder();
                _queryBuilder.AppendFormat("UPDATE {0} SET {2} = {1}, {3} = {1}, {4} = {1}, {5} = {1}, {6} = {1}",
                    PROFILE_SITE_TABLE,
                    '?',
                    ID_COUNTRY,
                    ID_UNIT_CATEGORY,
                    ALTITUDE,
                    MAX_AMBIANT_TEMP,
                    ID_APPLICATION
                );
                _queryBuilder.AppendFormat("WHERE {0} = {1} ", ID, '?');

                using (_connexion = new SQLiteConnection(_user_connectionString))
                using (_command = new SQLiteCommand(_queryBuilder.ToString(), _connexion)) {
                    _command.Parameters.AddWithValue(ID_COUNTRY, profile.country.id);
                    _command.Parameters.AddWithValue(ID_UNIT_CATEGORY, profile.unit_category.id);
                    _command.Parameters.AddWithValue(ALTITUDE, profile.altitude);
                    _command.Parameters.AddWithValue(MAX_AMBIANT_TEMP, profile.max_ambiant_temp);
                    _command.Parameters.AddWithValue(ID_APPLICATION, profile.application.id);
                    // ID is added last, for the WHERE marker that follows the five SET markers.
                    _command.Parameters.AddWithValue(ID, profile.id);

                    try {
                        _connexion.Open();
                        _command.ExecuteNonQuery();
                        return true;
                    } catch (Exception) {
                        return false;
                    }
                }
            }
            return false;
        }
        #endregion
    }
}
