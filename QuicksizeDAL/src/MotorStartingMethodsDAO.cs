/*
 * Deserializes the JSON text in Resources.MotorStartingMethods into a list of
 * MotorStartingMethodModel, parsing it again on every call and returning it unfiltered.
 */
using Newtonsoft.Json;
using QuickSizeBO;
using System.Collections.Generic;
using System.Data.SQLite;
using UnityEngine;

namespace QuicksizeDAL
{
    public class MotorStartingMethodsDAO
    {

        public List<MotorStartingMethodModel> GetMotorStartingMethods()
        {

            string MotorStartingMethodsString = Resources.MotorStartingMethods;

            return JsonConvert.DeserializeObject<List<MotorStartingMethodModel>>(MotorStartingMethodsString);
        }
    }
}
