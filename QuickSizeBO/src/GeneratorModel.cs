/*
 * Carries a generator's catalogue data, namely ratings by alternator temperature rise, derating
 * factors and performance figures, together with the results of sizing it. The constructor creates
 * every array and dictionary and the derate and acceptance objects, so callers can write into them
 * straight away. SetRatedkW is the only logic: it picks rated_kw from the rating that matches a
 * duty's temperature.
 */
using System;
using System.Collections.Generic;

namespace QuickSizeBO
{
    public class GeneratorModel
    {
        #region public
        public String name { get; set; }
        public int phase { get; set; }

        //Ratings (kW) by alternator temperature rise; null when the generator has none
        public double? alt_temp_rise_80C { get; set; }
        public double? alt_temp_rise_105C { get; set; }
        public double? alt_temp_rise_125C { get; set; }
        public double? alt_temp_rise_130C { get; set; }
        public double? alt_temp_rise_143C { get; set; }
        public double? alt_temp_rise_150C { get; set; }
        public double? alt_temp_rise_163C { get; set; }
        /// <summary>
        /// Written by SetRatedkW; 0 when the duty's temperature rise has no rating.
        /// </summary>
        public double rated_kw { get; set; }

        //Derating
        public double base_alt { get; set; }
        public double base_alt_derate { get; set; }
        public double slope_alt_derate { get; set; }
        public double base_temp { get; set; }
        public double base_temp_derate { get; set; }
        public double slope_temp_derate { get; set; }

        //Performance
        public double base_kva { get; set; }
        public double starting_kw { get; set; }
        public double starting_kva { get; set; }
        public double base_freq_dip_kw { get; set; }
        public double base_freq_dip { get; set; }
        public double k_factor { get; set; }
        public double regen_KW { get; set; }
        public double sub_trans_react { get; set; }
        public double[] freq_X { get; set; }
        public double[] alt_X { get; set; }
        public double[] freq_t_X { get; set; }
        public double[] alt_t_X { get; set; }
        public double freq_t { get; set; }
        public double alt_t { get; set; }

        //Results of the sizing
        public int nb_gensets { get; set; }
        public double? kw_used { get; set; }
        public double? genset_loaded { get; set; }
        public double? max_freq_dip { get; set; }
        public double? max_voltage_dip { get; set; }
        public double? max_vthd { get; set; }
        public Dictionary<int, double?> step_freq_dip_dict { get; set; }
        public Dictionary<int, double?> step_voltage_dip_dict { get; set; }
        public Dictionary<int, double> step_vthd_dict { get; set; }
        public Dictionary<int, double> step_freq_time_dict { get; set; }
        public Dictionary<int, double> step_volt_time_dict { get; set; }
        public String calc_alt_temp_rise { get; set; }
        public String calc_alt_temp_rise_bis { get; set; }

        public GeneratorDerateModel generator_derate { get; set; }
        public GeneratorAcceptanceResult generator_acceptance { get; set; }
        #endregion

        #region constructors

        public GeneratorModel()
        {
            // Four entries each, all zero until filled; a setter can replace them with arrays of
            // another length.
            freq_X = new double[4];
            alt_X = new double[4];
            freq_t_X = new double[4];
            alt_t_X = new double[4];
            // Empty dictionaries keyed by int, ready for per-step results.
            step_freq_dip_dict = new Dictionary<int, double?>();
            step_voltage_dip_dict = new Dictionary<int, double?>();
            step_vthd_dict = new Dictionary<int, double>();
            step_freq_time_dict = new Dictionary<int, double>();
            step_volt_time_dict = new Dictionary<int, double>();
            // Created here, so these objects are not null unless a caller replaces them.
            generator_derate = new GeneratorDerateModel();
            generator_acceptance = new GeneratorAcceptanceResult();
        }
        #endregion

        #region public methods

        /// <summary>
        /// Rated kW for the duty: the rating at the duty's alternator temperature rise (0 when the generator has none).
        /// </summary>
        public void SetRatedkW(AltTempRiseDutyModel duty)
        {
            // A null duty leaves rated_kw unchanged, whereas a duty without a rating sets it to 0.
            if (duty == null) return;
            // If temp holds a fractional value, the cast truncates it, e.g. 130.7 becomes 130 and
            // then matches the 130 case.
            int temp = (int)duty.temp;
            double? rating = null;
            // Only the seven listed temperatures match; any other value leaves rating null.
            switch (temp)
            {
                case 80: rating = alt_temp_rise_80C; break;
                case 105: rating = alt_temp_rise_105C; break;
                case 125: rating = alt_temp_rise_125C; break;
                case 130: rating = alt_temp_rise_130C; break;
                case 143: rating = alt_temp_rise_143C; break;
                case 150: rating = alt_temp_rise_150C; break;
                case 163: rating = alt_temp_rise_163C; break;
            }
            // A missing rating and an unmatched temperature both give 0, e.g. a 150 duty on a
            // generator whose alt_temp_rise_150C is null sets rated_kw to 0.
            rated_kw = rating ?? 0;
        }
        #endregion
    }
}
