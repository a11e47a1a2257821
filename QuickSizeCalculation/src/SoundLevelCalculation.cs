/*
 * Projects a generator's published sound levels from their reference distance to a distance the
 * user chooses. The reference values are copied into a new model. When a distance is given, one dB
 * correction is added to each level that exists and the result is rounded to one decimal. A null
 * soundLevel returns an empty model.
 */
using System;
using QuickSizeBO;

namespace QuickSizeCalculation
{
    public class SoundLevelCalculation
    {
        #region Public methods

        public SoundLevelCalculatorModel Calculation(ModelSoundLevel soundLevel, decimal? userDistance, double gensetKw)
        {
            int dB_distance = 23;
            SoundLevelCalculatorModel model = new SoundLevelCalculatorModel();

            if (soundLevel != null)
            {
                model.GensetDistance = dB_distance;
                model.GensetWeather = soundLevel.WeatherSoundLevel;
                model.GensetSoundLevel1 = soundLevel.SoundLevel1;
                model.GensetSoundLevel2 = soundLevel.SoundLevel2;

                model.UserDistance = userDistance;

                if (userDistance != null)
                {
                    // 20·log10 of the distance ratio gives 6 dB less per doubling; both distances
                    // first get a quadratic offset in gensetKw. For 500 kW the offset is about
                    // 4.536, so a distance of 46 gives ≈ −5.27 dB, and at 23 the correction is 0.
                    double dB_value = 20 * Math.Log10((dB_distance + ((-8.5448e-07 * Math.Pow(gensetKw, 2)) + (0.0046 * gensetKw) + (2.4496))) / 
                        (Convert.ToDouble(userDistance.Value) + ((-8.5448e-07 * Math.Pow(gensetKw, 2)) + (0.0046 * gensetKw) + (2.4496))));

                    if (soundLevel.WeatherSoundLevel != null)
                        model.UserWeather = Math.Round((decimal)dB_value + (decimal)model.GensetWeather, 1);

                    if (soundLevel.SoundLevel1 != null)
                        model.UserSoundLevel1 = Math.Round((decimal)dB_value + (decimal)model.GensetSoundLevel1, 1);

                    if (soundLevel.SoundLevel2 != null)
                        model.UserSoundLevel2 = Math.Round((decimal)dB_value + (decimal)model.GensetSoundLevel2, 1);
                }
            }

            return model;
        }

        #endregion
    }
}
