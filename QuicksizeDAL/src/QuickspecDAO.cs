/*
 * Reads the generator options that can be chosen for a named model from a SQLite database and
 * turns each result row into a QuickSizeBO model, an int or a string. Every public method follows
 * one pattern. It builds SQL text in the inherited _queryBuilder, opens a fresh SQLiteConnection
 * in the inherited _connexion, runs one command and copies the rows into a new result. It then
 * closes through CloseConnection in a finally block. The model name is always passed as the @model
 * parameter, while integer and boolean filters are formatted straight into the SQL text. Several
 * methods take an id that comes from another method's results, such as material to enclosure type
 * to enclosure option, or rating to amps.
 */
using System;
using System.Collections.Generic;
using QuickSizeBO.Quickspec;
using QuickSizeBO;
using System.Data.SQLite;
using System.Data;
using System.Linq;
using System.Text;

namespace QuicksizeDAL
{
    /// <summary>
    /// Holds no state of its own beyond column-name constants. The connection string, the shared
    /// ADO.NET fields and the table and column names such as ID, NAME and the MODEL_*_TABLE
    /// constants are inherited from GeneratorDAO. Each method reassigns those shared fields, so a
    /// call only works if no other call on the same instance is running at the same time.
    /// </summary>
    public class QuickspecDAO : GeneratorDAO
    {
        /// <summary>
        /// Column names read or filtered on only by this class. BOOKMARK and DOCUMENT are the two
        /// columns copied out of the bookmark/document table for every result row.
        /// </summary>
        private const string BOOKMARK = "bookmark";
        private const string DOCUMENT = "document";
        private const string STATE_TANK = "state_tank";
        private const string SOUND_LEVEL = "sound_level";
        /// <summary>
        /// Column holding the sound value returned as text by GetModelSoundLevelValue, looked up by
        /// its matching SOUND_LEVEL.
        /// </summary>
        private const string DBA = "dba";
        /// <summary>
        /// MIN_KW and MAX_KW bound the kW range of a battery row; GetModelBattery matches a
        /// requested kW against them inclusively.
        /// </summary>
        private const string MIN_KW = "min_kw";
        private const string MAX_KW = "max_kw";
        /// <summary>
        /// Flag column in the model/subbase fuel tank table; GetModelFuelTanks keeps only rows
        /// where it is not 1.
        /// </summary>
        private const string ENGINEERING_SPECIAL_ONLY = "engineering_special_only";

        /// <summary>
        /// Adds nothing to construction; dbPath is handed to GeneratorDAO, which owns everything
        /// connection-related used below.
        /// </summary>
        public QuickspecDAO(string dbPath) : base(dbPath)
        {

        }
        
        /// <summary>
        /// Returns the battery id from the first row of the model/battery link table, or null when
        /// the table is empty. There is no WHERE or ORDER BY, so which id comes back depends on the
        /// row order SQLite produces.
        /// </summary>
        [Obsolete]
        public int? GetBatteries()
        {
            // A new StringBuilder for each call, so no text from an earlier query is left in the
            // shared builder.
            this._queryBuilder = new StringBuilder();
            this._queryBuilder.AppendFormat("SELECT {0} ", ID_BATTERY);
            this._queryBuilder.AppendFormat("FROM {0} ", MODEL_BATTERY_TABLE);

            try
            {
                // The connection is stored in the shared field so that OpenConnection and
                // CloseConnection, which take no arguments, act on this call's connection. The
                // using block disposes it when the block exits.
                using (this._connexion = new SQLiteConnection(this._connectionString))
                {
                    this.OpenConnection();
                    using (this._command = new SQLiteCommand(this._queryBuilder.ToString(), this._connexion))
                    {
                        // ExecuteScalar gives the first column of the first row, here the battery
                        // id, and null when the query returns no rows.
                        Object value = this._command.ExecuteScalar();
                        if (value != null)
                            return Convert.ToInt32(value);
                        return null;
                    }
                }
            }
            catch (Exception ex)
            {
                // Passes the exception on to the caller unchanged in type. The finally block below
                // still runs first.
                throw ex;
            }
            finally
            {
                // Runs on every exit, including the early returns inside the using blocks and the
                // rethrow above.
                this.CloseConnection();
            }
        }

        /// <summary>
        /// Finds the battery whose kW range contains model_kw and returns its id and name, or null
        /// when none matches. When fuel_type_id has a value, only that fuel type is accepted; when
        /// it is null, any fuel type matches.
        /// </summary>
        public Tuple<int, string> GetModelBattery(double model_kw, int? fuel_type_id)
        {
            this._queryBuilder = new StringBuilder();
            this._queryBuilder.AppendFormat("SELECT {0}, {1} ", ID_BATTERY, NAME);
            // Lists both tables in FROM and joins them through the WHERE clause on the next line,
            // so the battery name comes from the battery table and the range columns come from the
            // link table.
            this._queryBuilder.AppendFormat("FROM {0}, {1} ", MODEL_BATTERY_TABLE, BATTERY_TABLE);
            this._queryBuilder.AppendFormat("WHERE {0}.{1}={2}.{3} ", MODEL_BATTERY_TABLE, ID_BATTERY, BATTERY_TABLE, ID);
            // BETWEEN includes both ends. With min_kw 100 and max_kw 150, a model_kw of 100, 125
            // or 150 matches, and 150.5 does not. The value is bound as a parameter, so the double
            // is never formatted into the text.
            this._queryBuilder.AppendFormat("AND @model_kw BETWEEN {0} AND {1} ", MIN_KW, MAX_KW);
            // The integer id is written straight into the SQL, giving for example "AND
            // id_fuel_type=2". This is the last clause, so the missing trailing space does no
            // harm.
            if (fuel_type_id.HasValue)
                this._queryBuilder.AppendFormat("AND {0}={1}", ID_FUEL_TYPE, fuel_type_id);
            try
            {
                using (this._connexion = new SQLiteConnection(this._connectionString))
                {
                    this.OpenConnection();
                    using (this._command = new SQLiteCommand(this._queryBuilder.ToString(), this._connexion))
                    {
                        // The parameter name must match the "@model_kw" placeholder written into
                        // the query above, or the command has nothing bound to it.
                        this._command.Parameters.AddWithValue("@model_kw", model_kw);
                        using (this._dataReader = this._command.ExecuteReader())
                        {
                            // Only the first matching row is read. With overlapping ranges and no
                            // ORDER BY, which battery wins depends on SQLite's row order.
                            if (this._dataReader.HasRows && this._dataReader.Read())
                            {
                                return new Tuple<int, string>(Convert.ToInt32(this._dataReader[ID_BATTERY]), this._dataReader[NAME].ToString());
                            }
                        }
                    }
                }
                // Reached when no row matched. The using blocks have already closed the reader and
                // disposed the connection and command by this point.
                return null;
            }
            catch(Exception ex)
            {
                throw ex;
            }
            finally
            {
                this.CloseConnection();
            }
        }

        /// <summary>
        /// Returns (bookmark, document) pairs from the bookmark/document table. Each argument that
        /// is not null narrows the rows with one more AND clause. A null or empty model switches
        /// the base condition from a join on the model name to "document IS NOT NULL". Rows are
        /// returned in SQLite's order, with no de-duplication.
        /// </summary>
        public List<Tuple<string, string>> GetBookmarkAndDocument(string model, int? id_fuel_type,
            int? id_model_battery = null, List<int> id_enclosures_options = null,
            List<int> id_fuel_tank_options = null)
        {
            var result = new List<Tuple<string, string>>();

            this._queryBuilder = new StringBuilder();
            // Qualifying the star keeps only the bookmark/document table's columns, so the model
            // table joined below adds no columns to the reader.
            this._queryBuilder.AppendFormat("SELECT {0}.* ", BOOKMARK_DOCUMENT_TABLE);
            this._queryBuilder.AppendFormat("FROM {0} ", BOOKMARK_DOCUMENT_TABLE);

            // With a model name, the model table is added to FROM and joined on id_model, and rows
            // are kept for that name only. Without one, every row that has a document is kept.
            // Either way, a WHERE clause always exists, so each later condition can start with
            // AND.
            if (!String.IsNullOrEmpty(model))
            {
                this._queryBuilder.AppendFormat(",{0} ", "model");
                this._queryBuilder.AppendFormat("WHERE {0}={1}.{2} ", "id_model", "model", ID);
                this._queryBuilder.AppendFormat("AND {0}.{1}=@model ", "model", NAME);
            }
            else
                this._queryBuilder.AppendFormat("WHERE {0} IS NOT NULL ", DOCUMENT);

            // Ids are inserted as text, for example "AND id_fuel_type=3". An id_fuel_type of 0 is
            // still applied, because only null skips the clause.
            if(id_fuel_type != null)
                this._queryBuilder.AppendFormat("AND {0}={1} ", ID_FUEL_TYPE, id_fuel_type.Value);

            // Narrows to rows linked to one model/battery id, such as the one GetModelBattery
            // returns.
            if (id_model_battery != null)
                this._queryBuilder.AppendFormat("AND {0}={1} ", ID_MODEL_BATTERY, id_model_battery.Value);

            // The list is joined into a comma list: [4, 9] becomes "IN (4,9)". An empty list gives
            // "IN ()", which SQLite accepts and treats as matching no row, so the result is then
            // empty. A null list leaves the column unfiltered.
            if (id_enclosures_options != null)
                this._queryBuilder.AppendFormat("AND {0} IN ({1}) ", ID_ENCLOSURE_OPTION, string.Join(",", id_enclosures_options.Select(iid => iid.ToString()).ToArray()));

            // Same list-to-IN conversion as for enclosure options, applied to the fuel tank option
            // column.
            if(id_fuel_tank_options != null)
                this._queryBuilder.AppendFormat("AND {0} IN ({1}) ", ID_FUEL_TANK_OPTION, string.Join(",", id_fuel_tank_options.Select(iid => iid.ToString()).ToArray()));

            try
            {
                using (this._connexion = new SQLiteConnection(this._connectionString))
                {
                    this.OpenConnection();
                    using (this._command = new SQLiteCommand(this._queryBuilder.ToString(), this._connexion))
                    {
                        // The parameter is bound only when the model branch above wrote the @model
                        // placeholder, so both checks must stay in step.
                        if (!String.IsNullOrEmpty(model))
                            this._command.Parameters.AddWithValue("@model", model);
                        using (this._dataReader = this._command.ExecuteReader())
                        {
                            if (this._dataReader.HasRows)
                            {
                                while (this._dataReader.Read())
                                {
                                    // A NULL bookmark or document becomes an empty string, because
                                    // DBNull.ToString returns String.Empty. Callers therefore
                                    // never get a null inside a pair.
                                    result.Add(new Tuple<string, string>(this._dataReader[BOOKMARK].ToString(), this._dataReader[DOCUMENT].ToString())); ;
                                }
                            }
                        }
                    }
                }
                // An empty list, not null, when nothing matched.
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                this.CloseConnection();
            }
        }
        
        /// <summary>
        /// Maps each accessory id, as a string, to one bookmark/document pair. Rows tied to the
        /// given model take precedence over rows with no model. The query returns both kinds, and
        /// the loop afterwards keeps one row per accessory. For example, accessory 7 with a generic
        /// row and a row for this model yields the model row, while accessory 8 with only a generic
        /// row yields that row.
        /// </summary>
        public Dictionary<string, BookmarkDocumentModel> GetAccessoriesBookmarkAndDocument(string model, List<int> id_accessories = null)
        {
            Dictionary<string, BookmarkDocumentModel> result = new Dictionary<string, BookmarkDocumentModel>();
            // A fresh DataTable for each call keeps rows from an earlier call out of this one's
            // grouping.
            this._dataTable = new DataTable();

            this._queryBuilder = new StringBuilder();
            this._queryBuilder.AppendFormat("SELECT {0}.* ", BOOKMARK_DOCUMENT_TABLE);
            this._queryBuilder.AppendFormat("FROM {0} ", BOOKMARK_DOCUMENT_TABLE);
            // A LEFT JOIN keeps bookmark rows whose id_model is NULL, which an inner join would
            // drop. The generic rows used as fallbacks depend on this.
            this._queryBuilder.AppendFormat("LEFT JOIN {0} on {1} = {0}.{2}  ", "model", "id_model", ID);

            // The outer parentheses group the model match with the "id_model IS NULL" alternative.
            // Without them, the OR would bind looser than the accessory filter appended next, and
            // generic rows for every accessory would come back regardless of that filter.
            this._queryBuilder.AppendFormat("WHERE (({0}={1}.{2} ", "id_model", "model", ID);
            this._queryBuilder.AppendFormat("AND {0}.{1}=@model) ", "model", NAME);
            this._queryBuilder.AppendFormat("OR {0} IS NULL) ", "id_model");

            // A null list keeps every row that has an accessory id. A list is inlined as "IN (…)",
            // and an empty one leaves no rows.
            if (id_accessories != null)
                this._queryBuilder.AppendFormat("AND {0} IN ({1}) ", ID_ACCESSORY, string.Join(",", id_accessories.Select(iid => iid.ToString()).ToArray()));
            else
                this._queryBuilder.AppendFormat("AND {0} IS NOT NULL ", ID_ACCESSORY);

            try
            {
                using (this._connexion = new SQLiteConnection(this._connectionString))
                {
                    this.OpenConnection();
                    using (this._command = new SQLiteCommand(this._queryBuilder.ToString(), this._connexion))
                    {
                        // Unlike GetBookmarkAndDocument, @model is always present in this query,
                        // so the parameter is always bound.
                        this._command.Parameters.AddWithValue("@model", model);
                        // All rows are loaded into memory first, because choosing between the
                        // generic and model rows of one accessory needs to see all of that
                        // accessory's rows together.
                        this._dataAdapter = new SQLiteDataAdapter(this._command);
                        this._dataAdapter.Fill(this._dataTable);
                    }
                    // Accessoires spécifique au model s'il est présent
                    foreach(DataRow dr in this._dataTable.Rows)
                    {
                        // The first row seen for an accessory id decides its entry. Later rows
                        // with the same id are skipped, since their group was already resolved
                        // here.
                        if(!result.ContainsKey(dr[ID_ACCESSORY].ToString()))
                        {
                            // Test pour savoir si plusieurs id
                            DataView dv = new DataView(this._dataTable, string.Format("{0} = {1}", ID_ACCESSORY, dr[ID_ACCESSORY]), string.Empty, DataViewRowState.CurrentRows);
                            // Copies out every row sharing this accessory id, using a filter such
                            // as "id_accessory = 7". A single row means there is nothing to choose
                            // between.
                            DataTable dtSelectAccessoryId = dv.ToTable();
                            // Several rows for one accessory means generic and model-specific rows
                            // coexist, so the one carrying an id_model is preferred.
                            if(dtSelectAccessoryId.Rows.Count > 1)
                            {
                                // il y en a plusieurs donc on va chercher celui qui a un id_model
                                dv = new DataView(dtSelectAccessoryId, string.Format("{0} = {1} AND {2} IS NOT NULL", ID_ACCESSORY, dr[ID_ACCESSORY], "id_model"), string.Empty, DataViewRowState.CurrentRows);
                                // Holds only rows for this accessory that belong to a model.
                                // Because of the WHERE clause, those can only be rows for the
                                // requested model.
                                DataTable dtSelectModelAccessory = dv.ToTable();
                                // S'il est présent on ajoute, mas si absent on prnd celui qui ni pas de modele
                                if (dtSelectModelAccessory.Rows.Count > 0)
                                    result.Add(dtSelectModelAccessory.Rows[0][ID_ACCESSORY].ToString(), new BookmarkDocumentModel()
                                    {
                                        bookmark = dtSelectModelAccessory.Rows[0]["bookmark"].ToString(),
                                        document = dtSelectModelAccessory.Rows[0]["document"].ToString()
                                    });
                                else
                                    result.Add(dtSelectAccessoryId.Rows[0][ID_ACCESSORY].ToString(), new BookmarkDocumentModel()
                                    {
                                        bookmark = dtSelectAccessoryId.Rows[0]["bookmark"].ToString(),
                                        document = dtSelectAccessoryId.Rows[0]["document"].ToString()
                                    });
                            }
                            else
                            {
                                // A lone row is used as is, whether it is generic or
                                // model-specific.
                                result.Add(dr[ID_ACCESSORY].ToString(), new BookmarkDocumentModel()
                                {
                                    bookmark = dr["bookmark"].ToString(),
                                    document = dr["document"].ToString()
                                });
                            }
                        }
                    }
                }
                // Empty dictionary when the query returned no rows.
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                this.CloseConnection();
            }
        }

        /// <summary>
        /// Lists every literature kit with its id and name, with no filter and no ordering.
        /// </summary>
        public List<LiteratureKitModel> GetLiteratureKits()
        {
            List<LiteratureKitModel> result = new List<LiteratureKitModel>();

            // The StringBuilder starts with "SELECT * ", and the FROM clause is appended after the
            // trailing space.
            this._queryBuilder = new StringBuilder("SELECT * ");
            this._queryBuilder.AppendFormat("FROM {0} ", LITERATURE_KIT_TABLE);

            try
            {
                using (this._connexion = new SQLiteConnection(this._connectionString))
                {
                    this.OpenConnection();
                    using (this._command = new SQLiteCommand(this._queryBuilder.ToString(), this._connexion))
                    {
                        using (this._dataReader = this._command.ExecuteReader())
                        {
                            if (this._dataReader.HasRows)
                            {
                                while (this._dataReader.Read())
                                {
                                    // Only the id and name columns are read, whatever else "SELECT
                                    // *" returns.
                                    result.Add(new LiteratureKitModel()
                                    {
                                        id = Convert.ToInt32(this._dataReader[ID]),
                                        name = this._dataReader[NAME].ToString()
                                    });
                                }
                            }
                        }
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                this.CloseConnection();
            }
        }

        /// <summary>
        /// Lists the warranties linked to the named model. The model is matched by name, and the
        /// warranty and link tables are joined on the warranty id.
        /// </summary>
        public List<WarrantyModel> GetModelWarranties(string model)
        {
            List<WarrantyModel> result = new List<WarrantyModel>();

            this._queryBuilder = new StringBuilder();
            // DISTINCT on the warranty columns collapses a warranty that is linked to the model
            // through more than one link row.
            this._queryBuilder.AppendFormat("SELECT DISTINCT {0}.* ", WARRANTY_TABLE);
            this._queryBuilder.AppendFormat("FROM {0}, {1}, {2} ", WARRANTY_TABLE, MODEL_WARRANTY_TABLE, "model");
            this._queryBuilder.AppendFormat("WHERE {0} = {1}.{2} ", "id_model", "model", ID);
            this._queryBuilder.AppendFormat("AND {0}.{1} = @model ", "model", NAME);
            // Without this join condition, the FROM list would pair every warranty with every link
            // row of the model.
            this._queryBuilder.AppendFormat("AND {0}.{1} = {2}.{3} ", MODEL_WARRANTY_TABLE, ID_WARRANTY, WARRANTY_TABLE, ID);

            try
            {
                using (this._connexion = new SQLiteConnection(this._connectionString))
                {
                    this.OpenConnection();
                    using (this._command = new SQLiteCommand(this._queryBuilder.ToString(), this._connexion))
                    {
                        // An unknown model name binds fine and simply returns an empty list.
                        this._command.Parameters.AddWithValue("@model", model);
                        using (this._dataReader = this._command.ExecuteReader())
                        {
                            if (this._dataReader.HasRows)
                            {
                                while (this._dataReader.Read())
                                {
                                    result.Add(new WarrantyModel()
                                    {
                                        id = Convert.ToInt32(this._dataReader[ID]),
                                        name = this._dataReader[NAME].ToString()
                                    });
                                }
                            }
                        }
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                this.CloseConnection();
            }
        }

        /// <summary>
        /// Lists silencers linked to the named model, keeping only rows whose UL2200 column equals
        /// the flag.
        /// </summary>
        public List<SilencerModel> GetModelSilencers(string model, bool ul2200)
        {
            List<SilencerModel> result = new List<SilencerModel>();

            this._queryBuilder = new StringBuilder();
            this._queryBuilder.AppendFormat("SELECT DISTINCT {0}.* ", SILENCER_TABLE);
            this._queryBuilder.AppendFormat("FROM {0}, {1}, {2} ", SILENCER_TABLE, MODEL_SILENCER_TABLE, "model");
            this._queryBuilder.AppendFormat("WHERE {0} = {1}.{2} ", "id_model", "model", ID);
            this._queryBuilder.AppendFormat("AND {0}.{1} = @model ", "model", NAME);
            this._queryBuilder.AppendFormat("AND {0}.{1} = {2}.{3} ", MODEL_SILENCER_TABLE, ID_SILENCER, SILENCER_TABLE, ID);
            // Convert.ToInt32 turns the flag into 1 for true and 0 for false, giving for example
            // "AND ul2200 = 1". Columns holding other values never match.
            this._queryBuilder.AppendFormat("AND {0} = {1} ", UL2200, Convert.ToInt32(ul2200));

            try
            {
                using (this._connexion = new SQLiteConnection(this._connectionString))
                {
                    this.OpenConnection();
                    using (this._command = new SQLiteCommand(this._queryBuilder.ToString(), this._connexion))
                    {
                        this._command.Parameters.AddWithValue("@model", model);
                        using (this._dataReader = this._command.ExecuteReader())
                        {
                            if (this._dataReader.HasRows)
                            {
                                while (this._dataReader.Read())
                                {
                                    result.Add(new SilencerModel()
                                    {
                                        id = Convert.ToInt32(this._dataReader[ID]),
                                        name = this._dataReader[NAME].ToString()
                                    });
                                }
                            }
                        }
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                this.CloseConnection();
            }
        }

        /// <summary>
        /// Lists the fuel tanks available under a model's subbase for one CSA engine setting, from
        /// smallest to largest capacity. Tanks flagged as engineering-special only are left out.
        /// </summary>
        public List<FuelTankModel> GetModelFuelTanks(string model, bool csaCertifiedEngine)
        {
            List<FuelTankModel> result = new List<FuelTankModel>();

            // Récupère les fuel_tank
            this._queryBuilder = new StringBuilder();
            // The tank data is read from the model/subbase fuel tank table itself. There is no
            // separate tank table, so the ids returned are that table's row ids.
            this._queryBuilder.AppendFormat("SELECT DISTINCT {0}.* ", MODEL_SUBBASE_FUEL_TANK_TABLE);
            this._queryBuilder.AppendFormat("FROM {0}, {1} ", MODEL_SUBBASE_FUEL_TANK_TABLE, "model");
            this._queryBuilder.AppendFormat("WHERE {0} = {1}.{2} ", "id_model", "model", ID);
            this._queryBuilder.AppendFormat("AND {0}.{1} = @model ", "model", NAME);
            // The flag is inlined as 1 or 0, so only tanks matching the caller's
            // CSA-certified-engine choice are returned.
            this._queryBuilder.AppendFormat("AND {0}.{1} = {2} ", MODEL_SUBBASE_FUEL_TANK_TABLE, CSA_CERTIFIED_ENGINE, Convert.ToInt32(csaCertifiedEngine));
            // In SQL, NULL != 1 is not true, so rows with a NULL flag are excluded as well as rows
            // with 1.
            this._queryBuilder.AppendFormat("AND {0} != 1 ", ENGINEERING_SPECIAL_ONLY);
            // Ascending order, and SQLite sorts NULL capacities before any number, so tanks with
            // unknown gallons come first.
            this._queryBuilder.AppendFormat("ORDER BY {0} ", NUMBER_OF_GALLONS);

            try
            {
                using (this._connexion = new SQLiteConnection(this._connectionString))
                {
                    this.OpenConnection();
                    using (this._command = new SQLiteCommand(this._queryBuilder.ToString(), this._connexion))
                    {
                        this._command.Parameters.AddWithValue("@model", model);
                        using (this._dataReader = this._command.ExecuteReader())
                        {
                            if (this._dataReader.HasRows)
                            {
                                while (this._dataReader.Read())
                                {
                                    // A NULL gallons value becomes a null int? rather than an
                                    // exception. The two flag columns go through
                                    // Convert.ToBoolean, where 0 is false and any other number is
                                    // true.
                                    result.Add(new FuelTankModel()
                                    {
                                        id = Convert.ToInt32(this._dataReader[ID]),
                                        numberOfGallons = (this._dataReader[NUMBER_OF_GALLONS] == DBNull.Value) ? null : (int?)Convert.ToInt32(this._dataReader[NUMBER_OF_GALLONS]),
                                        stateTank = Convert.ToBoolean(this._dataReader[STATE_TANK]),
                                        engineeringSpecialOnly = Convert.ToBoolean(this._dataReader[ENGINEERING_SPECIAL_ONLY])
                                    });
                                }
                            }
                        }
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                this.CloseConnection();
            }
        }

        /// <summary>
        /// Lists the fuel tank options linked to the named model for one state value, so a caller
        /// can pass a tank's stateTank flag to get the matching options.
        /// </summary>
        public List<OptionModel> GetModelFuelTankOptions(string model, bool stateTank)
        {
            List<OptionModel> result = new List<OptionModel>();
            this._queryBuilder = new StringBuilder();
            this._queryBuilder.AppendFormat("SELECT DISTINCT {0}.* ", FUEL_TANK_OPTION_TABLE);
            this._queryBuilder.AppendFormat("FROM {0}, {1}, {2} ", FUEL_TANK_OPTION_TABLE, MODEL_FUEL_TANK_OPTION_TABLE, "model");
            this._queryBuilder.AppendFormat("WHERE {0} = {1}.{2} ", "id_model", "model", ID);
            this._queryBuilder.AppendFormat("AND {0}.{1} = @model ", "model", NAME);
            this._queryBuilder.AppendFormat("AND {0}.{1} = {2}.{3} ", MODEL_FUEL_TANK_OPTION_TABLE, ID_FUEL_TANK_OPTION, FUEL_TANK_OPTION_TABLE, ID);
            // The boolean becomes 1 or 0 in the text, compared against the link table's STATE
            // column.
            this._queryBuilder.AppendFormat("AND {0}.{1} = {2} ", MODEL_FUEL_TANK_OPTION_TABLE, STATE, Convert.ToInt32(stateTank));


            try
            {
                using (this._connexion = new SQLiteConnection(this._connectionString))
                {
                    this.OpenConnection();
                    using (this._command = new SQLiteCommand(this._queryBuilder.ToString(), this._connexion))
                    {
                        this._command.Parameters.AddWithValue("@model", model);
                        using (this._dataReader = this._command.ExecuteReader())
                        {
                            if (this._dataReader.HasRows)
                            {
                                while (this._dataReader.Read())
                                {
                                    result.Add(new OptionModel()
                                    {
                                        id = Convert.ToInt32(this._dataReader[ID]),
                                        name = this._dataReader[NAME].ToString()
                                    });
                                }
                            }
                        }
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                this.CloseConnection();
            }
        }


        /// <summary>
        /// Lists the enclosure materials offered for the named model. The material id from this
        /// list is what GetModelEnclosureTypes takes.
        /// </summary>
        public List<EnclosureMaterialModel> GetModelEnclosureMaterials(string model)
        {
            List<EnclosureMaterialModel> result = new List<EnclosureMaterialModel>();

            this._queryBuilder = new StringBuilder();
            // The model/enclosure table carries both a material id and a type id. A material
            // linked to several types therefore appears once per type, and DISTINCT collapses
            // those repeats.
            this._queryBuilder.AppendFormat("SELECT DISTINCT {0}.* ", ENCLOSURE_MATERIAL_TABLE);
            this._queryBuilder.AppendFormat("FROM {0}, {1}, {2} ", ENCLOSURE_MATERIAL_TABLE, MODEL_ENCLOSURE_TABLE, "model");
            this._queryBuilder.AppendFormat("WHERE {0} = {1}.{2} ", "id_model", "model", ID);
            this._queryBuilder.AppendFormat("AND {0}.{1} = @model ", "model", NAME);
            this._queryBuilder.AppendFormat("AND {0}.{1} = {2}.{3} ", MODEL_ENCLOSURE_TABLE, ID_ENCLOSURE_MATERIAL, ENCLOSURE_MATERIAL_TABLE, ID);

            try
            {
                using (this._connexion = new SQLiteConnection(this._connectionString))
                {
                    this.OpenConnection();
                    using (this._command = new SQLiteCommand(this._queryBuilder.ToString(), this._connexion))
                    {
                        this._command.Parameters.AddWithValue("@model", model);
                        using (this._dataReader = this._command.ExecuteReader())
                        {
                            if (this._dataReader.HasRows)
                            {
                                while (this._dataReader.Read())
                                {
                                    result.Add(new EnclosureMaterialModel()
                                    {
                                        id = Convert.ToInt32(this._dataReader[ID]),
                                        name = this._dataReader[NAME].ToString()
                                    });
                                }
                            }
                        }
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                this.CloseConnection();
            }
        }

        /// <summary>
        /// Lists the enclosure options for the named model that belong to one enclosure type. The
        /// type id comes from GetModelEnclosureTypes.
        /// </summary>
        public List<OptionModel> GetModelEnclosureOptions(string model, int enclosureTypeId)
        {
            List<OptionModel> result = new List<OptionModel>();

            this._queryBuilder = new StringBuilder();
            this._queryBuilder.AppendFormat("SELECT DISTINCT {0}.* ", ENCLOSURE_OPTION_TABLE);
            this._queryBuilder.AppendFormat("FROM {0}, {1}, {2} ", ENCLOSURE_OPTION_TABLE, MODEL_ENCLOSURE_OPTION_TABLE, "model");
            this._queryBuilder.AppendFormat("WHERE {0} = {1}.{2} ", "id_model", "model", ID);
            this._queryBuilder.AppendFormat("AND {0}.{1} = @model ", "model", NAME);
            this._queryBuilder.AppendFormat("AND {0}.{1} = {2}.{3} ", MODEL_ENCLOSURE_OPTION_TABLE, ID_ENCLOSURE_OPTION, ENCLOSURE_OPTION_TABLE, ID);
            // The type id is inlined as the last clause. Its lack of a trailing space is harmless
            // because nothing follows.
            this._queryBuilder.AppendFormat("AND {0}.{1} = {2}", MODEL_ENCLOSURE_OPTION_TABLE, ID_ENCLOSURE_TYPE, enclosureTypeId);

            try
            {
                using (this._connexion = new SQLiteConnection(this._connectionString))
                {
                    this.OpenConnection();
                    using (this._command = new SQLiteCommand(this._queryBuilder.ToString(), this._connexion))
                    {
                        this._command.Parameters.AddWithValue("@model", model);
                        using (this._dataReader = this._command.ExecuteReader())
                        {
                            if (this._dataReader.HasRows)
                            {
                                while (this._dataReader.Read())
                                {
                                    result.Add(new OptionModel()
                                    {
                                        id = Convert.ToInt32(this._dataReader[ID]),
                                        name = this._dataReader[NAME].ToString()
                                    });
                                }
                            }
                        }
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                this.CloseConnection();
            }
        }

        /// <summary>
        /// Lists the enclosure types for the named model built in one material. It is the middle
        /// step between the materials and the options.
        /// </summary>
        public List<EnclosureModel> GetModelEnclosureTypes(string model, int materialId)
        {
            List<EnclosureModel> result = new List<EnclosureModel>();

            this._queryBuilder = new StringBuilder();
            this._queryBuilder.AppendFormat("SELECT DISTINCT {0}.* ", ENCLOSURE_TYPE_TABLE);
            this._queryBuilder.AppendFormat("FROM {0}, {1}, {2} ", ENCLOSURE_TYPE_TABLE, MODEL_ENCLOSURE_TABLE, "model");
            this._queryBuilder.AppendFormat("WHERE {0} = {1}.{2} ", "id_model", "model", ID);
            this._queryBuilder.AppendFormat("AND {0}.{1} = @model ", "model", NAME);
            this._queryBuilder.AppendFormat("AND {0}.{1} = {2}.{3} ", MODEL_ENCLOSURE_TABLE, ID_ENCLOSURE_TYPE, ENCLOSURE_TYPE_TABLE, ID);
            // Filters the same model/enclosure rows that GetModelEnclosureMaterials reads, this
            // time by the chosen material, for example "AND model_enclosure.id_enclosure_material
            // = 2".
            this._queryBuilder.AppendFormat("AND {0}.{1} = {2}", MODEL_ENCLOSURE_TABLE, ID_ENCLOSURE_MATERIAL, materialId);

            try
            {
                using (this._connexion = new SQLiteConnection(this._connectionString))
                {
                    this.OpenConnection();
                    using (this._command = new SQLiteCommand(this._queryBuilder.ToString(), this._connexion))
                    {
                        this._command.Parameters.AddWithValue("@model", model);
                        using (this._dataReader = this._command.ExecuteReader())
                        {
                            if (this._dataReader.HasRows)
                            {
                                while (this._dataReader.Read())
                                {
                                    result.Add(new EnclosureModel()
                                    {
                                        id = Convert.ToInt32(this._dataReader[ID]),
                                        name = this._dataReader[NAME].ToString()
                                    });
                                }
                            }
                        }
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                this.CloseConnection();
            }
        }

        /// <summary>
        /// Returns every circuit breaker rating, with no model filter. A rating's id is what
        /// GetModelAvailableCircuitBreakerAmps takes.
        /// </summary>
        public List<CircuitBreakerRatingModel> GetModelAvailableCircuitBreakerRating()
        {
            List<CircuitBreakerRatingModel> result = new List<CircuitBreakerRatingModel>();

            this._queryBuilder = new StringBuilder();
            this._queryBuilder.AppendFormat("SELECT {0}.* ", CIRCUIT_BREAKER_RATING_TABLE);
            this._queryBuilder.AppendFormat("FROM {0} ", CIRCUIT_BREAKER_RATING_TABLE);

            try
            {
                using (this._connexion = new SQLiteConnection(this._connectionString))
                {
                    this.OpenConnection();
                    using (this._command = new SQLiteCommand(this._queryBuilder.ToString(), this._connexion))
                    {
                        using (this._dataReader = this._command.ExecuteReader())
                        {
                            if (this._dataReader.HasRows)
                            {
                                while (this._dataReader.Read())
                                {
                                    result.Add(new CircuitBreakerRatingModel()
                                    {
                                        id = Convert.ToInt32(this._dataReader[ID]),
                                        name = this._dataReader[NAME].ToString()
                                    });
                                }
                            }
                        }
                    }
                }
                return result;
            }
            catch(Exception ex)
            {
                throw ex;
            }
            finally
            {
                this.CloseConnection();
            }
        }

        /// <summary>
        /// Returns the amp values offered for the named model under one rating id, in SQLite's
        /// order, with duplicates kept.
        /// </summary>
        public List<int> GetModelAvailableCircuitBreakerAmps(string model, int ratingId)
        {
            List<int> result = new List<int>();

            this._queryBuilder = new StringBuilder();
            // Only the value column is selected, and each row becomes one int in the result.
            this._queryBuilder.AppendFormat("SELECT {0}.{1} ", CIRCUIT_BREAKER_AMP_TABLE, VALUE);
            this._queryBuilder.AppendFormat("FROM {0}, {1} ", CIRCUIT_BREAKER_AMP_TABLE, "model");
            this._queryBuilder.AppendFormat("WHERE {0} = {1}.{2} ", "id_model", "model", ID);
            // The rating id is inlined, for example "AND circuit_breaker_amp.id_rating = 3". The
            // model name still comes from the bound parameter.
            this._queryBuilder.AppendFormat("AND {0}.{1} = {2} ", CIRCUIT_BREAKER_AMP_TABLE, ID_RATING, ratingId);
            this._queryBuilder.AppendFormat("AND {0}.{1} = @model ", "model", NAME);


            try
            {
                using (this._connexion = new SQLiteConnection(this._connectionString))
                {
                    this.OpenConnection();
                    using (this._command = new SQLiteCommand(this._queryBuilder.ToString(), this._connexion))
                    {
                        this._command.Parameters.AddWithValue("@model", model);
                        using (this._dataReader = this._command.ExecuteReader())
                        {
                            if (this._dataReader.HasRows)
                            {
                                while (this._dataReader.Read())
                                {
                                    // Convert.ToInt32 also accepts values stored as text or real
                                    // numbers, so a stored 100.0 becomes 100.
                                    result.Add(Convert.ToInt32(this._dataReader[VALUE]));
                                }
                            }
                        }
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                this.CloseConnection();
            }
        }

        /// <summary>
        /// Returns the starting voltage values linked to the named model for one frequency id.
        /// Matching is done through the model/starting voltage link table.
        /// </summary>
        public List<int> GetStartingVoltages(string model, int frequencyId)
        {
            List<int> result = new List<int>();

            this._queryBuilder = new StringBuilder();
            // Only the starting voltage table's columns are selected, so the VALUE read below is
            // that table's column, not one from the link or model table.
            this._queryBuilder.AppendFormat("SELECT {0}.* ", STARTING_VOLTAGE_TABLE);
            this._queryBuilder.AppendFormat("FROM {0}, {1}, {2} ", MODEL_STARTING_VOLTAGE_TABLE, STARTING_VOLTAGE_TABLE, "model");
            this._queryBuilder.AppendFormat("WHERE {0} = {1}.{2} ", ID_STARTING_VOLTAGE, STARTING_VOLTAGE_TABLE, ID);
            // ID_FREQUENCY is unqualified, so it resolves to whichever joined table carries it. A
            // frequency id with no link rows gives an empty list.
            this._queryBuilder.AppendFormat("AND {0} = {1} ", ID_FREQUENCY, frequencyId);
            this._queryBuilder.AppendFormat("AND {0} = {1}.{2} ", "id_model", "model", ID);
            this._queryBuilder.AppendFormat("AND {0}.{1} = @model ", "model", NAME);


            try
            {
                using (this._connexion = new SQLiteConnection(this._connectionString))
                {
                    this.OpenConnection();
                    using (this._command = new SQLiteCommand(this._queryBuilder.ToString(), this._connexion))
                    {
                        this._command.Parameters.AddWithValue("@model", model);
                        using (this._dataReader = this._command.ExecuteReader())
                        {
                            if (this._dataReader.HasRows)
                            {
                                while (this._dataReader.Read())
                                {
                                    // Each row's value becomes one int. The list can repeat a
                                    // voltage if it is linked more than once.
                                    result.Add(Convert.ToInt32(this._dataReader[VALUE]));
                                }
                            }
                        }
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                this.CloseConnection();
            }
        }

        /// <summary>
        /// Returns the number of circuit breakers stored for the named model. It returns 0 when the
        /// model has no row.
        /// </summary>
        public int GetGeneratorNumberOfCircuitBreakers(string model)
        {
            // The default that is returned unchanged when ExecuteScalar finds no row.
            int result = 0;

            this._queryBuilder = new StringBuilder();
            this._queryBuilder.AppendFormat("SELECT {0}.{1} ", MODEL_CIRCUIT_NUMBER_TABLE, NUMBER);
            this._queryBuilder.AppendFormat("FROM {0}, {1} ", MODEL_CIRCUIT_NUMBER_TABLE, "model");
            this._queryBuilder.AppendFormat("WHERE {0} = {1}.{2} ", "id_model", "model", ID);
            this._queryBuilder.AppendFormat("AND {0}.{1} = @model ", "model", NAME);

            try
            {
                using (this._connexion = new SQLiteConnection(this._connectionString))
                {
                    this.OpenConnection();
                    using (this._command = new SQLiteCommand(this._queryBuilder.ToString(), this._connexion))
                    {
                        this._command.Parameters.AddWithValue("@model", model);
                        // Only the first row's number is used. A model with several rows in the
                        // table gets whichever SQLite returns first.
                        Object value = this._command.ExecuteScalar();
                        if (value != null)
                            result = Convert.ToInt32(value);
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                this.CloseConnection();
            }
        }

        /// <summary>
        /// Lists the sound level codes stored for the named model, leaving out the level stored as
        /// '0'.
        /// </summary>
        public List<int> GetModelSoundLevels(string model)
        {
            List<int> result = new List<int>();

            this._queryBuilder = new StringBuilder();
            this._queryBuilder.AppendFormat("SELECT {0} ", SOUND_LEVEL);
            this._queryBuilder.AppendFormat("FROM {0}, {1} ", MODEL_SOUND_LEVEL_TABLE, "model");
            this._queryBuilder.AppendFormat("WHERE {0} = {1}.{2} ", "id_model", "model", ID);
            this._queryBuilder.AppendFormat("AND {0}.{1} = @model ", "model", NAME);
            // The level compared against '0' is written as a quoted literal inside the SQL text.
            this._queryBuilder.AppendFormat("AND {0}.{1} <> '0' ", MODEL_SOUND_LEVEL_TABLE, SOUND_LEVEL);

            try
            {
                using (this._connexion = new SQLiteConnection(this._connectionString))
                {
                    this.OpenConnection();
                    using (this._command = new SQLiteCommand(this._queryBuilder.ToString(), this._connexion))
                    {
                        this._command.Parameters.AddWithValue("@model", model);
                        using (this._dataReader = this._command.ExecuteReader())
                        {
                            if (this._dataReader.HasRows)
                            {
                                while (this._dataReader.Read())
                                {
                                    // Each remaining level becomes an int. The code passed back to
                                    // GetModelSoundLevelValue is one of these values.
                                    result.Add(Convert.ToInt32(this._dataReader[SOUND_LEVEL]));
                                }
                            }
                        }
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                this.CloseConnection();
            }
        }

        /// <summary>
        /// Returns the DBA column for one sound level of the named model as text, or null when that
        /// level is not stored for the model.
        /// </summary>
        public string GetModelSoundLevelValue(string model, int level)
        {
            this._queryBuilder = new StringBuilder();
            this._queryBuilder.AppendFormat("SELECT {0} ", DBA);
            this._queryBuilder.AppendFormat("FROM {0}, {1} ", MODEL_SOUND_LEVEL_TABLE, "model");
            this._queryBuilder.AppendFormat("WHERE {0} = {1}.{2} ", "id_model", "model", ID);
            this._queryBuilder.AppendFormat("AND {0}.{1} = @model ", "model", NAME);
            // The level is inlined as an integer, for example "AND model_sound_level.sound_level =
            // 2".
            this._queryBuilder.AppendFormat("AND {0}.{1} = {2} ", MODEL_SOUND_LEVEL_TABLE, SOUND_LEVEL, level);

            try
            {
                using (this._connexion = new SQLiteConnection(this._connectionString))
                {
                    this.OpenConnection();
                    using (this._command = new SQLiteCommand(this._queryBuilder.ToString(), this._connexion))
                    {
                        this._command.Parameters.AddWithValue("@model", model);
                        Object value = this._command.ExecuteScalar();
                        // ToString keeps the stored text as it is. A stored number such as 72
                        // becomes "72".
                        if (value != null)
                            return value.ToString();
                        return null;
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                this.CloseConnection();
            }
        }

        /// <summary>
        /// Lists air cleaners linked to the named model for one UL2200 setting. There is no
        /// DISTINCT, so each matching link row yields its own entry.
        /// </summary>
        public List<AirCleanerModel> GetModelAirCleaners(string model, bool ul2200)
        {
            List<AirCleanerModel> result = new List<AirCleanerModel>();

            this._queryBuilder = new StringBuilder();
            this._queryBuilder.AppendFormat("SELECT {0}.* ", AIR_CLEANER_TABLE);
            this._queryBuilder.AppendFormat("FROM {0}, {1}, {2} ", AIR_CLEANER_TABLE, MODEL_AIR_CLEANER_TABLE, "model");
            this._queryBuilder.AppendFormat("WHERE {0}.{1} = {2}.{3} ", MODEL_AIR_CLEANER_TABLE, ID_AIR_CLEANER, AIR_CLEANER_TABLE, ID);
            this._queryBuilder.AppendFormat("AND {0} = {1}.{2} ", "id_model", "model", ID);
            this._queryBuilder.AppendFormat("AND {0}.{1} = @model ", "model", NAME);
            this._queryBuilder.AppendFormat("AND {0} = {1} ", UL2200, Convert.ToInt32(ul2200));

            try
            {
                using (this._connexion = new SQLiteConnection(this._connectionString))
                {
                    this.OpenConnection();
                    using (this._command = new SQLiteCommand(this._queryBuilder.ToString(), this._connexion))
                    {
                        this._command.Parameters.AddWithValue("@model", model);
                        using (this._dataReader = this._command.ExecuteReader())
                        {
                            if (this._dataReader.HasRows)
                            {
                                while (this._dataReader.Read())
                                {
                                    result.Add(new AirCleanerModel()
                                    {
                                        id = Convert.ToInt32(this._dataReader[ID]),
                                        name = this._dataReader[NAME].ToString()
                                    });
                                }
                            }
                        }
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                this.CloseConnection();
            }
        }

        /// <summary>
        /// Lists the accessories linked to the named model for one UL2200 setting, as id/name
        /// options. Their ids are the keys that GetAccessoriesBookmarkAndDocument expects in its
        /// list.
        /// </summary>
        public List<OptionModel> GetGeneratorAccessories(string model, bool ul2200)
        {
            List<OptionModel> result = new List<OptionModel>();

            this._queryBuilder = new StringBuilder();
            this._queryBuilder.AppendFormat("SELECT {0}.* ", ACCESSORY_TABLE);
            this._queryBuilder.AppendFormat("FROM {0}, {1}, {2} ", ACCESSORY_TABLE, MODEL_ACCESSORY_TABLE, "model");
            this._queryBuilder.AppendFormat("WHERE {0}.{1} = {2}.{3} ", MODEL_ACCESSORY_TABLE, ID_ACCESSORY, ACCESSORY_TABLE, ID);
            this._queryBuilder.AppendFormat("AND {0} = {1}.{2} ", "id_model", "model", ID);
            this._queryBuilder.AppendFormat("AND {0}.{1} = @model ", "model", NAME);
            // True becomes 1 and false becomes 0 in the SQL, so only accessories whose UL2200
            // column holds that exact number are listed.
            this._queryBuilder.AppendFormat("AND {0} = {1} ", UL2200, Convert.ToInt32(ul2200));

            try
            {
                using (this._connexion = new SQLiteConnection(this._connectionString))
                {
                    this.OpenConnection();
                    using (this._command = new SQLiteCommand(this._queryBuilder.ToString(), this._connexion))
                    {
                        this._command.Parameters.AddWithValue("@model", model);
                        using (this._dataReader = this._command.ExecuteReader())
                        {
                            if (this._dataReader.HasRows)
                            {
                                while (this._dataReader.Read())
                                {
                                    result.Add(new OptionModel()
                                    {
                                        id = Convert.ToInt32(this._dataReader[ID]),
                                        name = this._dataReader[NAME].ToString()
                                    });
                                }
                            }
                        }
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                this.CloseConnection();
            }
        }

        /// <summary>
        /// Lists contact kits linked to the named model for one UL2200 setting. Like the air
        /// cleaner and accessory queries, it does not remove duplicate link rows.
        /// </summary>
        public List<ContactKitModel> GetModelContactKits(string model, bool ul2200)
        {
            List<ContactKitModel> result = new List<ContactKitModel>();

            this._queryBuilder = new StringBuilder();
            this._queryBuilder.AppendFormat("SELECT {0}.* ", CONTACT_KIT_TABLE);
            this._queryBuilder.AppendFormat("FROM {0}, {1}, {2} ", CONTACT_KIT_TABLE, MODEL_CONTACT_KIT_TABLE, "model");
            this._queryBuilder.AppendFormat("WHERE {0}.{1} = {2}.{3} ", MODEL_CONTACT_KIT_TABLE, ID_CONTACT_KIT, CONTACT_KIT_TABLE, ID);
            this._queryBuilder.AppendFormat("AND {0} = {1}.{2} ", "id_model", "model", ID);
            this._queryBuilder.AppendFormat("AND {0}.{1} = @model ", "model", NAME);
            this._queryBuilder.AppendFormat("AND {0} = {1} ", UL2200, Convert.ToInt32(ul2200));

            try
            {
                using (this._connexion = new SQLiteConnection(this._connectionString))
                {
                    this.OpenConnection();
                    using (this._command = new SQLiteCommand(this._queryBuilder.ToString(), this._connexion))
                    {
                        this._command.Parameters.AddWithValue("@model", model);
                        using (this._dataReader = this._command.ExecuteReader())
                        {
                            if (this._dataReader.HasRows)
                            {
                                while (this._dataReader.Read())
                                {
                                    result.Add(new ContactKitModel()
                                    {
                                        id = Convert.ToInt32(this._dataReader[ID]),
                                        name = this._dataReader[NAME].ToString()
                                    });
                                }
                            }
                        }
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                this.CloseConnection();
            }
        }

        /// <summary>
        /// Returns every transfer switch with its id and name, with no model or other filter.
        /// </summary>
        public List<TransferSwitchModel> GetTransferSwitches()
        {
            List<TransferSwitchModel> result = new List<TransferSwitchModel>();

            // The builder starts with "SELECT *" and FROM is appended directly after it. SQLite
            // reads the star and FROM as separate tokens even without a space between them.
            this._queryBuilder = new StringBuilder("SELECT *");
            this._queryBuilder.AppendFormat("FROM {0} ", TRANSFER_SWITCH_TABLE);

            try
            {
                using (this._connexion = new SQLiteConnection(this._connectionString))
                {
                    this.OpenConnection();
                    using (this._command = new SQLiteCommand(this._queryBuilder.ToString(), this._connexion))
                    {
                        using (this._dataReader = this._command.ExecuteReader())
                        {
                            if (this._dataReader.HasRows)
                            {
                                while (this._dataReader.Read())
                                {
                                    result.Add(new TransferSwitchModel()
                                    {
                                        id = Convert.ToInt32(this._dataReader[ID]),
                                        name = this._dataReader[NAME].ToString()
                                    });
                                }
                            }
                        }
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                this.CloseConnection();
            }
        }

        /// <summary>
        /// Lists the controllers linked to the named model for one frequency id. The link table is
        /// joined to the controller table on the controller id.
        /// </summary>
        public List<ControllerModel> GetControllers(string model, int frequencyId)
        {
            List<ControllerModel> result = new List<ControllerModel>();

            this._queryBuilder = new StringBuilder();
            this._queryBuilder.AppendFormat("SELECT {0}.* ", CONTROLLER_TABLE);
            this._queryBuilder.AppendFormat("FROM {0}, {1}, {2} ", MODEL_CONTROLLER_TABLE, CONTROLLER_TABLE, "model");
            this._queryBuilder.AppendFormat("WHERE {0} = {1}.{2} ", "id_model", "model", ID);
            this._queryBuilder.AppendFormat("AND {0} = {1}.{2} ", ID_CONTROLLER, CONTROLLER_TABLE, ID);
            // The frequency id is formatted into the text. Only the model name goes through a
            // parameter.
            this._queryBuilder.AppendFormat("AND {0} = {1} ", ID_FREQUENCY, frequencyId);
            this._queryBuilder.AppendFormat("AND {0}.{1} = @model ", "model", NAME);
            
            try
            {
                using (this._connexion = new SQLiteConnection(this._connectionString))
                {
                    this.OpenConnection();
                    using (this._command = new SQLiteCommand(this._queryBuilder.ToString(), this._connexion))
                    {
                        this._command.Parameters.AddWithValue("@model", model);
                        using (this._dataReader = this._command.ExecuteReader())
                        {
                            if (this._dataReader.HasRows)
                            {
                                while (this._dataReader.Read())
                                {
                                    result.Add(new ControllerModel()
                                    {
                                        id = Convert.ToInt32(this._dataReader[ID]),
                                        name = this._dataReader[NAME].ToString()
                                    });
                                }
                            }
                        }
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                this.CloseConnection();
            }
        }

        /// <summary>
        /// Lists the cooling systems linked to the named model for one frequency id, built the same
        /// way as GetControllers with the cooling system tables.
        /// </summary>
        public List<CoolingSystemModel> GetCoolingSystems(string model, int frequencyId)
        {
            List<CoolingSystemModel> result = new List<CoolingSystemModel>();

            this._queryBuilder = new StringBuilder();
            this._queryBuilder.AppendFormat("SELECT {0}.* ", COOLING_SYSTEM_TABLE);
            this._queryBuilder.AppendFormat("FROM {0}, {1}, {2} ", MODEL_COOLING_SYSTEM_TABLE, COOLING_SYSTEM_TABLE, "model");
            this._queryBuilder.AppendFormat("WHERE {0} = {1}.{2} ", "id_model", "model", ID);
            this._queryBuilder.AppendFormat("AND {0} = {1}.{2} ", ID_COOLING_SYSTEM, COOLING_SYSTEM_TABLE, ID);
            this._queryBuilder.AppendFormat("AND {0} = {1} ", ID_FREQUENCY, frequencyId);
            this._queryBuilder.AppendFormat("AND {0}.{1} = @model ", "model", NAME);

            try
            {
                using (this._connexion = new SQLiteConnection(this._connectionString))
                {
                    this.OpenConnection();
                    using (this._command = new SQLiteCommand(this._queryBuilder.ToString(), this._connexion))
                    {
                        this._command.Parameters.AddWithValue("@model", model);
                        using (this._dataReader = this._command.ExecuteReader())
                        {
                            if (this._dataReader.HasRows)
                            {
                                while (this._dataReader.Read())
                                {
                                    result.Add(new CoolingSystemModel()
                                    {
                                        id = Convert.ToInt32(this._dataReader[ID]),
                                        name = this._dataReader[NAME].ToString()
                                    });
                                }
                            }
                        }
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // As in every method here, CloseConnection runs after the using blocks have
                // disposed the connection and command, and even when the query throws.
                this.CloseConnection();
            }
        }
    }
}
