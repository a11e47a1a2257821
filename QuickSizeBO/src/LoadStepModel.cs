/*
 * Holds one starting step. It carries its loads, the step's own and cumulative power results,
 * per-phase values for the step and cumulatively, and an optional voltage dip override. The
 * constructor creates the list and both results, so a new step never holds null there.
 */
using System.Collections.Generic;

namespace QuickSizeBO
{
    /// <summary>
    /// A starting step: the loads started together and their totals.
    /// </summary>
    public class LoadStepModel
    {
        #region public
        public int id { get; set; }
        public List<ALoadInfos> listeLoads { get; set; }
        public bool isVirtual { get; set; }

        public CalculationResultStatic powerCalculationResult { get; set; }
        public CalculationResultStatic cumulativePowerCalculationResult { get; set; }

        //Unbalance
        public double phase_A { get; set; }
        public double phase_B { get; set; }
        public double phase_C { get; set; }
        public double cumulative_phase_A { get; set; }
        public double cumulative_phase_B { get; set; }
        public double cumulative_phase_C { get; set; }

        /// <summary>
        /// Null unless set; the MaxVoltageDip pairs a dip limit with the name of the load imposing
        /// it.
        /// </summary>
        public MaxVoltageDip overridenMaxVoltageDip { get; set; }
        #endregion

        #region constructors

        public LoadStepModel()
        {
            listeLoads = new List<ALoadInfos>();
            powerCalculationResult = new CalculationResultStatic();
            cumulativePowerCalculationResult = new CalculationResultStatic();
        }
        #endregion
    }
}
