-- GensetData.db: generators and their models, quickspec options, distributors, revision, reports,
-- and the GENSET_DATA tables of the spec options (CONTROL, OPTION, ...) with their translations.
-- Build: sqlite3 GensetData.db < GensetData.sql
-- Ids of voltage, frequency, fuel_type, genset_application, alt_temp_rise_duty, country and language are those of LocalData.sql.

-- Generators (GeneratorDAO.GetAllGenerators); alt_temp_rise_<t>C: kW rating at that alternator temperature rise, NULL if none.
-- Coefficients x1..x4 of the dip and recovery time polynomials (1st to 4th power of the load ratio).
CREATE TABLE model(id INTEGER PRIMARY KEY AUTOINCREMENT, name TEXT);
CREATE TABLE generator(id INTEGER PRIMARY KEY AUTOINCREMENT, id_model INTEGER, id_voltage INTEGER, id_frequency INTEGER, phase INTEGER,
  id_fuel_type INTEGER, id_genset_application_level INTEGER,
  seismic INTEGER DEFAULT 0, ul2200 INTEGER DEFAULT 0, csa INTEGER DEFAULT 0, ce INTEGER DEFAULT 0, cm INTEGER DEFAULT 0, eac INTEGER DEFAULT 0, rohs INTEGER DEFAULT 0,
  alt_temp_rise_80C REAL, alt_temp_rise_105C REAL, alt_temp_rise_125C REAL, alt_temp_rise_130C REAL, alt_temp_rise_143C REAL, alt_temp_rise_150C REAL, alt_temp_rise_163C REAL,
  base_alt REAL, base_alt_derate REAL, slope_alt_derate REAL, base_temp REAL, base_temp_derate REAL, slope_temp_derate REAL,
  base_kva REAL, starting_kw REAL, starting_kva REAL, base_freq_dip_kw REAL, base_freq_dip REAL, k_factor REAL, regen_kw REAL, sub_trans_react REAL,
  freq_x1 REAL, freq_x2 REAL, freq_x3 REAL, freq_x4 REAL, freq_t REAL, freq_t_x1 REAL, freq_t_x2 REAL, freq_t_x3 REAL, freq_t_x4 REAL,
  alt_x1 REAL, alt_x2 REAL, alt_x3 REAL, alt_x4 REAL, alt_t REAL, alt_t_x1 REAL, alt_t_x2 REAL, alt_t_x3 REAL, alt_t_x4 REAL);
CREATE TABLE generator_country(id_generator INTEGER, id_country INTEGER);

-- Quickspec options of the models
CREATE TABLE battery(id INTEGER PRIMARY KEY AUTOINCREMENT, name TEXT);
CREATE TABLE model_battery(id_battery INTEGER, min_kw REAL, max_kw REAL, id_fuel_type INTEGER);
CREATE TABLE bookmark_document(id_model INTEGER, bookmark TEXT, document TEXT, id_fuel_type INTEGER, id_model_battery INTEGER,
  id_enclosure_option INTEGER, id_fuel_tank_option INTEGER, id_accessory INTEGER);
CREATE TABLE literature_kit(id INTEGER PRIMARY KEY AUTOINCREMENT, name TEXT);
CREATE TABLE warranty(id INTEGER PRIMARY KEY AUTOINCREMENT, name TEXT);
CREATE TABLE model_warranty(id_model INTEGER, id_alt_temp_rise_duty INTEGER, id_warranty INTEGER);
CREATE TABLE subbase_fuel_tank(id_model INTEGER, id_alt_temp_rise_duty INTEGER, id_warranty INTEGER);
CREATE TABLE silencer(id INTEGER PRIMARY KEY AUTOINCREMENT, name TEXT);
CREATE TABLE model_silencer(id_model INTEGER, id_silencer INTEGER, ul2200 INTEGER);
CREATE TABLE model_subbase_fuel_tank(id INTEGER PRIMARY KEY AUTOINCREMENT, id_model INTEGER, number_of_gallons INTEGER, csa_certified_engine INTEGER,
  state_tank INTEGER, engineering_special_only INTEGER);
CREATE TABLE fuel_tank_option(id INTEGER PRIMARY KEY AUTOINCREMENT, name TEXT);
CREATE TABLE model_fuel_tank_option(id_model INTEGER, id_fuel_tank_option INTEGER, state INTEGER);
CREATE TABLE enclosure_material(id INTEGER PRIMARY KEY AUTOINCREMENT, name TEXT);
CREATE TABLE enclosure_type(id INTEGER PRIMARY KEY AUTOINCREMENT, name TEXT);
CREATE TABLE model_enclosure(id_model INTEGER, id_enclosure_type INTEGER, id_enclosure_material INTEGER);
CREATE TABLE enclosure_option(id INTEGER PRIMARY KEY AUTOINCREMENT, name TEXT);
CREATE TABLE model_enclosure_option(id_model INTEGER, id_enclosure_option INTEGER, id_enclosure_type INTEGER);
CREATE TABLE circuit_breaker_rating(id INTEGER PRIMARY KEY AUTOINCREMENT, name TEXT);
CREATE TABLE circuit_breaker_amp(id_model INTEGER, id_rating INTEGER, value INTEGER);
CREATE TABLE starting_voltage(id INTEGER PRIMARY KEY AUTOINCREMENT, value INTEGER);
CREATE TABLE model_starting_voltage(id_model INTEGER, id_starting_voltage INTEGER, id_frequency INTEGER);
CREATE TABLE model_circuit_number(id_model INTEGER, kw INTEGER, number INTEGER);
CREATE TABLE model_sound_level(id_model INTEGER, sound_level INTEGER, dba TEXT);
CREATE TABLE air_cleaner(id INTEGER PRIMARY KEY AUTOINCREMENT, name TEXT);
CREATE TABLE model_air_cleaner(id_model INTEGER, id_air_cleaner INTEGER, ul2200 INTEGER);
CREATE TABLE accessory(id INTEGER PRIMARY KEY AUTOINCREMENT, name TEXT);
CREATE TABLE model_accessory(id_model INTEGER, id_accessory INTEGER, ul2200 INTEGER);
CREATE TABLE contact_kit(id INTEGER PRIMARY KEY AUTOINCREMENT, name TEXT);
CREATE TABLE model_contact_kit(id_model INTEGER, id_contact_kit INTEGER, ul2200 INTEGER);
CREATE TABLE transfer_switch(id INTEGER PRIMARY KEY AUTOINCREMENT, name TEXT);
CREATE TABLE controller(id INTEGER PRIMARY KEY AUTOINCREMENT, name TEXT);
CREATE TABLE model_controller(id_model INTEGER, id_controller INTEGER, id_frequency INTEGER);
CREATE TABLE cooling_system(id INTEGER PRIMARY KEY AUTOINCREMENT, name TEXT);
CREATE TABLE model_cooling_system(id_model INTEGER, id_cooling_system INTEGER, id_frequency INTEGER);

-- Distributors and revision
CREATE TABLE distributor(id INTEGER PRIMARY KEY AUTOINCREMENT, zipcode TEXT, city TEXT, county TEXT, state TEXT,
  Dist_1_Name TEXT, Dist_1_Adress TEXT, Dist_1_City TEXT, Dist_1_State TEXT, Dist_1_Zip TEXT, Dist_1_Phone TEXT, Dist_1_Phone2 TEXT,
  Dist_1_Website TEXT, Dist_1_Mail TEXT, Dist_1_AM_Email TEXT,
  Dist_2_Name TEXT, Dist_2_Adress TEXT, Dist_2_City TEXT, Dist_2_State TEXT, Dist_2_Zip TEXT, Dist_2_Phone TEXT, Dist_2_Phone2 TEXT,
  Dist_2_Website TEXT, Dist_2_Mail TEXT, Dist_2_AM_Email TEXT, Country TEXT);
CREATE TABLE revision(major INTEGER, minor INTEGER);

-- Reports
CREATE TABLE language(id INTEGER PRIMARY KEY, name TEXT, iso_2_letters TEXT, iso_3_letters TEXT);
CREATE TABLE report(id INTEGER PRIMARY KEY AUTOINCREMENT, id_calculator INTEGER);
CREATE TABLE report_translation(id_report INTEGER, id_language INTEGER, translation TEXT);
CREATE TABLE report_project_parameter(id_report INTEGER, id_project_parameter INTEGER, pos INTEGER, col INTEGER);
CREATE TABLE report_generator_property(id_report INTEGER, id_generator_property INTEGER, pos INTEGER, col INTEGER);
CREATE TABLE report_field(id INTEGER PRIMARY KEY AUTOINCREMENT, name TEXT);
CREATE TABLE report_fields(id_report INTEGER, id_report_field INTEGER);
CREATE TABLE report_field_translation(id_report_field INTEGER, id_language INTEGER, translation TEXT);
CREATE TABLE project(id INTEGER PRIMARY KEY AUTOINCREMENT, name TEXT, customer_name TEXT, customer_contact TEXT);
CREATE TABLE unit(id INTEGER PRIMARY KEY AUTOINCREMENT, name TEXT);
CREATE TABLE unit_translation(id_unit INTEGER, id_language INTEGER, translation TEXT);
CREATE TABLE calculator(id INTEGER PRIMARY KEY AUTOINCREMENT, name TEXT);
CREATE TABLE calculator_translation(id_calculator INTEGER, id_language INTEGER, result_translation TEXT);
CREATE TABLE calculator_result(id_project INTEGER, id_calculator INTEGER, id_unit INTEGER, value TEXT);
CREATE TABLE generator_property(id INTEGER PRIMARY KEY AUTOINCREMENT, id_unit INTEGER);
CREATE TABLE generator_property_translation(id_generator_property INTEGER, id_language INTEGER, translation TEXT);
CREATE TABLE generator_property_value(id INTEGER PRIMARY KEY AUTOINCREMENT, id_generator_property INTEGER, id_generator INTEGER, value TEXT);
CREATE TABLE generator_property_value_translation(id_generator_property_value INTEGER, id_language INTEGER, translation TEXT);
CREATE TABLE calculator_generator_property(id_calculator INTEGER, id_generator_property INTEGER);
CREATE TABLE calculator_user_input(id INTEGER PRIMARY KEY AUTOINCREMENT, id_calculator INTEGER, id_unit INTEGER);
CREATE TABLE calculator_user_input_translation(id_user_input INTEGER, id_language INTEGER, translation TEXT);
CREATE TABLE calculator_user_input_value(id INTEGER PRIMARY KEY AUTOINCREMENT, id_calculator_user_input INTEGER, id_project INTEGER, id_generator INTEGER, value TEXT);
CREATE TABLE calculator_user_input_value_translation(id_input_value INTEGER, id_language INTEGER, translation TEXT);

-- GENSET_DATA: spec options of the Word templates (GensetDataDAO, CONTROL, OPTION, GROUPED_BOOKMARK, TranslationDAO)
CREATE TABLE CONTROL(ID_CONTROL INTEGER PRIMARY KEY, CONTROL_NAME TEXT);
CREATE TABLE OPTION(ID_OPTION INTEGER PRIMARY KEY, ID_CONTROL INTEGER, ID_TEMPLATE_DOC INTEGER, VALUE_CODE TEXT, BOOKMARK TEXT, BRIVETIA_CODE TEXT);
CREATE TABLE DETERMINE(ID_OPTION INTEGER, ID_OPTION_FATHER INTEGER, POSSIBILITY INTEGER);
CREATE TABLE TEMPLATE_DOC(ID_TEMPLATE_DOC INTEGER PRIMARY KEY, TEMPLATE_NAME TEXT);
CREATE TABLE VARIABLE(ID_VARIABLE INTEGER PRIMARY KEY, ID_OPTION INTEGER, VAR_NAME TEXT, VAR_VALUE TEXT);
CREATE TABLE GROUPED_BOOKMARK(ID_GROUPED_BOOKMARK INTEGER PRIMARY KEY, BOOKMARK_NAME TEXT, ID_TEMPLATE_DOC INTEGER NOT NULL);
CREATE TABLE OPTION_GROUP(ID_GROUPED_BOOKMARK INTEGER, ID_OPTION INTEGER);
CREATE TABLE sys_languageid(ID INTEGER PRIMARY KEY, VALUE TEXT);
CREATE TABLE sys_translations(LANGUAGEID INTEGER, NAME TEXT, KEY TEXT, VALUE TEXT);

INSERT INTO revision VALUES (1, 0);
INSERT INTO language VALUES (1, 'English', 'EN', 'ENG'), (2, 'Français', 'FR', 'FRA'), (3, 'Español', 'ES', 'SPA');
INSERT INTO sys_languageid VALUES (1, 'en'), (2, 'fr'), (3, 'es');
