/*
 * Enclosure property that adds a soundLevel number and a dba string to id and name; its constant
 * ids run 1 to 4 and 6 to 7.
 */
using System.Collections.Generic;

namespace QuickSizeBO.Quickspec
{
    public class EnclosureModel : GenericPropertyModel
    {
        public const int SOUND = 1;
        public const int WEATHER = 2;
        public const int KD_SL1 = 3;
        public const int KD_SL2 = 4;
        public const int SOUND_LEVEL_1 = 6;
        public const int SOUND_LEVEL_2 = 7;

        public int soundLevel { get; set; }

        public string dba { get; set; }

        /// <summary>
        /// One static list holding 1 through 6, shared by every instance.
        /// </summary>
        public static List<int> soundLevels = new List<int>() { 1, 2, 3, 4, 5, 6};
    }
}
