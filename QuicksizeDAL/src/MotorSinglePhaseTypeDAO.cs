/*
 * Deserializes the JSON text in Resources.MotorSinglePhaseTypes into a list of
 * MotorSinglePhaseTypeModel, parsing it again on every call and returning it unfiltered.
 */
using Newtonsoft.Json;
using QuickSizeBO;
using System.Collections.Generic;
using System.Data.SQLite;
using UnityEngine;

namespace QuicksizeDAL
{
    public class MotorSinglePhaseTypeDAO
    {

        public List<MotorSinglePhaseTypeModel> GetMotorSinglePhaseTypes()
        {

            string MotorSinglePhaseTypesString = Resources.MotorSinglePhaseTypes;

            return JsonConvert.DeserializeObject<List<MotorSinglePhaseTypeModel>>(MotorSinglePhaseTypesString);
        }
    }
}
