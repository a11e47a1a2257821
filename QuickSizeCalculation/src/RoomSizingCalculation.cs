/*
 * Derives generator room dimensions and louvre sizes from the genset's dimensions, writing them
 * into the model passed in and returning that same object. The room size adds fixed clearances.
 * Setback and exhaust offset become non-negative magnitudes with a flag or side. Each louvre keeps
 * the radiator duct's height-to-width ratio while matching a required area.
 */
using System;
using System.Linq;
using QuickSizeBO;

namespace QuickSizeCalculation
{
    public class RoomSizingCalculation
    {
        public RoomSizeCalculatorModel Calculation(RoomSizeCalculatorModel calculatorModel)
        {
            // Adds 72 to length and width and 36 to height, in whatever unit the genset dimensions
            // use.
            calculatorModel.room_lenght = calculatorModel.genset_lenght + 72;
            calculatorModel.room_width = calculatorModel.genset_width + 72;
            calculatorModel.room_height = calculatorModel.genset_total_height_with_flex + 36;

            // Generators setback from wall
            calculatorModel.generator_setback_from_wall = calculatorModel.genset_radiator_to_skid;
            // A positive value sets flushAgainstTheWall and is kept as it is. Zero or a negative
            // value is made non-negative by dividing by −1, and the flag then keeps its earlier
            // value.
            if (calculatorModel.generator_setback_from_wall > 0)
            {
                calculatorModel.flushAgainstTheWall = true;
            }
            else
            {
                calculatorModel.generator_setback_from_wall = calculatorModel.generator_setback_from_wall / -1;
            }

            // Exhaust Height to Centerline of System
            calculatorModel.exhaust_height = calculatorModel.genset_exhaust_height;

            // Left Of Right Of Center Line Of Genset
            decimal exhaust_offset = calculatorModel.genset_exhaust_offset_left_right;

            calculatorModel.left_of_centerline = 0;
            calculatorModel.right_of_centerline = 0;
            // A negative offset means left, and its magnitude goes to left_of_centerline. Zero or
            // a positive offset goes to right_of_centerline, so at most one side is non-zero.
            if (exhaust_offset < 0)
            {
                calculatorModel.left_of_centerline = exhaust_offset / -1;
            }
            else
            {
                calculatorModel.right_of_centerline = exhaust_offset;
            }

            // USING ENGINE EXHAUST OFFSET 
            calculatorModel.exhaust_offset = calculatorModel.genset_exhaust_offset_left_right;

            // Size Outlet Louvres Formulas
            try
            {
                // For area A and ratio r = height/width, height = √(r·A) and width = √(A/r), so
                // their product is A. For example, a 40 × 20 duct with area 800 gives 40 and 20. A
                // zero dimension or a negative area yields infinity or NaN, which the decimal cast
                // rejects with an OverflowException; the catch then stores 0.
                calculatorModel.outlet_louver_height = (decimal)(Math.Sqrt(
                    (double)calculatorModel.genset_rad_duct_height / 
                    (double)calculatorModel.genset_rad_duct_width *
                    (double)calculatorModel.genset_outlet_duct_area
                    ));
            }
            catch (Exception) { calculatorModel.outlet_louver_height = 0; }

            try
            {
                calculatorModel.outlet_louver_width = (decimal)(Math.Sqrt(
                    (double)calculatorModel.genset_rad_duct_width / 
                    (double)calculatorModel.genset_rad_duct_height *
                    (double)calculatorModel.genset_outlet_duct_area
                    ));
            }
            catch (Exception) { calculatorModel.outlet_louver_width = 0; }

            // Size Inlet Louvres Formual
            try
            {
                // Averages the heights for the minimum and maximum inlet areas, and the halving
                // happens in decimal after the cast.
                calculatorModel.inlet_louver_height = (decimal)(Math.Sqrt(
                    (double)calculatorModel.genset_rad_duct_height / 
                    (double)calculatorModel.genset_rad_duct_width * 
                    (double)calculatorModel.genset_inlet_duct_area_min
                    ) +
                    Math.Sqrt(
                    (double)calculatorModel.genset_rad_duct_height /
                    (double)calculatorModel.genset_rad_duct_width *
                    (double)calculatorModel.genset_inlet_duct_area_max
                    )) / 2;
            }
            catch (Exception) { calculatorModel.inlet_louver_height = 0; }

            try
            {
                calculatorModel.inlet_louver_width = (decimal)(Math.Sqrt(
                    (double)calculatorModel.genset_rad_duct_width /
                    (double)calculatorModel.genset_rad_duct_height *
                    (double)calculatorModel.genset_inlet_duct_area_min
                    ) +
                    Math.Sqrt(
                    (double)calculatorModel.genset_rad_duct_width /
                    (double)calculatorModel.genset_rad_duct_height *
                    (double)calculatorModel.genset_inlet_duct_area_max
                    )) / 2;
            }
            catch (Exception) { calculatorModel.inlet_louver_width = 0; }

            calculatorModel.outlet_louver_above_grade = calculatorModel.genset_skid_to_duct_flange_height;

            return calculatorModel;
        }
    }
}
