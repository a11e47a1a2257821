/*
 * Holds the inputs, unit labels and outputs of a fuel line sizing tool, on top of the genset model
 * and engine stored by the base constructor. Inputs include the inlet size, the pressures, the
 * consumption, the pipe length, the gas type and a count for each kind of fitting. Outputs are the
 * minimum pipe size and the total system pressure drop, given in three units. No calculation
 * happens in this class.
 */
using System;

namespace QuickSizeBO
{
    public class FuelLineSizingCalculatorModel : AdditionalToolModel
    {
        #region Units

        /// <summary>
        /// Unit labels held as plain strings. Nothing in this class converts between units.
        /// </summary>
        public String MilliLenghtUnit { get; set; }
        public String LenghtUnit { get; set; }
        public String ConsumptionUnit { get; set; }
        public String PressureUnit { get; set; }

        #endregion
        #region Input
        public PropertyModel fuel_inlet_diameter { get; set; }
        public PropertyModel inlet_fuel_pressure { get; set; }
        public PropertyModel fuel_consumption { get; set; }
        /// <summary>
        /// A raw Double consumption value kept alongside the fuel_consumption PropertyModel.
        /// </summary>
        public Double UnconvertedFuelConsumption { get; set; }
        public PropertyModel pipe_lenght { get; set; }
        public PropertyModel supply_fuel_pressure { get; set; }
        /// <summary>
        /// Quantities of each bend, tee, union and valve type along the line.
        /// </summary>
        public PropertyModel qte_90_normal_bends { get; set; }
        public PropertyModel qte_90_long_bends { get; set; }
        public PropertyModel qte_45_normal_bends { get; set; }
        public PropertyModel qte_180_normal_bends { get; set; }
        public PropertyModel qte_tees_line_flow { get; set; }
        public PropertyModel qte_tees_branch_flow { get; set; }
        public PropertyModel qte_union { get; set; }
        public PropertyModel qte_globe_valves { get; set; }
        public PropertyModel qte_angle_valves { get; set; }
        public PropertyModel qte_ball_valves { get; set; }
        public PropertyModel qte_gate_valves { get; set; }
        public GasType gas_type { get; set; }
        #endregion

        #region Output

        public PropertyModel minimum_size_pipe { get; set; }
        public PropertyModel total_system_pressure_drop_kpa { get; set; }
        public PropertyModel total_system_pressure_drop_h2o { get; set; }
        public PropertyModel total_system_pressure_drop_hg { get; set; }


        #endregion

        public FuelLineSizingCalculatorModel(string generator_model, string generator_engine): base(generator_model, generator_engine){}

       



    }
}
