/*
 * Deserializes the UPS types from Resources.UPSTypes, can set both power factors for non-linear
 * loads, and can filter the result by phase.
 */
using Newtonsoft.Json;
using QuickSizeBO;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using UnityEngine;

namespace QuicksizeDAL
{
    public class UPSTypeDAO
    {
        public List<UPSTypeModel> GetUPSTypes(int phase = 0, bool non_linear = false)
        {
            string UPSTypesString = Resources.UPSTypes;
            
            List<UPSTypeModel> vUPSTypes = JsonConvert.DeserializeObject<List<UPSTypeModel>>(UPSTypesString);

            //Select power factor
            if (non_linear)
            {
                // Every type's RPF and SPF are set to 0.9 before the phase filter. The list is
                // deserialized again on each call, so the change does not carry into later calls.
                foreach (var type in vUPSTypes)
                {
                    type.RPF = 0.9;
                    type.SPF = 0.9;
                }
            }

            // Phase 0 returns all types, while phase 3, for example, keeps only types whose phase
            // is 3.
            return phase != 0 ? vUPSTypes.Where(x => x.phase == phase).ToList() : vUPSTypes;
        }
    }
}
