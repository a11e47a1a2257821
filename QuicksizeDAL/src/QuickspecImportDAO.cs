/*
 * Writes imported generator model data into SQLite tables and looks up ids there. Each method
 * builds one SQL statement in _queryBuilder, creates a fresh connection from _connectionString,
 * runs the statement and disposes the connection and command through using blocks.
 * GetOrInsertValue and GetRecordId resolve values to ids, and the two Exists methods report
 * whether a link row is present. The Insert methods write rows keyed by model id and the other ids
 * passed in. Integer values are written straight into the SQL text, string values are bound as
 * named parameters, and booleans become 0 or 1. Each catch block rethrows the exception it caught.
 */
using System;
using System.Collections.Generic;
using System.Text;
using QuicksizeBO;

namespace QuicksizeDAL
{
    public class QuickspecImportDAO : GeneratorDAO
    {
                
        /// <summary>
        /// These are the column names for the state tank and engineering-special flags, used in the
        /// column list of InsertModelSubbaseFuelTank.
        /// </summary>
        private const string STATE_TANK = "state_tank";
        private const string ENGINEERING_SPECIAL = "engineering_special_only";

        protected const char SYMBOLE_PARAM = '?';

        public QuickspecImportDAO(string dbPath)
            : base(dbPath)
        {}
        /// <summary>
        /// retrieve the identifier of the specified value if it exists in the specified table, or insert the value if it does not exist.
        /// THE FIRST COLUMN IN THE TABLE SHOULD BE THE PRIMARY KEY AND AUTOINCREMENT
        /// </summary>
        /// <param name="table">The table.</param>
        /// <param name="value">The value. it can be an integer or a string. no other types supported</param>
        /// <param name="valueColumnName">Name of the value column.</param>
        /// <returns>
        /// id of the existing value, or null when the value has been inserted
        /// </returns>
        /// <exception cref="System.Exception"></exception>
        public int? GetOrInsertValue(string table, object value, string valueColumnName)
        {
            try
            {
                _queryBuilder = new StringBuilder();
                _queryBuilder.AppendFormat("SELECT {0} ", ID);
                _queryBuilder.AppendFormat("FROM {0} ", table);
                object id;
                // Only int and string values choose a WHERE clause: an int is written into the SQL
                // text, and a string is bound as @value. A null value throws at GetType before any
                // query runs.
                bool valueIsInt = value.GetType() == typeof(int);
                bool valueIsString =  value.GetType() == typeof(string);
                if (valueIsInt)
                    _queryBuilder.AppendFormat("WHERE {0} = {1} ", valueColumnName, value);
                else if(valueIsString)
                    _queryBuilder.AppendFormat("WHERE {0} = @value ",  valueColumnName);
                 

                
                // The connection and commands are held in the inherited fields _connexion and
                // _command. Each using disposes the object it received, so the outer using still
                // disposes the SELECT command even after _command is reassigned to the INSERT
                // command.
                using (_connexion = new System.Data.SQLite.SQLiteConnection(_connectionString)) 
                {
                    using (_command = new System.Data.SQLite.SQLiteCommand(_queryBuilder.ToString(), _connexion))
                    {                      
                        OpenConnection();
                        if (valueIsString)
                            _command.Parameters.AddWithValue("@value", value);
                        // ExecuteScalar returns null when no row matches, which leads to the
                        // insert. Otherwise the id of the first matching row is converted and
                        // returned.
                        id = _command.ExecuteScalar();
                        if (id == null)
                        {
                            _queryBuilder = new StringBuilder();
                            // Only the value column is named, so this relies on the table's first
                            // column being the autoincrementing key, as the summary requires. For
                            // example, table UNIT, column NAME and value "kW" give INSERT INTO
                            // UNIT(NAME) VALUES (@value) with @value bound to kW.
                            _queryBuilder.AppendFormat("INSERT INTO {0}({1}) ", table, valueColumnName);
                            if (valueIsInt)
                                _queryBuilder.AppendFormat(" VALUES ({0}) ", value);
                            else if (valueIsString)
                                _queryBuilder.Append(" VALUES (@value) ");
                            
                            
                           using (_command = new System.Data.SQLite.SQLiteCommand(_queryBuilder.ToString(), _connexion))                        
                            {
                                if (valueIsString)
                                    _command.Parameters.AddWithValue("@value", value);
                                _command.ExecuteNonQuery();
                            }
                        }
                        else
                        {                            
                            return Convert.ToInt32(id);
                        }
                    }
                }
                // This is reached only after an insert. The new id is not read back, so the caller
                // gets null and has to query again, for example through GetRecordId, to learn it.
                return null;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public int? GetRecordId(string tableName, string keyColumnName, object key, string idColumnName = null, string condition = null)
        {
            try
            {
                _queryBuilder = new StringBuilder();
                // idColumnName falls back to the inherited ID column when it is null. A string key
                // is bound as @key, while an int key is written into the SQL text.
                _queryBuilder.AppendFormat("SELECT {0} FROM {1} ", idColumnName == null ? ID : idColumnName, tableName);
                bool keyIsString = key.GetType() == typeof(string);
                if (keyIsString)
                    _queryBuilder.AppendFormat("WHERE {0} = @key ", keyColumnName);
                else if (key.GetType() == typeof(int))
                    _queryBuilder.AppendFormat("WHERE {0} = {1} ", keyColumnName, key);
                // condition is appended verbatim after the WHERE clause, so it must start with its
                // own connector. For example, key "A", keyColumnName NAME and condition "AND
                // active = 1" give SELECT ID FROM t WHERE NAME = @key AND active = 1.
                if (!string.IsNullOrEmpty(condition))
                    _queryBuilder.Append(condition);

                object id;
                using (_connexion = new System.Data.SQLite.SQLiteConnection(_connectionString))
                {
                    using (_command = new System.Data.SQLite.SQLiteCommand(_queryBuilder.ToString(), _connexion))
                    {
                        if (keyIsString)
                            _command.Parameters.AddWithValue("@key", key);
                        OpenConnection();
                        id = _command.ExecuteScalar();
                        // No matching row gives null; otherwise the first row's id is converted to
                        // int.
                        return id == null? (int?)null :Convert.ToInt32(id);
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public bool Insert(int modelId, int tempRiseDutyId, int warrantyId)
        {
            int result = 0;
            try
            {
                _queryBuilder = new StringBuilder();
                // This writes a positional row of three values into SUBBASE_FUEL_TANK_TABLE,
                // filling the columns in table order. SQLite rejects the insert if the table's
                // column count is not three.
                _queryBuilder.AppendFormat("INSERT INTO {0} VALUES ({1}, {2}, {3}) ", SUBBASE_FUEL_TANK_TABLE, modelId, tempRiseDutyId, warrantyId);


                using (_connexion = new System.Data.SQLite.SQLiteConnection(_connectionString))
                {
                    using (_command = new System.Data.SQLite.SQLiteCommand(_queryBuilder.ToString(), _connexion))
                    {
                        OpenConnection();
                        result = _command.ExecuteNonQuery();
                    }
                }

                // ExecuteNonQuery returns the number of affected rows, which is 1 for a successful
                // single-row insert, so the method returns true then. The other single-row inserts
                // below use the same check.
                return result > 0;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public bool InsertModelWarranties(int modelId, int tempRiseDutyId, int warrantyId)
        {
            int result = 0;
            try
            {
                _queryBuilder = new StringBuilder();
                // This is the same positional three-value insert as Insert, but into
                // MODEL_WARRANTY_TABLE.
                _queryBuilder.AppendFormat("INSERT INTO {0} VALUES ({1}, {2}, {3}) ", MODEL_WARRANTY_TABLE, modelId, tempRiseDutyId,warrantyId);


                using (_connexion = new System.Data.SQLite.SQLiteConnection(_connectionString))
                {
                    using (_command = new System.Data.SQLite.SQLiteCommand(_queryBuilder.ToString(), _connexion))
                    {
                        OpenConnection();
                        result = _command.ExecuteNonQuery();
                    }
                }

                return result > 0;
            }
            catch (Exception e)
            {
                throw e;
            }
        }


        public bool InsertModelFuelTankOption(int modelId, int tankOptionId, bool state )
        {
            int result = 0;
            try
            {
                _queryBuilder = new StringBuilder();
                // Convert.ToInt32 turns state into 1 or 0, since SQLite stores booleans as
                // integers. For example, model 4, option 9 and true give VALUES (4, 9, 1).
                _queryBuilder.AppendFormat("INSERT INTO {0} VALUES ({1}, {2}, {3}) ", MODEL_FUEL_TANK_OPTION_TABLE, modelId, tankOptionId, Convert.ToInt32(state));


                using (_connexion = new System.Data.SQLite.SQLiteConnection(_connectionString))
                {
                    using (_command = new System.Data.SQLite.SQLiteCommand(_queryBuilder.ToString(), _connexion))
                    {
                        OpenConnection();
                        result = _command.ExecuteNonQuery();
                    }
                }

                return result > 0;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public bool InsertModelEnclosureOption(int modelId, int enclosureOptionId, int enclosureTypeId)
        {
            int result = 0;
            try
            {
                _queryBuilder = new StringBuilder();
                _queryBuilder.AppendFormat("INSERT INTO {0} VALUES ({1}, {2}, {3}) ", MODEL_ENCLOSURE_OPTION_TABLE, modelId, enclosureOptionId, enclosureTypeId);


                using (_connexion = new System.Data.SQLite.SQLiteConnection(_connectionString))
                {
                    using (_command = new System.Data.SQLite.SQLiteCommand(_queryBuilder.ToString(), _connexion))
                    {
                        OpenConnection();
                        result = _command.ExecuteNonQuery();
                    }
                }

                return result > 0;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public bool InsertModelEnclosure(int modelId, int? enclosureTypeId, int enclosureMaterialId)
        {
            int result = 0;
            try
            {
                _queryBuilder = new StringBuilder();
                _queryBuilder.AppendFormat("INSERT INTO {0} VALUES ({1}, ", MODEL_ENCLOSURE_TABLE, modelId);
                // A missing enclosure type is written as the SQL literal null. For example, model
                // 5, no type and material 2 give VALUES (5,  null, 2).
                if (enclosureTypeId.HasValue)
                    _queryBuilder.AppendFormat(" {0},", enclosureTypeId.Value);
                else
                    _queryBuilder.Append(" null,");
                
                _queryBuilder.AppendFormat(" {0})",  enclosureMaterialId);


                using (_connexion = new System.Data.SQLite.SQLiteConnection(_connectionString))
                {
                    using (_command = new System.Data.SQLite.SQLiteCommand(_queryBuilder.ToString(), _connexion))
                    {
                        OpenConnection();
                        result = _command.ExecuteNonQuery();
                    }
                }

                return result > 0;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public bool InsertGeneratorNumberOfCircuits(int modelId, int kW, int number)
        {
            int result = 0;
            try
            {
                _queryBuilder = new StringBuilder();
                // modelId, kW and number fill the three columns in table order.
                _queryBuilder.AppendFormat("INSERT INTO {0} VALUES ({1}, {2}, {3}) ", MODEL_CIRCUIT_NUMBER_TABLE, modelId, kW, number);

                using (_connexion = new System.Data.SQLite.SQLiteConnection(_connectionString))
                {
                    using (_command = new System.Data.SQLite.SQLiteCommand(_queryBuilder.ToString(), _connexion))
                    {
                        OpenConnection();
                        result = _command.ExecuteNonQuery();
                    }
                }

                return result > 0;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public bool InsertModelStartingVoltage(int modelId, int startingVoltageId, int frequencyId)
        {
            int result = 0;
            try
            {
                _queryBuilder = new StringBuilder();
                _queryBuilder.AppendFormat("INSERT INTO {0} VALUES ({1}, {2}, {3}) ", MODEL_STARTING_VOLTAGE_TABLE, modelId, startingVoltageId, frequencyId);


                using (_connexion = new System.Data.SQLite.SQLiteConnection(_connectionString))
                {
                    using (_command = new System.Data.SQLite.SQLiteCommand(_queryBuilder.ToString(), _connexion))
                    {
                        OpenConnection();
                        result = _command.ExecuteNonQuery();
                    }
                }

                return result > 0;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public bool InsertModelSoundLevel(int modelId, int level, string dba)
        {
            int result = 0;
            try
            {
                _queryBuilder = new StringBuilder();
                // level is written into the SQL text, while the string dba is bound as @dba so its
                // text needs no quoting.
                _queryBuilder.AppendFormat("INSERT INTO {0} VALUES ({1}, {2}, @dba) ", MODEL_SOUND_LEVEL_TABLE, modelId, level);
                using (_connexion = new System.Data.SQLite.SQLiteConnection(_connectionString))
                {
                    using (_command = new System.Data.SQLite.SQLiteCommand(_queryBuilder.ToString(), _connexion))
                    {
                        _command.Parameters.AddWithValue("@dba", dba);
                        OpenConnection();
                        result = _command.ExecuteNonQuery();
                    }
                }

                return result > 0;
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public bool InsertModelAvailableCircuitBreakerAmps(int modelId, int ratingId, List<int> availableAmpsIds)
        {
            int result = 0;
            try
            {
                // Each id gets its own connection and INSERT. Rows written before a failure
                // remain, since no transaction wraps the loop.
                foreach (int availableAmpId in availableAmpsIds)
                {
                    _queryBuilder = new StringBuilder();
                    _queryBuilder.AppendFormat("INSERT INTO {0} VALUES ({1}, {2}, {3}) ", CIRCUIT_BREAKER_AMP_TABLE, modelId, ratingId, availableAmpId);
                    using (_connexion = new System.Data.SQLite.SQLiteConnection(_connectionString))
                    {
                        using (_command = new System.Data.SQLite.SQLiteCommand(_queryBuilder.ToString(), _connexion))
                        {
                            OpenConnection();
                            result += _command.ExecuteNonQuery();
                        }
                    }
                }

                // This is true when the summed affected counts equal the list size; for example,
                // three ids that each insert one row give 3 == 3. An empty list runs no query and
                // returns true, while a null list throws at the foreach.
                return result == availableAmpsIds.Count;
            }

            catch (Exception e)
            {
                throw e;
            }
        }

        public bool InsertModelSubbaseFuelTank(int modelId, int? numberOfGallons, bool csaCertifiedEngine, bool stateTank,bool engineeringSpecialOnly )
        {
            int result = 0;
            try
            {
                _queryBuilder = new StringBuilder();
                // With a gallons value the row names five columns. Without one, NUMBER_OF_GALLONS
                // is left out and SQLite fills it with that column's default, or NULL if none is
                // declared. For example, model 7, 100 gallons, true, false, true give VALUES
                // (7,100,1,0,1).
                if (numberOfGallons.HasValue)
                    _queryBuilder.AppendFormat("INSERT INTO {0} ({1},{2},{3},{4},{5}) VALUES ({6},{7},{8},{9},{10}) ", MODEL_SUBBASE_FUEL_TANK_TABLE, "id_model", NUMBER_OF_GALLONS, CSA_CERTIFIED_ENGINE, STATE_TANK, ENGINEERING_SPECIAL, modelId, numberOfGallons, Convert.ToInt32(csaCertifiedEngine), Convert.ToInt32(stateTank), Convert.ToInt32(engineeringSpecialOnly));
                else
                    _queryBuilder.AppendFormat("INSERT INTO {0} ({1},{2},{3},{4}) VALUES ({5},{6},{7},{8}) ", MODEL_SUBBASE_FUEL_TANK_TABLE, "id_model", CSA_CERTIFIED_ENGINE, STATE_TANK, ENGINEERING_SPECIAL, modelId, Convert.ToInt32(csaCertifiedEngine), Convert.ToInt32(stateTank), Convert.ToInt32(engineeringSpecialOnly));

                using (_connexion = new System.Data.SQLite.SQLiteConnection(_connectionString))
                {
                    using (_command = new System.Data.SQLite.SQLiteCommand(_queryBuilder.ToString(), _connexion))
                    {
                        OpenConnection();
                        result = _command.ExecuteNonQuery();
                    }
                }

                return result > 0;
            }

            catch (Exception e)
            {
                throw e;
            }
        }

        public bool InsertGeneratorModelAccessory(int modelId, int accessoryId, bool ul2200, string tableName)
        {
            int result = 0;
            try
            {
                _queryBuilder = new StringBuilder();
                // tableName comes from the caller, so one method serves any accessory table with
                // the layout model, accessory, ul2200 flag. The flag is stored as 0 or 1.
                _queryBuilder.AppendFormat("INSERT INTO {0} VALUES ({1},{2},{3}) ", tableName, modelId, accessoryId, Convert.ToInt32(ul2200));
                using (_connexion = new System.Data.SQLite.SQLiteConnection(_connectionString))
                {
                    using (_command = new System.Data.SQLite.SQLiteCommand(_queryBuilder.ToString(), _connexion))
                    {
                        OpenConnection();
                        result = _command.ExecuteNonQuery();
                    }
                }

                return result > 0;
            }

            catch (Exception e)
            {
                throw e;
            }
        }

        public bool ModelControllerExists(int modelId, int controllerId)
        {
            try
            {
                _queryBuilder = new StringBuilder();
                // This counts rows for the model and controller pair only, without the frequency
                // that InsertGeneratorModelController also stores.
                _queryBuilder.AppendFormat("SELECT COUNT({0}) FROM {1} ", "id_model", MODEL_CONTROLLER_TABLE);
                _queryBuilder.AppendFormat("WHERE {0} = {1} ", "id_model", modelId);
                _queryBuilder.AppendFormat("AND {0} = {1} ", ID_CONTROLLER, controllerId);

                object count;

                using (_connexion = new System.Data.SQLite.SQLiteConnection(_connectionString))
                {
                    using (_command = new System.Data.SQLite.SQLiteCommand(_queryBuilder.ToString(), _connexion))
                    {
                        OpenConnection();
                        count = _command.ExecuteScalar();
                        // COUNT returns one row even when nothing matches, so ExecuteScalar yields
                        // a number rather than null, and any count above zero means true.
                        return Convert.ToInt32(count) > 0;
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

        public bool InsertGeneratorModelController(int modelId, int controllerId, int frequencyId)
        {
            int result = 0;
            try
            {
                _queryBuilder = new StringBuilder();
                // This writes a positional row of model, controller and frequency;
                // ModelControllerExists matches only the first two of these.
                _queryBuilder.AppendFormat("INSERT INTO {0} VALUES ({1},{2},{3}) ", MODEL_CONTROLLER_TABLE, modelId, controllerId, frequencyId);
                using (_connexion = new System.Data.SQLite.SQLiteConnection(_connectionString))
                {
                    using (_command = new System.Data.SQLite.SQLiteCommand(_queryBuilder.ToString(), _connexion))
                    {
                        OpenConnection();
                        result = _command.ExecuteNonQuery();
                    }
                }

                return result > 0;
            }

            catch (Exception e)
            {
                throw e;
            }
        }

        public bool InsertGeneratorCoolingSystem(int modelId, int coolingSystemId, int frequencyId )
        {
            int result = 0;
            try
            {
                _queryBuilder = new StringBuilder();
                // This uses the same positional layout as the controller insert, here for cooling
                // systems; GeneratorCoolingSystemExists matches all three values.
                _queryBuilder.AppendFormat("INSERT INTO {0} VALUES ({1},{2},{3}) ", MODEL_COOLING_SYSTEM_TABLE, modelId, coolingSystemId, frequencyId);
                using (_connexion = new System.Data.SQLite.SQLiteConnection(_connectionString))
                {
                    using (_command = new System.Data.SQLite.SQLiteCommand(_queryBuilder.ToString(), _connexion))
                    {
                        OpenConnection();
                        result = _command.ExecuteNonQuery();
                    }
                }

                return result > 0;
            }

            catch (Exception e)
            {
                throw e;
            }
        }

        public bool GeneratorCoolingSystemExists(int modelId, int coolingSystemId, int frequencyId)
        {
            try
            {
                _queryBuilder = new StringBuilder();
                // Unlike ModelControllerExists, the frequency is part of the match, so the same
                // model and cooling system under another frequency counts as absent.
                _queryBuilder.AppendFormat("SELECT COUNT({0}) FROM {1} ", "id_model", MODEL_COOLING_SYSTEM_TABLE);
                _queryBuilder.AppendFormat("WHERE {0} = {1} ", "id_model", modelId);
                _queryBuilder.AppendFormat("AND {0} = {1} ", ID_COOLING_SYSTEM, coolingSystemId);
                _queryBuilder.AppendFormat("AND {0} = {1} ", ID_FREQUENCY, frequencyId);

                object count;

                using (_connexion = new System.Data.SQLite.SQLiteConnection(_connectionString))
                {
                    using (_command = new System.Data.SQLite.SQLiteCommand(_queryBuilder.ToString(), _connexion))
                    {
                        OpenConnection();
                        count = _command.ExecuteScalar();
                        return Convert.ToInt32(count) > 0;
                    }
                }
            }
            catch (Exception e)
            {
                throw e;
            }
        }

    }




}
