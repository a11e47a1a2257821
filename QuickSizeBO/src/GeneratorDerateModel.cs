namespace QuickSizeBO
{
    /// <summary>
    /// Site derating of a generator (altitude and temperature, as fractions) and its derated ratings.
    /// </summary>
    public class GeneratorDerateModel
    {
        public double altitude_derate { get; set; }
        public double temperature_derate { get; set; }
        /// <summary>
        /// The generator's ratings once both site derates are applied.
        /// </summary>
        public double derated_kw { get; set; }
        public double derated_kva { get; set; }
    }
}
