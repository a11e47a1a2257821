/*
 * Deserializes the JSON text in Resources.MotorDataModels into a list of MotorDataModel, parsing
 * it again on every call without filtering.
 */
using Newtonsoft.Json;
using QuickSizeBO;
using System.Collections.Generic;
using System.Data.SQLite;
using UnityEngine;

namespace QuicksizeDAL
{
    public class MotorDataDAO
    {

        public List<MotorDataModel> GetMotorDatas()
        {

            string MotorDataModelsString = Resources.MotorDataModels;

            return JsonConvert.DeserializeObject<List<MotorDataModel>>(MotorDataModelsString);
        }
    }
}
