/*
 * Sizes an exhaust pipe by trying each of a fixed list of standard diameters, smallest first, and
 * picking the first whose estimated total back pressure stays within 80% of the allowed maximum.
 * Calculation copies the model's inputs into fields, which every helper reads, so the helpers
 * depend on Calculation having run first. For each diameter it adds pipe friction, bend and flex
 * losses, and the losses where the pipe meets the engine outlet and the silencer inlet, then adds
 * the silencer's own drop. The pressure drops are cached per diameter index. The chosen index is
 * then raised until the pipe is not smaller than the engine outlet, and the results are written
 * back onto the model.
 */
using QuickSizeBO;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuickSizeCalculation
{
  public  class ExhaustPipeCalculation
    {
        #region  declaration

      /// <summary>
      /// Inputs for a single run, overwritten on each Calculation call; diameters such as the
      /// engine outlet and silencer inlet are multiplied by 25.4 later, so they are read in inches.
      /// </summary>
      double engine_exhaust_outlet, silencer_inlet ,exhaust_flow, exhaust_temp ,max_allowable_back_pressure ,silencer_pressure_drop_kpa,  flex_lenght , pipe_lenght;
      int qte_90_normal_bend, qte_90_long_bend, qte_90_mitered_bend, qte_45_normal_bend, qte_45_long_bend, qte_45_mitered_bend, qte_180_normal_bend; 


      /// <summary>
      /// Parallel to pipe_diameter_mm: the same index gives the same pipe, in inches here for the
      /// result and the outlet check, and in millimetres for the hydraulics.
      /// </summary>
      double[] pipe_diameter_in = { 2, 2.5, 3, 3.5, 4, 5, 6, 8, 10, 12, 14, 16, 18, 20, 22, 24, 26 };

      int[] pipe_diameter_mm = { 51, 64, 77, 89, 102, 127, 153, 204, 254, 305, 356, 406, 457, 508, 559, 610, 660 };

      /// <summary>
      /// Must equal the length of both diameter arrays, since the loop in Calculation indexes them
      /// with it.
      /// </summary>
      int nbDiametersStep = 17;

      /// <summary>
      /// Divided by the diameter in millimetres to form relative roughness, so it is read in
      /// millimetres.
      /// </summary>
      double surface_roughness = 0.0337590698465164;  //average surface roughness
    

     /// <summary>
     /// Maps a diameter index to {kPa, inches of water, inches of mercury}; each index is
     /// overwritten on every run, so repeated calls throw no duplicate-key error.
     /// </summary>
     Dictionary<int, double[]> total_system_pressure_drop_result = new Dictionary<int, double[]>();
     
      #endregion

        public void Calculation(ExhaustPipeSizingCalculatorModel calculationModel)
        {

            //Convert calculation model
            engine_exhaust_outlet = Convert.ToDouble(calculationModel.engine_exhaust_outlet.value);
            silencer_inlet = Convert.ToDouble(calculationModel.silencer_inlet.value);
            // The flow, temperature, back pressures and flex length are taken from the model's
            // unconverted properties as they are, without parsing.
            exhaust_flow = calculationModel.UnconvertedExhaustFlowRated;
            exhaust_temp = calculationModel.UnconvertedExhaustTempRated;
            max_allowable_back_pressure = calculationModel.UnconvertedMaxAllowableBackPressure;
            silencer_pressure_drop_kpa = calculationModel.UnconvertedSilencerBackPressure;
            flex_lenght = calculationModel.UnconvertedFlexLenght;
            // Later multiplied by 12 and 25.4 to reach millimetres, so it is read in feet.
            pipe_lenght = Convert.ToDouble(calculationModel.pipe_lenght.value);
            qte_90_normal_bend= Convert.ToInt32(calculationModel.qte_90_normal_bends.value);
            qte_90_long_bend= Convert.ToInt32(calculationModel.qte_90_long_bends.value);
            qte_90_mitered_bend= Convert.ToInt32(calculationModel.qte_90_mitered_bends.value);
            qte_45_normal_bend= Convert.ToInt32(calculationModel.qte_45_normal_bends.value);
            qte_45_long_bend= Convert.ToInt32(calculationModel.qte_45_long_bends.value);
            qte_45_mitered_bend= Convert.ToInt32(calculationModel.qte_45_mitered_bends.value);
            qte_180_normal_bend= Convert.ToInt32(calculationModel.qte_180_normal_bends.value);


            double[] UknownValue = new double[nbDiametersStep];

            //Calculate 
            for (int i = 0; i < nbDiametersStep; i++)
            {               
                // Each entry is the margin left under the allowed drop, and the call also fills
                // the cache for index i.
                UknownValue[i] = CalculateUknownValue(pipe_diameter_mm[i],i);
            }


            // A negative margin means that diameter exceeds the allowed drop, so only non-negative
            // margins count as passing.
            double[] filteredUknownValue = UknownValue.ToArray().Where(x => x >= 0).ToArray();


            // Because the diameters ascend, the first non-negative margin marks the smallest
            // passing pipe; for margins {-3, -1, 0.5, 2, …} that is index 2, a 3 in pipe.
            if (filteredUknownValue.Count() > 0)        //if there is one positif value, they exist one recommended pipe.
            {
                //Get the recommanded diameter.
                int recommandedIndex = Array.IndexOf(UknownValue, UknownValue.Where(x => x >= 0).First());

                //Do not use a diameter smaller than an exhaust outlet size location.
                GetMinValueUpperToEngineExhaustOutlet(ref recommandedIndex, calculationModel.DualExhaust);

                //Result
                calculationModel.minimum_size_pipe = new PropertyModel { value = pipe_diameter_in[recommandedIndex] };
                // The drops come from the index after the outlet adjustment, so they describe the
                // pipe actually recommended, which may be larger than the first one that passed.
                calculationModel.total_system_pressure_drop_kpa = new PropertyModel { value = total_system_pressure_drop_result[recommandedIndex][0] };
                calculationModel.total_system_pressure_drop_h2o = new PropertyModel { value = total_system_pressure_drop_result[recommandedIndex][1] };
                calculationModel.total_system_pressure_drop_hg = new PropertyModel { value = total_system_pressure_drop_result[recommandedIndex][2] };

            }
            else                                         //elsewhere, we cant recommand one diameter.
            {
                //Result
                calculationModel.minimum_size_pipe = new PropertyModel { value = null };
                // When no diameter passes, even the largest, every result is set to a null value
                // rather than to the closest size.
                calculationModel.total_system_pressure_drop_kpa = new PropertyModel { value = null };
                calculationModel.total_system_pressure_drop_h2o = new PropertyModel { value = null };
                calculationModel.total_system_pressure_drop_hg = new PropertyModel { value = null };
            }
        }


        /// <summary>
        /// Reccursive function that check if the minimu pipe index is good enought to pass the engine exhaust outlet. Round up to the next diameter if not.
        /// </summary>
        /// <param name="recommandedIndex">Pipe index</param>
        /// <param name="dualExhaust">Dual exhaust allowed</param>
        private void GetMinValueUpperToEngineExhaustOutlet(ref int recommandedIndex, bool dualExhaust)
        {
            // Raises the index one step per recursion. With a 5 in outlet and no dual exhaust,
            // starting at index 0 ends at index 5 (5 in). With dual exhaust the limit is 2.5, so
            // index 0 (2 in) moves to index 1 (2.5 in) and stops, because 2.5 is not less than
            // 2.5.
            double size_to_test = pipe_diameter_in[recommandedIndex];
            double engine_exhaust_outlet_to_compare = dualExhaust ? engine_exhaust_outlet / 2 : engine_exhaust_outlet;

            // The length check stops the climb at the last index (26 in), even if the outlet is
            // larger.
            if (size_to_test < engine_exhaust_outlet_to_compare && recommandedIndex < pipe_diameter_in.Length - 1)
            {
                recommandedIndex = recommandedIndex + 1;
                GetMinValueUpperToEngineExhaustOutlet(ref recommandedIndex, dualExhaust);
            }
        }


        /// <summary>
        /// Calculate the difference beetween pressure drop estimated and the maximum pressure allowed.
        /// </summary>
        /// <param name="initial_diameter_mm">Pipe diameter in mm</param>
        /// <param name="index">Index of the diameter array.</param>
        /// <returns>Difference between the maximum pressure drop allowed and the total system pressure drop.</returns>
        private double CalculateUknownValue(double initial_diameter_mm, int index)
        {
            // The kPa value is the one compared against the limit; the other two units are only
            // stored for display.
            double total_system_pressure_drop_kpa = CalculateTotalSystemPressureDrop(initial_diameter_mm);
            // Fixed factors turn the kPa figure into the water and mercury columns named by the
            // variables.
            double total_system_pressure_drop_h2o = total_system_pressure_drop_kpa * 4.01474213311;
            double total_system_pressure_drop_hg = total_system_pressure_drop_kpa * 0.295;
            double[] result_array = { total_system_pressure_drop_kpa, total_system_pressure_drop_h2o, total_system_pressure_drop_hg };

            // Indexed assignment replaces any earlier entry, so the dictionary always holds this
            // run's values.
            total_system_pressure_drop_result[index] = result_array;


            double maximum_pressure_drop_allowed = CalculateMaximumPressureDropAllowed();

            // Zero or more means the diameter is acceptable, and Calculation relies on that sign.
            return (maximum_pressure_drop_allowed - total_system_pressure_drop_kpa);
        }



        /// <summary>
        /// Sommation of all pressure drop implicate by a pipe characterics system.
        /// </summary>
        /// <param name="initial_diameter_mm">Pipe diameter in mm</param>
        /// <returns>Total system pressure drop</returns>
        private double CalculateTotalSystemPressureDrop(double initial_diameter_mm)
        {
            double head_loss = CalculateHeadLoss(initial_diameter_mm);
            double air_density = CalculateDensityOfAir();
            double friction = CalculateTotalCircumference(initial_diameter_mm);
            double expansion_contraction = CalculateTotalExpansion(initial_diameter_mm);

            // The loss terms are velocity-squared-over-two quantities, so multiplying by density
            // gives pascals, and dividing by 1000 gives kPa before the silencer drop is added.
            return silencer_pressure_drop_kpa + ((air_density * (head_loss + friction + expansion_contraction)) / 1000);
        }


        #region Head Loss(Friction 315)


        private double CalculateHeadLoss(double initial_diameter_mm)
        {
            double frictionFactor = CalculateFrictionFactor(initial_diameter_mm);
            double averageVelocity = CalculateAverageVelocity(initial_diameter_mm);

            // Darcy form, friction factor times length over diameter times v²/2. The length goes
            // from feet to millimetres so that it shares units with the diameter in millimetres.
            return frictionFactor * (((pipe_lenght * 12 * 25.4) / initial_diameter_mm) * (Math.Pow(averageVelocity, 2) / 2));
        }



        private double CalculateFrictionFactor(double initial_diameter_mm)
        {
            double relativeRoughness = CalculateRelativeRoughness(initial_diameter_mm);
            double reynoldsNumber = CalculateReynoldsNumber(initial_diameter_mm);
            double initialGuess = CalculateInitialGuess(initial_diameter_mm);

            // A single pass of the Colebrook equation, with the friction factor on the right-hand
            // side seeded from CalculateInitialGuess instead of being iterated to convergence.
            return Math.Pow((-1 / (2 * Math.Log10((relativeRoughness / 3.7) + (2.51 / (reynoldsNumber * Math.Sqrt(initialGuess)))))), 2);
        }

        private double CalculateReynoldsNumber(double initial_diameter_mm)
        {
            double averageVelocity = CalculateAverageVelocity(initial_diameter_mm);
            double dynamicViscocity = CalculateDynamicViscocity();

            // Density times velocity times the diameter in metres, over dynamic viscosity, all
            // taken at the exhaust temperature.
            return (CalculateDensityOfAir() * averageVelocity * (initial_diameter_mm / 1000) / dynamicViscocity);
        }



        private double CalculateAverageVelocity(double initial_diameter_mm)
        {
            // Dividing by 60 turns a per-minute flow into a per-second one, and the divisor is the
            // pipe's flow area from its diameter in metres. For example, a flow of 60 through the
            // 102 mm pipe gives about 1 / 0.00817 ≈ 122.
            return exhaust_flow / 60 / (0.7853981633974483 * Math.Pow((initial_diameter_mm / 1000), 2));
        }


        private double CalculateRelativeRoughness(double initial_diameter_mm)
        {
            // Mixes the surface roughness field with the millimetre diameter, giving a
            // dimensionless ratio.
            return surface_roughness / initial_diameter_mm;
        }


        private double CalculateInitialGuess(double initial_diameter_mm)
        {
            double reynoldsNumber = CalculateReynoldsNumber(initial_diameter_mm);
            double relativeRoughness = CalculateRelativeRoughness(initial_diameter_mm);

            // The Swamee–Jain explicit approximation, used only to seed the Colebrook step.
            return 0.25 * Math.Pow((Math.Log10((relativeRoughness / 3.7) + (5.74 / Math.Pow(reynoldsNumber, 0.9)))), -2);
        }
        #endregion

        #region Total friction – Additional Fittings
        /// <summary>
        /// Calculate the total friction relative to the pipe and diferent circumference.
        /// </summary>
        /// <param name="initial_diameter_mm">Pipe diamter in mm</param>
        /// <returns>Total friction calculated with different circumference.</returns>
        private double CalculateTotalCircumference(double initial_diameter_mm)
        {          
            double frictionFactor = CalculateFrictionFactor(initial_diameter_mm);
            double averageVelocity = CalculateAverageVelocity(initial_diameter_mm);
            // The flex hose length is turned into an equivalent loss coefficient of twice its
            // length over the diameter, and it then enters the same f·K·v²/2 form as the bends.
            double flexlenght = 2 * (flex_lenght / initial_diameter_mm);

            // The integer after the quantity is each fitting's coefficient, scaled by the friction
            // factor. For example, a 90° mitered bend costs twice a 90° normal bend (60 against
            // 30).
            double totalAngle_90_normal_bends = CalculateTotalAngle(qte_90_normal_bend,30,frictionFactor,averageVelocity);
            double totalAngle_90_long_bends = CalculateTotalAngle(qte_90_long_bend,23,frictionFactor,averageVelocity);
            double totalAngle_90_mitered_bends = CalculateTotalAngle(qte_90_mitered_bend,60,frictionFactor,averageVelocity);
            double totalAngle_45_normal_bends = CalculateTotalAngle(qte_45_normal_bend,16,frictionFactor, averageVelocity);
            double totalAngle_45_long_bends = CalculateTotalAngle(qte_45_long_bend,12,frictionFactor,averageVelocity);
            double totalAngle_45_mitered_bends = CalculateTotalAngle(qte_45_mitered_bend,15,frictionFactor,averageVelocity);
            double totalAngle_180_normal_bends = CalculateTotalAngle(qte_180_normal_bend,50,frictionFactor, averageVelocity);
            double totalFlexCircumference = frictionFactor * flexlenght * Math.Pow(averageVelocity,2) / 2;

            return totalAngle_90_normal_bends + totalAngle_90_long_bends + totalAngle_90_mitered_bends + totalAngle_45_normal_bends + totalAngle_45_long_bends + totalAngle_45_mitered_bends + totalAngle_180_normal_bends + totalFlexCircumference ;
        }


        /// <summary>
        /// Calculate bend circumference
        /// </summary>
        /// <param name="qte">Qantity of this angle</param>
        /// <param name="factor">Factor angle</param>
        /// <param name="frictionFactor">Friction factor</param>
        /// <param name="averageVelocity">Average Velocity</param>
        /// <returns>Circumference of the wanted bend</returns>
        private double CalculateTotalAngle(int qte,int factor,double frictionFactor, double averageVelocity)
        {
            // Quantity times friction factor times coefficient times v²/2. A count of zero drops
            // that fitting type out of the sum.
            return qte * (frictionFactor * factor) * Math.Pow(averageVelocity,2) / 2;
        }
        #endregion

        #region Additional Fitting – Expansion/Contraction

        private double CalculateTotalExpansion(double initial_diameter_mm)
        {
            double averageVelocity = CalculateAverageVelocity(initial_diameter_mm);
            double beta;
          
            // Beta is always the smaller squared diameter over the larger, so it stays between 0
            // and 1 whichever way the sizes differ.
            if (initial_diameter_mm > (engine_exhaust_outlet * 25.4))
            {
                beta = Math.Pow((engine_exhaust_outlet * 25.4), 2) / Math.Pow(initial_diameter_mm, 2);
            }
            else
            {
                beta = Math.Pow(initial_diameter_mm, 2) / Math.Pow((engine_exhaust_outlet * 25.4), 2);
            }
            

            double exapansion;
            // When the outlet is wider than the pipe, the flow narrows and takes the cosine term.
            // Otherwise it widens and takes (β−1)². Equal sizes give β = 1, so the loss is zero.
            if ((engine_exhaust_outlet * 25.4) > initial_diameter_mm)
            {
                exapansion = 0.5 * Math.Cos((Math.PI / 2) * beta);
            }
            else
            {
                exapansion = Math.Pow((beta - 1),2);
            }

            double totalExpansion = exapansion * Math.Pow(averageVelocity,2) / 2;




            double gamma;

            // The silencer side mirrors the engine side with the branches swapped: a silencer
            // inlet wider than the pipe is treated as (γ−1)², and a narrower one as the cosine
            // term.
            if(initial_diameter_mm > (silencer_inlet * 25.4))
            {
                gamma = Math.Pow((silencer_inlet * 25.4), 2) / Math.Pow(initial_diameter_mm,2);
            }
            else
            {
                gamma = Math.Pow(initial_diameter_mm, 2) / Math.Pow((silencer_inlet * 25.4), 2);
            }

            double contraction;
            
            if((silencer_inlet * 25.4) > initial_diameter_mm)
            {
                contraction = Math.Pow(gamma - 1, 2);
            }
            else
            {
                contraction = 0.5 * Math.Cos((Math.PI / 2) * gamma);
            }

            double totalContraction = contraction * Math.Pow(averageVelocity, 2) / 2;

            // Both loss terms are in v²/2 form, so CalculateTotalSystemPressureDrop can scale them
            // by density together with the friction losses.
            return totalExpansion + totalContraction;
        }
        #endregion
        #region Misc
        private double CalculateDensityOfAir()
        {
            // Ideal-gas density at 101325 Pa, with the exhaust temperature read in °C and shifted
            // by 273. For example, 400 °C gives 101325 / (287.058 × 673) ≈ 0.524.
            return 101325 / (287.058 * (exhaust_temp + 273));
        }

        private double CalculateMaximumPressureDropAllowed()
        {
            // A diameter passes only if its total drop stays at or below 80% of the maximum
            // allowed back pressure.
            return max_allowable_back_pressure * 0.8;
        }

        private double CalculateDynamicViscocity()
        {
            // Sutherland's law for air, with the same °C-to-kelvin shift as the density.
            return (1.458 * Math.Pow(10, -6) * Math.Pow((exhaust_temp + 273), 1.5)) / (exhaust_temp + 273 + 110.4);
        }
        #endregion


    }
}
