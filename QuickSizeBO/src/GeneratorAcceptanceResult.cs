/*
 * Records whether a generator passes sizing and, if it does not, which checks failed. It holds a
 * boolean for each failure type, the step index for dip and harmonic failures, the overloaded
 * phases and a reason text. The constructor sets accepted to true; every other flag starts false
 * and every step number starts at zero.
 */
using System;

namespace QuickSizeBO
{
    public class GeneratorAcceptanceResult
    {
        public bool accepted { get; set; }
        public bool optimum { get; set; }
        public bool not_enough_starting_power { get; set; }
        public bool lower_than_min_load { get; set; }
        public bool higher_than_max_load { get; set; }
        public bool exceeds_frequency_dip { get; set; }
        public int exceeds_frequency_dip_step { get; set; }
        public bool exceeds_voltage_dip { get; set; }
        public int exceeds_voltage_dip_step { get; set; }
        public bool exceeds_voltage_harmonics { get; set; }
        public int exceeds_voltage_harmonics_step { get; set; }
        public bool phase_overloaded { get; set; }
        public String phase_overloaded_phases { get; set; }
        public bool not_enough_regen_kw { get; set; }

        public String reject_reason { get; set; }

        public GeneratorAcceptanceResult()
        {
            accepted = true;
        }
    }
}
