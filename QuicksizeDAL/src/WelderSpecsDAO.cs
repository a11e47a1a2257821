/*
 * Deserializes the welder specs from Resources.WelderSpecs and returns one entry, matched by phase
 * and AC/DC when a phase is given.
 */
using Newtonsoft.Json;
using QuickSizeBO;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Linq;
using UnityEngine;

namespace QuicksizeDAL
{
    public class WelderSpecsDAO
    {

        public WelderSpecs GetWelderType(int phase = 0 , string ACDC = "AC")
        {

            string WelderTypesString = Resources.WelderSpecs;

            List<WelderSpecs> vWelderList = JsonConvert.DeserializeObject<List<WelderSpecs>>(WelderTypesString);

            //filter welder by phase and AC/DC
            if (phase != 0)
            {
                // ACDC is compared with case-sensitive Equals, and First throws
                // InvalidOperationException when no entry matches both values.
                return vWelderList.Where(x=>x.phase ==phase && x.ACDC.Equals(ACDC)).First();
            }
            else
            {
                // Phase 0 ignores ACDC and returns the first entry, or null if the list is empty.
                return vWelderList.FirstOrDefault();
            }
        }
    }
}
