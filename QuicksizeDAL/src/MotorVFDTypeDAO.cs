/*
 * Deserializes the JSON text in Resources.MotorVFDTypes into a list of MotorVFDTypeModel, parsing
 * it again on every call without filtering.
 */
using Newtonsoft.Json;
using QuickSizeBO;
using System.Collections.Generic;
using System.Data.SQLite;
using UnityEngine;

namespace QuicksizeDAL
{
    public class MotorVFDTypeDAO
    {

        public List<MotorVFDTypeModel> GetMotorVFDTypes()
        {

            string MotorVFDTypesString = Resources.MotorVFDTypes;

            return JsonConvert.DeserializeObject<List<MotorVFDTypeModel>>(MotorVFDTypesString);
        }

    }
}
