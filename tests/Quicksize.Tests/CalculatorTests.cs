/*
 * Calls each calculator directly on a hand-built model and checks the fields it fills against
 * values worked out by hand. P and D wrap and unwrap the PropertyModel values that the models use.
 * Exhaust builds one exhaust model in which only the engine outlet diameter changes between calls.
 * The fuel line test takes its gas type from GasTypeDAO instead of building one.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuickSizeBO;
using QuickSizeCalculation;
using QuicksizeDAL;
using Xunit;

namespace Quicksize.Tests
{
    // Expected values worked out by hand (the formulas redone outside the code).
    public class CalculatorTests
    {
        static PropertyModel P(double v) => new PropertyModel { value = v };
        static double D(PropertyModel p) => Convert.ToDouble(p.value);

        /// <summary>
        /// Pipe length 30 with two normal 90° bends and no other fitting. The test comment below
        /// reckons the back-pressure budget as 0.8 of the 10 set here.
        /// </summary>
        static ExhaustPipeSizingCalculatorModel Exhaust(double outlet) => new ExhaustPipeSizingCalculatorModel("M", "E")
        {
            engine_exhaust_outlet = P(outlet), silencer_inlet = P(5), pipe_lenght = P(30),
            UnconvertedExhaustFlowRated = 20, UnconvertedExhaustTempRated = 500, UnconvertedMaxAllowableBackPressure = 10,
            UnconvertedSilencerBackPressure = 2, UnconvertedFlexLenght = 500,
            qte_90_normal_bends = P(2), qte_90_long_bends = P(0), qte_90_mitered_bends = P(0), qte_45_normal_bends = P(0),
            qte_45_long_bends = P(0), qte_45_mitered_bends = P(0), qte_180_normal_bends = P(0),
        };

        [Fact]
        public void ExhaustPipe_FirstDiameterWithinBackPressure_RoundedUpToOutlet_AlsoOver24In()
        {
            var calc = new ExhaustPipeCalculation();
            var m = Exhaust(5);
            calc.Calculation(m);   // 3 in is the first within 0.8*10 kPa; the 5 in outlet rounds it up
            Assert.Equal(5, D(m.minimum_size_pipe));
            // The inH2O drop is expected to be the kPa drop times the factor written here, to 3
            // places.
            Assert.Equal(2.4967, D(m.total_system_pressure_drop_kpa), 4);
            Assert.Equal(2.4967 * 4.01474213311, D(m.total_system_pressure_drop_h2o), 3);
            var big = Exhaust(25);
            calc.Calculation(big); // same instance again, outlet over 24 in: the 26 in pipe
            // Reusing calc checks that nothing left from the first run changes the second.
            Assert.Equal(26, D(big.minimum_size_pipe));
            Assert.Equal(2.0006, D(big.total_system_pressure_drop_kpa), 4);
        }

        [Fact]
        public void FuelLine_PropaneFromGasTypeDAO()
        {
            var m = new FuelLineSizingCalculatorModel("M", "E")
            {
                fuel_inlet_diameter = P(1), inlet_fuel_pressure = P(7), supply_fuel_pressure = P(11), UnconvertedFuelConsumption = 50,
                pipe_lenght = P(50), qte_90_normal_bends = P(2), qte_90_long_bends = P(0), qte_45_normal_bends = P(0),
                qte_180_normal_bends = P(0), qte_tees_line_flow = P(0), qte_tees_branch_flow = P(0), qte_union = P(0),
                qte_globe_valves = P(0), qte_angle_valves = P(0), qte_ball_valves = P(0), qte_gate_valves = P(0),
                gas_type = new GasTypeDAO().GetGasTypes().Single(g => g.name == GasType.PROPANE),
            };
            // Calculation fills minimum_size_pipe and the pressure-drop fields in place on m.
            new FuelLineSizingCalculator().Calculation(m);
            // Allowed drop is (11 - 7) * 0.8 = 3.2 inH2O.
            Assert.Equal(2, D(m.minimum_size_pipe));   // 1.5 in still exceeds (11-7)*0.8 inH2O
            Assert.Equal(0.5423, D(m.total_system_pressure_drop_kpa), 4);
        }

        [Fact]
        public void Harmonic_VthdOfTheLoadsOnTheGensets()
        {
            var load = new MiscNonLinearLoad(null, new ProjectModel()) { RPF = 1, power = 100 };
            load.SetCurrentHarmonics(new double[] { 0, 0.2, 0, 0, 0, 0, 0, 0, 0 });   // 20 % of 5th
            // Only base_kva and sub_trans_react are set on the genset.
            var genset = new GeneratorModel { base_kva = 200, sub_trans_react = 0.12 };
            // current per unit 100 kVA / 2 gensets / 200 kVA = 0.25; VTHD = 0.12 * 5 * 0.2 * 0.25
            Assert.Equal(0.03, HarmonicCalculation.Calculate(null, genset, new List<ALoadInfos> { load }, 2), 10);

            // a load given no harmonics draws none
            var linear = new MiscLinearLoad(null, new ProjectModel()) { RPF = 1, power = 50 };
            // The 50 kW linear load with a null harmonic table is expected to leave the VTHD at
            // 0.03, as if it were absent.
            linear.SetCurrentHarmonics(null);
            Assert.Equal(0.03, HarmonicCalculation.Calculate(null, genset, new List<ALoadInfos> { load, linear }, 2), 10);
        }

        [Fact]
        public void RoomSizing_RoomSetbackOffsetAndLouvers()
        {
            var m = new RoomSizingCalculation().Calculation(new RoomSizeCalculatorModel
            {
                genset_lenght = 100, genset_width = 40, genset_total_height_with_flex = 60, genset_radiator_to_skid = -10,
                genset_exhaust_offset_left_right = -5, genset_rad_duct_height = 4, genset_rad_duct_width = 1,
                genset_outlet_duct_area = 4, genset_inlet_duct_area_min = 4, genset_inlet_duct_area_max = 16,
            });
            // Expected room length, width and height, then setback, then the offsets either side
            // of the centreline. The -5 exhaust offset shows up as 5 to the left and 0 to the
            // right.
            Assert.Equal(new decimal[] { 172, 112, 96, 10, 5, 0 }, new[] { m.room_lenght, m.room_width, m.room_height, m.generator_setback_from_wall, m.left_of_centerline, m.right_of_centerline });
            // Expected louver height and width, outlet first, then inlet.
            Assert.Equal(new decimal[] { 4, 1, 6, 1.5m }, new[] { m.outlet_louver_height, m.outlet_louver_width, m.inlet_louver_height, m.inlet_louver_width });
        }

        [Fact]
        public void SoundLevel_AtUserDistance()
        {
            // f = -8.5448e-7*500^2 + 0.0046*500 + 2.4496 = 4.536; 20*log10((23+f)/(50+f)) = -5.94 dB
            var m = new SoundLevelCalculation().Calculation(new ModelSoundLevel { WeatherSoundLevel = 80, SoundLevel1 = 75 }, 50, 500);
            // 80 - 5.94 = 74.06, expected as 74.1. Of the two numbers passed, 50 enters the log
            // term and 500 the polynomial f, as worked in the comment above.
            Assert.Equal(74.1m, m.UserWeather);
            // 75 - 5.94 = 69.06, expected as 69.1.
            Assert.Equal(69.1m, m.UserSoundLevel1);
            // SoundLevel2 is left unset, and its user value is expected to stay null.
            Assert.Null(m.UserSoundLevel2);
        }
    }
}
