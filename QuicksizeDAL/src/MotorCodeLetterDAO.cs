/*
 * Deserializes the JSON text in Resources.MotorCodeLetters into a list of MotorCodeLetterModel,
 * parsing it again on every call and returning it unfiltered.
 */
using Newtonsoft.Json;
using QuickSizeBO;
using System.Collections.Generic;
using System.Data.SQLite;
using UnityEngine;

namespace QuicksizeDAL
{
    public class MotorCodeLetterDAO
    {

        public List<MotorCodeLetterModel> GetMotorCodeLetters()
        {

            string MotorCodeLettersString = Resources.MotorCodeLetters;

            return JsonConvert.DeserializeObject<List<MotorCodeLetterModel>>(MotorCodeLettersString);
        }
    }
}
