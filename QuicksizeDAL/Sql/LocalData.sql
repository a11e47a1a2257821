-- LocalData.db: reference lists and the user's profiles (with the tables their joins need).
-- Build: sqlite3 LocalData.db < LocalData.sql
-- profile_requirements is in its shape before ProfilesDAO.AjouterRequirementsAvril2021 (which adds ce, cm, eac, rohs).

CREATE TABLE alt_temp_rise_duty(id INTEGER PRIMARY KEY, name TEXT, temp NUMERIC);
CREATE TABLE application(id INTEGER PRIMARY KEY, name TEXT);
CREATE TABLE country(id INTEGER PRIMARY KEY, name TEXT);
CREATE TABLE frequency(id INTEGER PRIMARY KEY, name TEXT);
CREATE TABLE fuel_type(id INTEGER PRIMARY KEY, name TEXT);
CREATE TABLE genset_application(id INTEGER PRIMARY KEY, name TEXT);
CREATE TABLE iso_8528(id INTEGER PRIMARY KEY, name TEXT, voltage_dip REAL, frequency_dip REAL);
CREATE TABLE language(id INTEGER PRIMARY KEY, name TEXT, iso_2_letters TEXT, iso_3_letters TEXT);
CREATE TABLE load_connection(id INTEGER PRIMARY KEY, name TEXT, one_phase TEXT, pos INTEGER);
CREATE TABLE load_unit(id INTEGER PRIMARY KEY, name TEXT);
CREATE TABLE unit_category(id INTEGER PRIMARY KEY, name TEXT);
CREATE TABLE voltage(id INTEGER PRIMARY KEY, name TEXT);

CREATE TABLE profile_electrical(id INTEGER PRIMARY KEY AUTOINCREMENT, id_voltage INTEGER, phase INTEGER, id_frequency INTEGER, id_alt_temp_rise_duty INTEGER, qte_gens INTEGER);
CREATE TABLE profile_engine(id INTEGER PRIMARY KEY AUTOINCREMENT, id_fuel_type INTEGER, id_genset_application_level INTEGER, max_load REAL, min_load REAL);
CREATE TABLE profile_requirements(id INTEGER PRIMARY KEY AUTOINCREMENT, id_iso_8528 INTEGER, voltage_dip REAL, frequency_dip REAL, harmonic_distorsion REAL,
  seismic INTEGER, ul_2200 INTEGER, csa INTEGER);
CREATE TABLE profile_site(id INTEGER PRIMARY KEY AUTOINCREMENT, id_country INTEGER, id_unit_category INTEGER, altitude INTEGER, max_ambiant_temp INTEGER, id_application INTEGER);

-- ids of AltTempRiseDutyModel.C*_ID
INSERT INTO alt_temp_rise_duty VALUES (1, '150C_STANDBY', 150), (2, '130C_STANDBY', 130), (3, '125C_PRIME', 125), (4, '105C_PRIME', 105),
  (5, '125C_CONTINUOUS', 125), (6, '105C_CONTINUOUS', 105), (7, '80C_CONTINUOUS', 80), (8, '143C_STANDBY', 143), (9, '163C_STANDBY', 163);
INSERT INTO application(name) VALUES ('AMUSEMENT_PARK'), ('AND_WATER_UTILITIES'), ('ANIMAL_HOSPITALS'), ('APARTMENT_CONDOS'), ('ARRA_FUNDING'),
  ('BANKS'), ('BOWLING_CENTER'), ('CASINO'), ('CONSTRUCTION'), ('CORRECTIONAL'), ('DATA_CENTER'), ('EDUCATIONAL'), ('ELECTR_CONTRACTOR'),
  ('EXPORT'), ('EXPORT_GOV_PROJECT'), ('FINANCIAL'), ('FIRE_STATIONS'), ('FUNERAL_HOMES'), ('GROCERY_STORES'), ('HI_RISE_APARTMENTS'),
  ('HI_RISE_CONDO'), ('HOSPITAL'), ('HOTELS_MOTELS'), ('LIVESTOCK_FARMS'), ('LOCAL_GOVERNMENT'), ('MANUFACTURING'), ('MARINE'), ('MILITARY'),
  ('MINING'), ('MINI_MART_GAS_STATION'), ('MULTI_FAMILY'), ('NURSING_HOME_ASSISTED_LIVING'), ('OFFICES'), ('OIL_GAS'), ('OTHER'),
  ('POLICE_STATIONS'), ('RESTAURANTS'), ('SCHOOLS'), ('STORES'), ('TELECOMMUNICATIONS'), ('TOWABLE'), ('TRANSPORTATION'),
  ('US_GOVT_PROJECTS'), ('UTILITIES');
-- names as distributorDAO.GetNearestDistributor compares them
INSERT INTO country VALUES (1, 'United States'), (2, 'Canada'), (3, 'Mexico'), (4, 'France'), (5, 'Italy'), (6, 'Spain');
INSERT INTO frequency VALUES (1, '50'), (2, '60');
-- ids of FuelTypeModel.ID_*
INSERT INTO fuel_type VALUES (1, 'DIESEL'), (2, 'LP_VAPOR'), (3, 'LP_LIQUID'), (4, 'NATURAL_GAS'), (5, 'WELL_HEAD_GAS'), (6, 'DUAL_FUEL');
INSERT INTO genset_application VALUES (1, 'STATIONARY_EMERGENCY'), (2, 'STATIONARY_EMERGENCY_T4'), (3, 'STATIONARY_NON_EMERGENCY'),
  (4, 'NONROAD'), (5, 'FUEL_OPTIMIZED'), (6, 'EMISSION_OPTIMIZED_EMEA');
-- ISO 8528-5 performance classes: transient voltage and frequency deviation on load increase
INSERT INTO iso_8528 VALUES (1, 'G1', 0.25, 0.15), (2, 'G2', 0.20, 0.10), (3, 'G3', 0.15, 0.07);
INSERT INTO language VALUES (1, 'English', 'EN', 'ENG'), (2, 'Français', 'FR', 'FRA'), (3, 'Español', 'ES', 'SPA');
-- ids 2, 5 and 6 are the one-phase connections (LoadConnectionDAO)
INSERT INTO load_connection VALUES (1, '3_PHASES', 'false', 1), (2, 'LOAD_PHASE_AB', 'true', 2), (3, 'LOAD_PHASE_BC', 'false', 3),
  (4, 'LOAD_PHASE_AC', 'false', 4), (5, 'LOAD_PHASE_AN', 'true', 5), (6, 'LOAD_PHASE_BN', 'true', 6), (7, 'LOAD_PHASE_CN', 'false', 7);
-- order of LoadUnitsEnum
INSERT INTO load_unit VALUES (1, 'KW'), (2, 'KWE'), (3, 'KWM'), (4, 'KVA'), (5, 'AMPS'), (6, 'DC_VOLTAGE'), (7, 'HP'), (8, 'BTU_HR'), (9, 'TONS');
INSERT INTO unit_category VALUES (1, 'ENGLISH'), (2, 'INTERNATIONAL');
INSERT INTO voltage VALUES (1, '120/240'), (2, '208/120'), (3, '240/120'), (4, '480/277'), (5, '600/347'), (6, '400/230'), (7, '230');
