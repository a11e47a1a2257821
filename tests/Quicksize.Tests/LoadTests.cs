/*
 * Builds sample loads and checks the running and starting figures each load type computes from its
 * inputs. The internal builders make a 277/480 three-phase project, a UPS, a motor and a lighting
 * load, and ProjectFileTests reuses them to build a saved project. Each load is tied to the
 * project it is given. Its calculation_result is read again after property changes to show that
 * the figures follow them. AssertFigures checks kW and kVA and derives the expected kVARs and
 * power factor from them.
 */
using System.Collections.Generic;
using QuickSizeBO;
using Xunit;

namespace Quicksize.Tests
{
    public class LoadTests
    {
        internal static ProjectModel Project()
        {
            var project = new ProjectModel();
            project.profile_electrical.voltage = new VoltageModel { id = 1, name = "277/480" };
            project.profile_electrical.phase = 3;
            return project;
        }

        internal static UPSLoad Ups(ProjectModel project)
        {
            var ups = new UPSLoad(null, project) { name = "UPS", rating = 100 };
            // ICHD holds nine values. Index 1 is 0.3, which the harmonics test reads back.
            ups.ups_type = new UPSTypeModel { RPF = 0.9, SPF = 0.8, efficiency = 0.9, ICHD = new[] { 0.1, 0.3, 0.2, 0, 0.1, 0.05, 0, 0, 0 } };
            ups.EndCreation();
            return ups;
        }

        internal static MotorLoad Motor(ProjectModel project)
        {
            var motor = new MotorLoad(null, project)
            {
                name = "Pump",
                load_unit = new LoadUnitModel { name = "HP" },
                efficiency = 0.9,
                RPF = 0.85,
                SPF = 0.35,
                letter_code = new MotorCodeLetterModel { name = "G", kva_hp_min = 5.6, kva_hp_max = 6.3 },
                starting_method = new MotorStartingMethodModel { name = "ACCROSS_THE_LINE", skva_factor = 1 },
            };
            // 50 HP gives a running kW of 50 x 0.746 / 0.9 ≈ 41.44. It gives a starting kVA of 50
            // x 5.95 = 297.5, where 5.95 is the middle of the G range 5.6 to 6.3.
            motor.power = 50;
            return motor;
        }

        internal static LightingLoad Lighting(ProjectModel project)
        {
            // 20 A on the project's three phases. No power factor is set, so the default one
            // applies.
            return new LightingLoad(null, project) { name = "Lighting", power = 20, load_unit = new LoadUnitModel { name = "AMPS" } };
        }

        private static void AssertFigures(LoadCalculationResult r, double kW, double kVA)
        {
            Assert.Equal(kW, r.kW.Value, 3);
            Assert.Equal(kVA, r.kVA.Value, 3);
            // kVARs is expected as sqrt(kVA² − kW²). For the running UPS that is sqrt(154.32² −
            // 138.89²) ≈ 67.3.
            Assert.Equal(System.Math.Sqrt(kVA * kVA - kW * kW), r.kVARs.Value, 3);
            // PF is kW over kVA, checked to four decimals; for the running UPS it is 0.9.
            Assert.Equal(kW / kVA, r.PF.Value, 4);
        }

        [Fact]
        public void UpsFiguresFollowItsInputs()
        {
            var ups = Ups(Project());
            // (100 kW x (1 loading + 0.25 battery recharge)) / 0.9 efficiency, at RPF 0.9; starts at its running kVA, at SPF 0.8
            AssertFigures(ups.calculation_result.RunningLoadCalculation, 125 / 0.9, 125 / 0.81);
            // Starting kW is the running kVA times SPF: 154.32 x 0.8 ≈ 123.46.
            AssertFigures(ups.calculation_result.StartingLoadCalculation, 125 / 0.81 * 0.8, 125 / 0.81);

            // Halving the loading gives 100 x (0.5 + 0.25) = 75 kW before efficiency, because the
            // battery recharge share stays.
            ups.loading = 0.5;
            AssertFigures(ups.calculation_result.RunningLoadCalculation, 75 / 0.9, 75 / 0.81);
        }

        [Fact]
        public void MotorStartsAcrossTheLineFromItsCodeLetter()
        {
            var motor = Motor(Project());
            AssertFigures(motor.calculation_result.RunningLoadCalculation, 50 * 0.746 / 0.9, 50 * 0.746 / 0.9 / 0.85);
            // 50 HP x 5.95 kVA/HP (letter G), at SPF 0.35
            AssertFigures(motor.calculation_result.StartingLoadCalculation, 297.5 * 0.35, 297.5);

            motor.starting_method = new MotorStartingMethodModel { name = "AUTOTRANSFORMER_W_65", skva_factor = 0.42 };
            // The starting kVA scales with skva_factor: 297.5 x 0.42 = 124.95.
            Assert.Equal(297.5 * 0.42, motor.calculation_result.StartingLoadCalculation.kVA.Value, 3);
        }

        [Fact]
        public void PowerGivenAtTheInputIsDrawnAsIs()
        {
            // 20 A on 3 phases at 480 V, PF 0.85 by default
            AssertFigures(Lighting(Project()).calculation_result.RunningLoadCalculation, 16.628 * 0.85, 16.628);

            var motor = Motor(Project());
            motor.motor_data = new List<MotorDataModel> { new MotorDataModel { hp = 15, efficiency = 0.8, RPF = 0.8 } };
            motor.efficiency = null;
            motor.power = 10;
            motor.load_unit = new LoadUnitModel { name = "KWE" };
            // With efficiency cleared and power given in KWE, the running kW is the 10 entered,
            // whatever the motor_data entry holds.
            Assert.Equal(10, motor.calculation_result.RunningLoadCalculation.kW.Value, 6);

            // amps at brake HP with no project voltage: the starting figures stay as they are
            var loaded = Motor(new ProjectModel());
            loaded.loaded = true;
            loaded.bhp = 40;
            loaded.load_unit = new LoadUnitModel { name = "AMPS" };
            // 297.5 is still 50 HP x 5.95 from the letter code, not a figure from the 40 brake HP.
            Assert.Equal(297.5, loaded.calculation_result.StartingLoadCalculation.kVA.Value, 3);
        }

        [Fact]
        public void WelderUsesTheSpecsItIsGiven()
        {
            var welder = new WelderLoad(null, Project()) { running_kva = 20, peak_kva = 60 };
            welder.welder_specs = new WelderSpecs { ACDC = WelderSpecs.AC, phase = 1, RPF = 0.6, SPF = 0.5 };
            // Running kW is running_kva x RPF = 20 x 0.6 = 12. Starting kW is peak_kva x SPF = 60
            // x 0.5 = 30.
            AssertFigures(welder.calculation_result.RunningLoadCalculation, 12, 20);
            AssertFigures(welder.calculation_result.StartingLoadCalculation, 30, 60);

            welder.welder_specs = new WelderSpecs { ACDC = WelderSpecs.DC, phase = 3, RPF = 0.8, SPF = 0.7, ITHD = 0.3 };
            // New specs replace the welder's RPF, so running kW becomes 20 x 0.8 = 16.
            Assert.Equal(0.8, welder.RPF);
            Assert.Equal(16, welder.calculation_result.RunningLoadCalculation.kW.Value, 3);

            welder.welder_specs = null;
            // Null specs are accepted and kept as null.
            Assert.Null(welder.welder_specs);
        }

        [Fact]
        public void InputFilteringScalesHarmonicsAndACloneHasItsOwnHarmonicsAndFigures()
        {
            var ups = Ups(Project());
            // CurrentHarmonics[1] is the UPS type's ICHD[1], 0.3.
            Assert.Equal(0.3, ups.CurrentHarmonics[1].value.Value, 6);

            ups.input_filtering = true;
            // Input filtering scales the harmonic by 0.6: 0.3 x 0.6 = 0.18.
            Assert.Equal(0.3 * 0.6, ups.CurrentHarmonics[1].value.Value, 6);

            var clone = (UPSLoad)ups.Clone();
            clone.CurrentHarmonics[1].value = 1;
            // Writing to the clone's harmonic leaves the original at 0.18, so Clone gives the copy
            // its own harmonic objects.
            Assert.Equal(0.3 * 0.6, ups.CurrentHarmonics[1].value.Value, 6);

            // the clone's own figures: a clone changed leaves the original's as they were
            clone.rating = 200;
            // Rating 200 gives 200 x 1.25 / 0.9 ≈ 277.8 kW on the clone. The original stays at 125
            // / 0.9 ≈ 138.9.
            Assert.Equal(250 / 0.9, clone.calculation_result.RunningLoadCalculation.kW.Value, 3);
            Assert.Equal(125 / 0.9, ups.calculation_result.RunningLoadCalculation.kW.Value, 3);
        }
    }
}
