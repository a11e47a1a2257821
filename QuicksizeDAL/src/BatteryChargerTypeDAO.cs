/*
 * Loads the battery charger types from the JSON text in Resources.BatteryTypes and, when a phase
 * is given, narrows each type to its rectifiers of that phase. Filtered types are rebuilt as new
 * objects, so a type with no rectifier of that phase drops out of the result.
 */
using Newtonsoft.Json;
using QuickSizeBO;
using System.Collections.Generic;
using System.Data.SQLite;
using UnityEngine;

namespace QuicksizeDAL
{
    public class BatteryChargerTypeDAO
    {

        public List<BatteryChargerTypeModel> GetBatteryChargerTypes(int phase = 0)
        {

            string BatteryTypesString = Resources.BatteryTypes;

            List<BatteryChargerTypeModel> BatteryChargerTypesFiter = new List<BatteryChargerTypeModel>();
            
            List<BatteryChargerTypeModel> vBatteryChargerTypes = JsonConvert.DeserializeObject<List<BatteryChargerTypeModel>>(BatteryTypesString);

            //filter rectifier by phase
            if (phase != 0)
            {
                foreach (var type in vBatteryChargerTypes)
                {
                    foreach (BatteryChargerTypeRectifierModel rectifier in type.list_type_rectifiers)
                    {
                        if (rectifier.phase == phase)
                        {
                            // Types are matched by id, so a type with several rectifiers of this
                            // phase yields one entry that collects them all, in source order.
                            if (BatteryChargerTypesFiter.Exists(x => x.id == type.id))
                                BatteryChargerTypesFiter.Find(x => x.id == type.id).list_type_rectifiers.Add(rectifier);
                            else
                            {
                                List<BatteryChargerTypeRectifierModel> list_type_rectifiers = new List<BatteryChargerTypeRectifierModel>();
                                list_type_rectifiers.Add(rectifier);
                                // A new model is built so that its rectifier list holds only the
                                // matching rectifiers; only id, name and that list are copied from
                                // the deserialized type.
                                BatteryChargerTypesFiter.Add(new BatteryChargerTypeModel()
                                {
                                    id = type.id,
                                    name = type.name,
                                    list_type_rectifiers = list_type_rectifiers
                                });
                            }
                        }
                    }
                }

            }
            else
            {
                // Phase 0 means no filter, and the deserialized list is returned unchanged.
                BatteryChargerTypesFiter = vBatteryChargerTypes;
            }


            return BatteryChargerTypesFiter;
        }
    }
}
