/*
 * Gathers the outcome of a whole sizing run. This covers candidate generators, load steps and
 * power totals, per-phase values for unbalance, and the chosen generator. It also records the
 * steps with the largest starting kW and kVA, their values, and an overridden maximum voltage dip.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

namespace QuickSizeBO
{
    public class FinalCalculationResult
    {
        #region public
        public List<GeneratorModel> listeGenerators { get; set; }
        public List<LoadStepModel> listeSteps { get; set; }

        public CalculationResultStatic powerCalculationResult { get; set; }
        //Unbalance
        public double phase_A { get; set; }
        public double phase_B { get; set; }
        public double phase_C { get; set; }

        public GeneratorModel OptimumGenerator { get; set; }
        public LoadStepModel maxStartingkWStep { get; set; }
        public double maxStartingkW { get; set; }
        public LoadStepModel maxStartingkVAStep { get; set; }
        public double maxStartingkVA { get; set; }
        public MaxVoltageDip overridenMaxVoltage { get; set; }
        #endregion

        #region constructors

        /// <summary>
        /// Only the power result and the generator list are created here; the step list, the chosen
        /// generator and the max-step references stay null until assigned.
        /// </summary>
        public FinalCalculationResult()
        {
            powerCalculationResult = new CalculationResultStatic();
            listeGenerators = new List<GeneratorModel>();
        }
        #endregion
    }
}
