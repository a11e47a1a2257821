/*
 * Sizes a fuel gas line by trying eleven standard pipe diameters from smallest to largest and
 * picking the smallest one whose total pressure drop fits within the allowed drop, then raising
 * that choice to at least the fuel inlet diameter. Calculation first copies the model inputs into
 * instance fields, and every private helper reads those fields, so the helpers always see what the
 * last Calculation call stored. For each diameter, the pipe friction loss, the fitting losses and
 * an inlet expansion or contraction loss are summed as velocity-head terms and scaled by gas
 * density. Each result is stored per index in total_system_pressure_drop_result, and the chosen
 * index reads the pipe size and the three stored drop columns back into the model.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuickSizeBO;

namespace QuickSizeCalculation
{
    public class FuelLineSizingCalculator
    {
        /// <summary>
        /// Nominal sizes in inches, used for the reported size and for the comparison with the fuel
        /// inlet. The same index in pipe_diameter_mm gives the bore in millimetres used by the flow
        /// formulas, so both arrays must keep the same length and order.
        /// </summary>
        private double[] pipe_diameter_in = new double[11] { 0.5, 0.75, 1, 1.25, 1.5, 2, 2.5, 3, 4, 6, 8 };
        private double[] pipe_diameter_mm = new double[11] { 12.7, 19.05, 25.4, 31.75, 38.1, 51, 64, 76, 102, 152, 203 };
        /// <summary>
        /// fuel_inlet_diameter is in inches: it is compared with pipe_diameter_in and multiplied by
        /// 25.4 before it meets millimetre values. The two pressures matter only through their
        /// difference in CalculateTotalAllowableBackpressure.
        /// </summary>
        private double fuel_inlet_diameter, inlet_fuel_pressure, fuel_consumption;
        /// <summary>
        /// Keyed by diameter index, each entry holds {drop, h2o column, hg column}.
        /// CalculateUknownValue writes it and Calculation reads it, and every index is rewritten on
        /// each run.
        /// </summary>
        private Dictionary<int, double[]> total_system_pressure_drop_result = new Dictionary<int, double[]>();
        /// <summary>
        /// Must match the length of both diameter arrays, or the loop in Calculation indexes past
        /// them.
        /// </summary>
        private int nbDiametersStep = 11;
        /// <summary>
        /// Treated as feet: CalculateHeadLoss multiplies it by 12 and 25.4 to get millimetres.
        /// </summary>
        private double pipe_lenght;
        private int qte_90_normal_bend;
        private int qte_90_long_bend;
        private int qte_45_normal_bend;
        private int qte_180_normal_bend;
        private int qte_tees_line_flow;
        private int qte_tees_branch_flow;
        private int qte_union;
        private int qte_globe_valves;
        private int qte_angle_valves;
        private int qte_ball_valves;
        private int qte_gate_valves;
        private double fuel_supply_inlet_pressure;
        /// <summary>
        /// Absolute roughness in millimetres, divided by the bore in millimetres to give relative
        /// roughness.
        /// </summary>
        private double surface_roughness = 0.26;
        /// <summary>
        /// Degrees Celsius; CalculateDensityOfAir adds 273 to get kelvin.
        /// </summary>
        private double ambiant_temperature = 25;
        private GasType gas_type;

        public void Calculation(FuelLineSizingCalculatorModel calculationModel)
        {
            fuel_inlet_diameter = Convert.ToDouble(calculationModel.fuel_inlet_diameter.value);
            inlet_fuel_pressure = Convert.ToDouble(calculationModel.inlet_fuel_pressure.value);
            fuel_consumption = calculationModel.UnconvertedFuelConsumption;
            pipe_lenght = Convert.ToDouble(calculationModel.pipe_lenght.value);
            qte_90_normal_bend = Convert.ToInt32(calculationModel.qte_90_normal_bends.value);
            qte_90_long_bend = Convert.ToInt32(calculationModel.qte_90_long_bends.value);
            qte_45_normal_bend = Convert.ToInt32(calculationModel.qte_45_normal_bends.value);
            qte_180_normal_bend = Convert.ToInt32(calculationModel.qte_180_normal_bends.value);
            qte_tees_line_flow = Convert.ToInt32(calculationModel.qte_tees_line_flow.value);
            qte_tees_branch_flow = Convert.ToInt32(calculationModel.qte_tees_branch_flow.value);
            qte_union = Convert.ToInt32(calculationModel.qte_union.value);
            qte_globe_valves = Convert.ToInt32(calculationModel.qte_globe_valves.value);
            qte_angle_valves = Convert.ToInt32(calculationModel.qte_angle_valves.value);
            qte_ball_valves = Convert.ToInt32(calculationModel.qte_ball_valves.value);
            qte_gate_valves = Convert.ToInt32(calculationModel.qte_gate_valves.value);
            fuel_supply_inlet_pressure = Convert.ToDouble(calculationModel.supply_fuel_pressure.value);
            gas_type = calculationModel.gas_type;

            // Calculate uknown min value
            double[] result = new double[nbDiametersStep];
            // Each pass also stores that diameter's drop columns as a side effect. result[i] is
            // the margin left over, and it is negative when the drop exceeds the allowance.
            for (int i = 0; i < nbDiametersStep; i++)
            {
                result[i] = CalculateUknownValue(pipe_diameter_mm[i], i);
            }

            // Select result superioir to 0
            int minValueUpperToFuelInlineDiameterIndex;
            if (result.Where(x => x >= 0).ToArray().Count() > 0)
                minValueUpperToFuelInlineDiameterIndex = Array.IndexOf(result, result.Where(x => x >= 0).Min());
            else
                minValueUpperToFuelInlineDiameterIndex = Array.IndexOf(result, result.Last());

            // Get index of first non-negative result
            if (result.Where(x => x >= 0).ToArray().Count() > 0)
            {
                // Array.IndexOf finds the first element equal to the first non-negative margin, so
                // this is the smallest diameter whose drop fits. For example, margins {-3, -1,
                // 0.4, 2, ...} give index 2, which is 1 inch.
                minValueUpperToFuelInlineDiameterIndex = Array.IndexOf(result, result.Where(x => x >= 0).ToArray().First());
                // Raises the index so the reported pipe is never smaller than the fuel inlet,
                // capped at the last size.
                GetMinValueUpperToFuelInlineDiameter(ref minValueUpperToFuelInlineDiameterIndex);

                calculationModel.minimum_size_pipe = new PropertyModel() { value = pipe_diameter_in[minValueUpperToFuelInlineDiameterIndex] };

                // The drops are read for the final index, so they match the reported size even
                // after the inlet rule moved past the first fitting size.
                calculationModel.total_system_pressure_drop_kpa = new PropertyModel() { value = total_system_pressure_drop_result[minValueUpperToFuelInlineDiameterIndex][0] };
                calculationModel.total_system_pressure_drop_h2o = new PropertyModel() { value = total_system_pressure_drop_result[minValueUpperToFuelInlineDiameterIndex][1] };
                calculationModel.total_system_pressure_drop_hg = new PropertyModel() { value = total_system_pressure_drop_result[minValueUpperToFuelInlineDiameterIndex][2] };
            }
            else
            {
                // No size keeps the drop within the allowance, so all four outputs are set to null
                // rather than keeping earlier values.
                calculationModel.minimum_size_pipe = new PropertyModel() { value = null };
                calculationModel.total_system_pressure_drop_kpa = new PropertyModel() { value = null };
                calculationModel.total_system_pressure_drop_h2o = new PropertyModel() { value = null };
                calculationModel.total_system_pressure_drop_hg = new PropertyModel() { value = null };
            }
        }

        /// <summary>
        /// Moves up one index at a time while the size in inches is below fuel_inlet_diameter and a
        /// larger size exists. With index 2 (1 in) and a 1.5 in inlet, it goes to 3 (1.25), then to
        /// 4 (1.5), and stops there; any inlet above 8 in stops at index 10.
        /// </summary>
        private void GetMinValueUpperToFuelInlineDiameter(ref int recommandedIndex)
        {
            if (pipe_diameter_in[recommandedIndex] < fuel_inlet_diameter && recommandedIndex < pipe_diameter_in.Length - 1)
            {
                ++recommandedIndex;
                GetMinValueUpperToFuelInlineDiameter(ref recommandedIndex);
            }
        }

        /// <summary>
        /// The h2o and hg columns are the first value times fixed factors, but the returned margin
        /// uses the unscaled drop, compared against CalculateMaximumPressureDropAllowed.
        /// </summary>
        private double CalculateUknownValue(double initial_diameter_mm, int index)
        {
            double total_system_pressure_drop = CalculateTotalSystemPressureDrop(initial_diameter_mm);
            double total_system_pressure_drop_kpa = total_system_pressure_drop;
            double total_system_pressure_drop_h2o = total_system_pressure_drop_kpa * 4.01474213311;
            double total_system_pressure_drop_hg = total_system_pressure_drop_kpa * 0.295;

            double[] total_system_pressure_drop_column = { total_system_pressure_drop_kpa, total_system_pressure_drop_h2o, total_system_pressure_drop_hg };
            total_system_pressure_drop_result[index] = total_system_pressure_drop_column;
            double unknown = CalculateMaximumPressureDropAllowed() - total_system_pressure_drop;

            return unknown;
        }

        /// <summary>
        /// Each term has the form K·v²/2; multiplying by density gives a pressure, and dividing by
        /// 1000 turns pascals into kilopascals when SI inputs are used.
        /// </summary>
        private double CalculateTotalSystemPressureDrop(double initial_diameter_mm)
        {
            double head_loss = CalculateHeadLoss(initial_diameter_mm);
            double density_of_air = CalculateDensityOfAir();
            double total_circumference = CalculateTotalCircumference(initial_diameter_mm);
            double total_expansion = CalculateTotalExpansion(initial_diameter_mm);

            double total_system_pressure_drop = (density_of_air * (head_loss + total_circumference + total_expansion)) / 1000;
            return total_system_pressure_drop;
        }

        private double CalculateHeadLoss(double initial_diameter_mm)
        {
            double friction_factor = CalculateFrictionFactor(initial_diameter_mm);
            double average_velocity = CalculateAverageVelocity(initial_diameter_mm);

            // Darcy–Weisbach f·(L/D)·v²/2, with L converted from feet to millimetres so it divides
            // cleanly by the millimetre bore.
            double head_loss = friction_factor * ((pipe_lenght * 12 * 25.4 / initial_diameter_mm) * (Math.Pow(average_velocity, 2) / 2));
            return head_loss;
        }

        private double CalculateFrictionFactor(double initial_diameter_mm)
        {
            double relative_roughness = CalculateRelativeRoughness(initial_diameter_mm);
            double reynolds_number = CalculateReynoldsNumber(initial_diameter_mm);
            double initial_guess = CalculateInitialGuess(initial_diameter_mm);

            // The Colebrook–White equation evaluated a single time, with the Swamee–Jain estimate
            // standing in for the friction factor on the right-hand side instead of iterating.
            double friction_factor = Math.Pow((-1 / (2 * Math.Log10((relative_roughness / 3.7) + (2.51 / (reynolds_number * Math.Sqrt(initial_guess)))))), 2);
            return friction_factor;
        }

        private double CalculateReynoldsNumber(double initial_diameter_mm)
        {
            double average_velocity = CalculateAverageVelocity(initial_diameter_mm);
            double dynamic_viscocity = CalculateDynamicViscocity();

            // Re = ρ·v·D/μ, with the bore converted to metres and both density and viscosity taken
            // from the selected gas type.
            double reynolds_number = (CalculateDensityOfAir() * average_velocity * (initial_diameter_mm / 1000)) / dynamic_viscocity;
            return reynolds_number;
        }

        private double CalculateAverageVelocity(double initial_diameter_mm)
        {
            // Dividing by 3600 turns hourly flow into flow per second, and 0.785398… is π/4, so
            // the divisor is the bore area in m². Example: 36 and 25.4 mm give 0.01 / 0.000507 ≈
            // 19.7.
            double average_velocity = (fuel_consumption / 3600) / (0.7853981633974483 * Math.Pow(initial_diameter_mm / 1000, 2));
            return average_velocity;
        }

        private double CalculateRelativeRoughness(double initial_diameter_mm)
        {
            double relative_roughness = surface_roughness / initial_diameter_mm;
            return relative_roughness;
        }

        private double CalculateInitialGuess(double initial_diameter_mm)
        {
            double reynolds_number = CalculateReynoldsNumber(initial_diameter_mm);
            double relative_roughness = CalculateRelativeRoughness(initial_diameter_mm);
            // Swamee–Jain explicit approximation, 0.25 / [log10(ε/3.7D + 5.74/Re^0.9)]².
            double initial_guess = 0.25 * Math.Pow(Math.Log10((relative_roughness / 3.7) + (5.74 / Math.Pow(reynolds_number, 0.9))), -2);
            return initial_guess;
        }

        private double CalculateTotalCircumference(double initial_diameter_mm)
        {
            double average_velocity = CalculateAverageVelocity(initial_diameter_mm);

            // Each count multiplies a fixed loss coefficient and the velocity head at this bore;
            // for example, two 90° normal bends at v = 10 add 2 · 1.5 · 50 = 150.
            double total_qte_90_normal_bend = CalculateTotalAngle(qte_90_normal_bend, 1.5, average_velocity);
            double total_qte_90_long_bend = CalculateTotalAngle(qte_90_long_bend, 0.7, average_velocity);
            double total_qte_45_normal_bend = CalculateTotalAngle(qte_45_normal_bend, 0.4, average_velocity);
            double total_qte_180_normal_bend = CalculateTotalAngle(qte_180_normal_bend, 1.5, average_velocity);
            double total_qte_tees_line_flow = CalculateTotalAngle(qte_tees_line_flow, 0.9, average_velocity);
            double total_qte_tees_branch_flow = CalculateTotalAngle(qte_tees_branch_flow, 2, average_velocity);
            double total_qte_union = CalculateTotalAngle(qte_union, 0.08, average_velocity);
            double total_qte_globe_valves = CalculateTotalAngle(qte_globe_valves, 10, average_velocity);
            double total_qte_angle_valves = CalculateTotalAngle(qte_angle_valves, 2, average_velocity);
            double total_qte_ball_valves = CalculateTotalAngle(qte_ball_valves, 0.05, average_velocity);
            double total_qte_gate_valves = CalculateTotalAngle(qte_gate_valves, 0.15, average_velocity);

            double total = total_qte_90_normal_bend + total_qte_90_long_bend + total_qte_45_normal_bend + total_qte_180_normal_bend +
                total_qte_tees_line_flow + total_qte_tees_branch_flow + total_qte_union + total_qte_globe_valves +
                total_qte_angle_valves + total_qte_ball_valves + total_qte_gate_valves;

            return total;
        }

        private double CalculateTotalAngle(int qte, double factor, double averageVelocity)
        {
            // A zero count contributes nothing.
            double result = qte * (factor * (Math.Pow(averageVelocity, 2) / 2));
            return result;
        }

        private double CalculateTotalExpansion(double initial_diameter_mm)
        {
            double average_velocity = CalculateAverageVelocity(initial_diameter_mm);
            double A;

            // A is the smaller squared diameter over the larger one, so it stays between 0 and 1
            // whichever side is wider.
            if (initial_diameter_mm > fuel_inlet_diameter * 25.4)
                A = Math.Pow(fuel_inlet_diameter * 25.4, 2) / Math.Pow(initial_diameter_mm, 2);
            else
                A = Math.Pow(initial_diameter_mm, 2) / Math.Pow(fuel_inlet_diameter * 25.4, 2);

            double Fm;
            // A pipe narrower than the inlet uses 0.5·cos(πA/2); a wider or equal pipe uses
            // (A−1)², which is 0 when the sizes match. For example, a 1 in inlet on 51 mm gives A
            // ≈ 0.248 and Fm ≈ 0.565.
            if (fuel_inlet_diameter * 25.4 > initial_diameter_mm)
                Fm = 0.5 * Math.Cos((Math.PI / 2) * A);
            else
                Fm = Math.Pow(A - 1, 2);

            double Kfe = Fm * (Math.Pow(average_velocity, 2) / 2);
            return Kfe;
        }

        private double CalculateMaximumPressureDropAllowed()
        {
            // Takes 80% of the allowable backpressure scaled by 0.24884. A supply pressure at or
            // below the inlet pressure leaves no room, so no size with a positive drop fits.
            double max_pressure_drop = CalculateTotalAllowableBackpressure() * 0.8 * 0.24884;
            return max_pressure_drop;
        }

        private double CalculateTotalAllowableBackpressure()
        {
            double total_allowable_backpressure = fuel_supply_inlet_pressure - inlet_fuel_pressure;
            return total_allowable_backpressure;
        }

        private double CalculateDensityOfAir()
        {
            // Ideal-gas density p/(R·T) at 101325 Pa and the fixed ambient temperature, using the
            // selected gas's own constant.
            double density_of_air = 101325 / (gas_type.individual_gas_constant * (ambiant_temperature + 273.0));
            return density_of_air;
        }

        private double CalculateDynamicViscocity()
        {
            double dynamic_viscocity = gas_type.dynamic_viscosity;
            return dynamic_viscocity;
        }
    }
}
