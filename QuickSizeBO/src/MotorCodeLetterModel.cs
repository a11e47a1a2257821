using System;

namespace QuickSizeBO
{
    /// <summary>
    /// NEMA code letter: locked rotor kVA per HP
    /// </summary>
    public class MotorCodeLetterModel : Translatable
    {
        public int id { get; set; }
        public String name { get; set; }
        /// <summary>
        /// Locked rotor kVA per HP is given as a min–max range for each letter.
        /// </summary>
        public double kva_hp_min { get; set; }
        public double kva_hp_max { get; set; }
    }
}
