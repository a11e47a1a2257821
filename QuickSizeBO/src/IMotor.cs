/*
 * Describes a motor load: phase and power values, nullable factors such as efficiency, RPF and
 * SPF, starting and drive choices held as model objects, harmonic data, and a slot for its
 * CalculationResult.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using System.Collections.ObjectModel;

namespace QuickSizeBO
{
    public interface IMotor
    {
        /// <summary>
        /// Phase is read-only through this interface, so each implementer decides how it gets set.
        /// </summary>
        int phase { get; }
        double power { get; set; }
        /// <summary>
        /// The nullable doubles let a value stay unset, which is distinct from zero.
        /// </summary>
        double? starting_power { get; set; }
        double? efficiency { get; set; }
        double? RPF { get; set; }
        double? SPF { get; set; }
        double skva_limit { get; set; }
        double soft_start_current_limit { get; set; }
        bool nema { get; set; }
        bool loaded { get; set; }
        MotorCodeLetterModel letter_code { get; set; }
        MotorStartingMethodModel starting_method { get; set; }
        MotorVFDTypeModel vfd_type { get; set; }
        MotorSinglePhaseTypeModel motor_single_phase_carac { get; set; }
        string ithd { get; set; }
        CalculationResult calculation_result { get; set; }
        double? kva_hp { get; set; }
        double bhp { get; set; }
        double? vfd_efficiency { get; set; }
        ObservableCollection<IndividualCurrentHarmonic> CurrentHarmonics { get; set; }
        double LoadFactor { get; set; }
        List<MotorDataModel> motor_data { get; set; }
        List<MotorCodeLetterModel> liste_letters { get; set; }

    }
}
