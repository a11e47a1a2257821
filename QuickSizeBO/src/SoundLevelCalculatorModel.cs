/*
 * Nullable inputs for a sound level tool, kept as two parallel sets: Genset values and User
 * values. Each set has a distance, a weather value and two sound levels. This class performs no
 * computation on them.
 */
namespace QuickSizeBO
{
    public class SoundLevelCalculatorModel
    {
        public decimal? GensetDistance { get; set; }

        public decimal? GensetWeather { get; set; }

        public decimal? GensetSoundLevel1 { get; set; }

        public decimal? GensetSoundLevel2 { get; set; }

        public decimal? UserDistance { get; set; }

        public decimal? UserWeather { get; set; }

        public decimal? UserSoundLevel1 { get; set; }

        public decimal? UserSoundLevel2 { get; set; }
    }
}
