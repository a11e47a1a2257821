/*
 * Reads the load units (id and name) from the table named by LOAD_UNIT_TABLE and, for a given load
 * object, narrows them to the unit names that kind of load accepts. GetLoadUnitsByLoadType calls
 * GetLoadUnits for the full list and filters it by unit name. The names stored in the database
 * must therefore match the literals used here exactly, including case.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using System.Text;
using QuickSizeBO;

namespace QuicksizeDAL
{
    public class LoadUnitDAO : BaseDAO
    {
        public LoadUnitDAO(string dbPath) : base(dbPath) { }

        public List<LoadUnitModel> GetLoadUnits()
        {
            _dataTable = new DataTable();
            _queryBuilder = new StringBuilder();


            _queryBuilder.AppendFormat("SELECT {0}.{1} AS '{0}_{1}',  ", LOAD_UNIT_TABLE, ID);

            _queryBuilder.AppendFormat("{0}.{1} AS '{0}_{1}' ", LOAD_UNIT_TABLE, NAME);

            _queryBuilder.AppendFormat("FROM {0} ", LOAD_UNIT_TABLE);




            using (_connexion = new SQLiteConnection(_user_connectionString))
            using (_command = new SQLiteCommand(_queryBuilder.ToString(), _connexion))
            {
                _dataAdapter = new SQLiteDataAdapter(_command);

                _dataAdapter.Fill(_dataTable);
            }

            List<LoadUnitModel> models = new List<LoadUnitModel>();

            foreach (DataRow row in _dataTable.Rows)
            {
                var model = new LoadUnitModel()
                {
                    id = Convert.ToInt32(row[LOAD_UNIT_TABLE + '_' + ID]),
                    name = row[LOAD_UNIT_TABLE + '_' + NAME].ToString(),

                };

                models.Add(model);
            }

            return models;
        }

        public List<LoadUnitModel> GetLoadUnitsByLoadType(ALoadInfos load)
        {
            List<LoadUnitModel> models = GetLoadUnits();
            // The switch keys on the exact runtime type name, so a subclass of one of these loads
            // falls to default and gets every unit.
            var type = load.GetType().ToString();
            switch (type)
            {
                // Lighting loads and both miscellaneous loads get KW, KVA and AMPS, and battery
                // charger loads get DC_VOLTAGE as well.
                case "QuickSizeBO.LightingLoad":
                    return models.Where(x=>x.name =="KW"|| x.name == "KVA" || x.name == "AMPS").ToList();
                case "QuickSizeBO.BatteryChargerLoad":
                    return models.Where(x => x.name == "KW" || x.name == "KVA" || x.name == "AMPS" || x.name == "DC_VOLTAGE").ToList();
                // Office equipment, UPS, medical equipment and welder loads break out of the
                // switch, as does any unlisted type, and they receive the unfiltered list.
                case "QuickSizeBO.OfficeEquipmentLoad":
                    break;
                case "QuickSizeBO.MiscLinearLoad":
                    return models.Where(x => x.name == "KW" || x.name == "KVA" || x.name == "AMPS").ToList();
                case "QuickSizeBO.MiscNonLinearLoad":
                    return models.Where(x => x.name == "KW" || x.name == "KVA" || x.name == "AMPS").ToList();
                case "QuickSizeBO.UPSLoad":
                    break;
                case "QuickSizeBO.MedicalEquipmentLoad":
                    break;
                case "QuickSizeBO.WelderLoad":
                    break;
                case "QuickSizeBO.MotorLoad":
                    // Motor loads choose by phase: phase 3 gets HP, KWE, KWM, KVA and AMPS, and
                    // any other phase, such as 1, gets the same set without KVA.
                    var motorLoad = ((MotorLoad)load);
                    if (motorLoad.phase == 3) { return models.Where(x => x.name == "HP" || x.name == "KWE" || x.name == "KWM" || x.name == "KVA" || x.name == "AMPS").ToList(); }
                    else { return models.Where(x => x.name == "HP" || x.name == "KWE" || x.name == "KWM" || x.name == "AMPS").ToList(); }
                    
                case "QuickSizeBO.AirConditionerLoad":
                    return models.Where(x => x.name == "BTU_HR" || x.name == "TONS" || x.name == "AMPS").ToList();                  
                // Fire pump and elevator loads get the full five units at phase 3 but only HP at
                // any other phase.
                case "QuickSizeBO.FirePumpLoad":
                    var firePumpLoad = ((FirePumpLoad)load);
                    if (firePumpLoad.phase == 3) { return models.Where(x => x.name == "HP" || x.name == "KWE" || x.name == "KWM" || x.name == "KVA" || x.name == "AMPS").ToList(); }
                    else { return models.Where(x => x.name == "HP").ToList(); }
                case "QuickSizeBO.ElevatorLoad":
                    var elevatorLoad = ((ElevatorLoad)load);
                    if (elevatorLoad.phase == 3) { return models.Where(x => x.name == "HP" || x.name == "KWE" || x.name == "KWM" || x.name == "KVA" || x.name == "AMPS").ToList(); }
                    else { return models.Where(x => x.name == "HP").ToList(); }
                default:
                    break;
            }
            return models;
        }
    }
}
