/*
 * Holds the inputs and outputs of the exhaust pipe sizing tool as plain settable properties with
 * no calculation of its own. The generator model and engine names go to the AdditionalToolModel
 * base.
 */
using System;

namespace QuickSizeBO
{
    public class ExhaustPipeSizingCalculatorModel : AdditionalToolModel
    {
        #region Input
        public PropertyModel engine_exhaust_outlet { get; set; }
        public PropertyModel silencer_inlet { get; set; }
        public Double UnconvertedExhaustFlowRated { get; set; }
        public Double UnconvertedExhaustTempRated { get; set; }
        public Double UnconvertedMaxAllowableBackPressure { get; set; }
        public Double UnconvertedSilencerBackPressure { get; set; }
        public Double UnconvertedFlexLenght { get; set; }
        public PropertyModel pipe_lenght { get; set; }
        public PropertyModel qte_90_normal_bends { get; set; }
        public PropertyModel qte_90_long_bends { get; set; }
        public PropertyModel qte_90_mitered_bends { get; set; }
        public PropertyModel qte_45_normal_bends { get; set; }
        public PropertyModel qte_45_long_bends { get; set; }
        public PropertyModel qte_45_mitered_bends { get; set; }
        public PropertyModel qte_180_normal_bends { get; set; }
        public bool DualExhaust { get; set; }
        #endregion

        #region Output

        /// <summary>
        /// The three pressure-drop outputs are named by unit: kPa, H2O and Hg.
        /// </summary>
        public PropertyModel minimum_size_pipe { get; set; }
        public PropertyModel total_system_pressure_drop_kpa { get; set; }
        public PropertyModel total_system_pressure_drop_h2o { get; set; }
        public PropertyModel total_system_pressure_drop_hg { get; set; }

        #endregion

        /// <summary>
        /// No property is initialised here, so every PropertyModel is null and every Double is 0
        /// until it is assigned.
        /// </summary>
        public ExhaustPipeSizingCalculatorModel(string generator_model, string generator_engine) : base(generator_model, generator_engine) { }
    }
}
