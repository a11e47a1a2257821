/*
 * Estimates the generator's total harmonic voltage distortion from the loads it feeds. Each load's
 * current, as a per-unit share of one unit's base kVA, is split into the fundamental and harmonic
 * orders 3 to 19 and summed across loads. Each harmonic is turned into a voltage through
 * subtransient reactance times order. The result is the root-sum-square of those harmonic
 * voltages, and the loads' harmonic arrays are rewritten in place along the way.
 */
using System;
using System.Collections.Generic;
using QuickSizeBO;

namespace QuickSizeCalculation
{
    public static class HarmonicCalculation
    {
        #region public methods

        public static double Calculate(ProjectModel project_settings, GeneratorModel genset, List<ALoadInfos> listeLoads, int nbGenset)
        {
            double itot = 0;
            double[] icorr = new double[10];
            double[] thd = new double[10];
            double thd_tot = 0;

            // Slot 0 is the fundamental; slot i ≥ 1 lines up with the load's harmonic entry i − 1.
            double[] numOfHarmonics = new double[10] { 1, 3, 5, 7, 9, 11, 13, 15, 17, 19 };

            foreach (ALoadInfos load in listeLoads)
            {
                if (load.individual_current_harmonics == null)
                    load.individual_current_harmonics = new IndividualCurrentHarmonic[9];

                if (load.CurrentHarmonics == null)
                {
                    load.CurrentHarmonics = new System.Collections.ObjectModel.ObservableCollection<IndividualCurrentHarmonic>();
                    for (int i = 0; i < 9; i++)
                        load.CurrentHarmonics.Add(null);
                }
                // Rebuilds the nine working values from the first nine entries of
                // CurrentHarmonics, turning null entries or null values into 0; with eight or
                // fewer entries the existing array is kept.
                if (load.CurrentHarmonics.Count > 8)
                {
                    for (int i = 0; i < 9; i++)
                    {
                        load.individual_current_harmonics[i] = new IndividualCurrentHarmonic(null) { index = i, value = load.CurrentHarmonics[i] != null && load.CurrentHarmonics[i].value != null ? load.CurrentHarmonics[i].value : 0 };
                    }
                }

                // Harmonic case
                if (load.GetType().ToString().Equals("QuickSizeBO.UPSLoad"))
                {
                    QuickSizeBO.UPSLoad current_load = (QuickSizeBO.UPSLoad)load;
                    if (current_load.input_filtering != null && current_load.input_filtering == true)
                    {
                        foreach (var harmonic in current_load.individual_current_harmonics)
                        {
                            if (harmonic != null)
                                harmonic.value = (harmonic.value == null ? (double?)null : Convert.ToDouble(harmonic.value) * 0.6);
                        }
                    }
                }

                // The load's running kVA shared across nbGenset units, divided by one unit's base
                // kVA.
                var ifund = (double)load.calculation_result.RunningLoadCalculation.kVA / nbGenset / genset.base_kva;
                itot += ifund;

                var ihc = new double[10];
                for (int i = 0; i < 10; i++)
                {
                    if (i == 0)
                        ihc[i] = ifund;
                    else
                        ihc[i] = ifund * (load.individual_current_harmonics[i - 1]?.value ?? 0);
                    icorr[i] += ihc[i];
                }
            }

            for (int i = 0; i < 10; i++)
            {
                if (itot > 0)
                    icorr[i] /= itot;
                if (i == 0)
                    thd[i] = 0;
                else
                {
                    // When itot > 0, dividing by itot and multiplying by it again cancels, leaving
                    // X''·h·(summed harmonic current). For example, 0.5 pu with a 5th value of 0.3
                    // and X'' 0.12 gives 0.09.
                    thd[i] = genset.sub_trans_react * numOfHarmonics[i] * icorr[i] * itot;

                    thd[i] = Math.Pow(thd[i], 2);
                    thd_tot += thd[i];
                }
            }

            return Math.Sqrt(thd_tot);
        }

        #endregion
    }
}
