namespace QuickSizeBO {
    /// <summary>
    /// Model Sound level
    /// </summary>
    public class ModelSoundLevel {
        /// <summary>
        /// Id of teh generator
        /// </summary>
        public int GeneratorId { get; set; }

        /// <summary>
        /// Weather sound level
        /// </summary>
        public decimal? WeatherSoundLevel { get; set; }

        /// <summary>
        /// Without
        /// </summary>
        public decimal? SoundLevel1 { get; set; }

        /// <summary>
        /// With
        /// </summary>
        public decimal? SoundLevel2 { get; set; }

        /// <summary>
        /// Default
        /// </summary>
        public ModelSoundLevel() { }
    }
}
