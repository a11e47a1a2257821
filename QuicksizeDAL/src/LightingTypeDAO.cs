/*
 * Deserializes the JSON text in Resources.LightingTypes into a list of LightingTypeModel, parsing
 * it again on each call without filtering.
 */
using Newtonsoft.Json;
using QuickSizeBO;
using System.Collections.Generic;
using UnityEngine;

namespace QuicksizeDAL
{
    public class LightingTypeDAO
    {
        public static List<LightingTypeModel> GetLightingTypes()
        {
            string LightingTypesString = Resources.LightingTypes;
            return Newtonsoft.Json.JsonConvert.DeserializeObject<List<LightingTypeModel>>(LightingTypesString);

        }


    }
}
