/*
 * Runs the whole generator sizing on a small database of hand-made generators and checks which
 * ones are accepted, why the others are rejected, and which one is the optimum. Gen writes the SQL
 * for one generator, Load sets a load's step, connection and power, and Size puts the generators
 * and loads, with a fixed project profile, into FinalCalculation. Each test names its generators
 * after the check meant to reject them, so a reject reason can be looked up by name in
 * listeGenerators.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using QuickSizeBO;
using QuickSizeCalculation;
using Xunit;

namespace Quicksize.Tests
{
    // Generator sizing on a GensetData.db made from the DAL's script, with the test's generators (country 3).
    public class CalculationTests
    {
        // 150C rating kW; base altitude 500 m, 1 % per 100 m; base kVA = 1.25 kW; base frequency dip 10 %
        static string Gen(string name, double kw, double freqDipKw = 1000, double xd = 0, double startKw = 1000, double startKva = 1000) => FormattableString.Invariant(
            $@"INSERT INTO model(name) VALUES ('{name}');
INSERT INTO generator(id_model, id_voltage, id_frequency, phase, id_fuel_type, id_genset_application_level, alt_temp_rise_150C,
  base_alt, base_alt_derate, slope_alt_derate, base_temp, base_temp_derate, slope_temp_derate, base_kva, starting_kw, starting_kva,
  base_freq_dip_kw, base_freq_dip, k_factor, regen_kw, sub_trans_react, freq_x1, freq_x2, freq_x3, freq_x4, freq_t, freq_t_x1, freq_t_x2,
  freq_t_x3, freq_t_x4, alt_x1, alt_x2, alt_x3, alt_x4, alt_t, alt_t_x1, alt_t_x2, alt_t_x3, alt_t_x4)
  VALUES (last_insert_rowid(), 4, 2, 3, 1, 1, {kw}, 500, 100, 1, 40, 5, 2, {kw * 1.25}, {startKw}, {startKva}, {freqDipKw}, 10, 0, 0, {xd},
  1, 0, 0, 0, 1, 1, 0, 0, 0, 1, 0, 0, 0, 1, 1, 0, 0, 0);
INSERT INTO generator_country VALUES (last_insert_rowid(), 3);");

        /// <summary>
        /// Every project value here is fixed except the VTHD limit. Voltage id 4, frequency id 2,
        /// phase 3, fuel 1 and application 1 are the same ids Gen writes into every generator row.
        /// min_load 0.3 and max_load 1 bound the running load as a share of derated kW. A null vthd
        /// goes into harmonic_distorsion unchanged.
        /// </summary>
        static FinalCalculationResult Size(string generators, double? vthd, params ALoadInfos[] loads)
        {
            var project = new ProjectModel();
            project.profile_electrical = new ProfileElectricalModel { voltage = new VoltageModel { id = 4 }, frequency = new FrequencyModel { id = 2 },
                phase = 3, qte_gens = 1, alt_temp_rise_duty = new AltTempRiseDutyModel { temp = 150 } };
            project.profile_engine = new ProfileEngineModel { fuel_type = new FuelTypeModel { id = 1 }, genset_application = new GensetApplicationModel { id = 1 },
                min_load = 0.3, max_load = 1 };
            project.profile_requirements = new ProfileRequirementsModel { voltage_dip = 0.2, frequency_dip = 0.1, harmonic_distorsion = vthd };
            project.profile_site = new ProfileSiteModel { altitude = 1000, max_ambiant_temp = 30 };   // 5 % altitude derate
            // The 3 is the same country id that Gen writes into generator_country.
            return new FinalCalculation(project, loads.ToList(), 3, DalTests.Db("GensetData", generators)).Calculation();
        }

        /// <summary>
        /// Only the two miscellaneous load types take kW here: linear at power factor 0.8 and
        /// non-linear at 1. For a load of neither type the kW argument is not used, so its power
        /// must be set on the load itself.
        /// </summary>
        static T Load<T>(T load, int step, double kW, string connection = "3_PHASES") where T : ALoadInfos
        {
            load.step = step;
            load.load_connection = new LoadConnectionModel { name = connection };
            if (load is MiscLinearLoad l) { l.RPF = 0.8; l.power = kW; }
            if (load is MiscNonLinearLoad n) { n.RPF = 1; n.power = kW; }
            return load;
        }

        [Fact]
        public void TwoSteps_OptimumIsTheSmallestAccepted_OthersRejectedForMaxAndMinLoad_VirtualStepForTheOnOffLoad()
        {
            var onOff = Load(new MiscLinearLoad(null, null) { can_turn_on_off = true }, 2, 40);
            // The fifth generator loses its generator_country row through the DELETE that follows
            // it, because last_insert_rowid() is still that row at that point. It therefore exists
            // in the database but is not sold in country 3.
            var result = Size(Gen("G200", 200) + Gen("G150", 150) + Gen("G50", 50) + Gen("G1000", 1000)
                + Gen("NOT_SOLD_HERE", 150) + "DELETE FROM generator_country WHERE rowid = last_insert_rowid();", null,
                Load(new MiscLinearLoad(null, null), 1, 60), onOff);

            // The 40 kW load can be turned on and off, so besides the two real steps the expected
            // result has a virtual step 3 that holds that load alone.
            Assert.Equal(new[] { (1, false), (2, false), (3, true) }, result.listeSteps.Select(s => (s.id, s.isVirtual)));
            Assert.Same(onOff, result.listeSteps[2].listeLoads.Single());
            // Running load is 60 + 40 = 100 kW over both steps.
            Assert.Equal(100, result.powerCalculationResult.RunningLoadCalculation.kW.Value, 6);

            var g = result.listeGenerators.ToDictionary(x => x.name, x => x.generator_acceptance);
            Assert.Equal(new[] { "G1000", "G150", "G200", "G50" }, g.Keys.OrderBy(k => k));   // only the country's generators
            Assert.Equal("G150", result.OptimumGenerator.name);   // the smallest accepted one
            // Derated kW is 150 * (1 - 0.05) = 142.5 at 500 m above base altitude. 100 / 142.5 =
            // 0.70 of load, inside 0.3 to 1. G150 is smaller than G200, which derates to 190 kW
            // and runs at 0.53.
            Assert.Equal((142.5, "150C"), (result.OptimumGenerator.generator_derate.derated_kw, result.OptimumGenerator.calc_alt_temp_rise));
            Assert.Equal((true, "Optimum generator"), (g["G150"].optimum, g["G150"].reject_reason));
            Assert.Equal((true, false), (g["G200"].accepted, g["G200"].optimum));
            // G50 derates to 47.5 kW, under the 100 kW running load. G1000 derates to 950 kW, and
            // its 30 % minimum of 285 kW is above the running load.
            Assert.Equal((false, true, "Running load higher than the maximum load"), (g["G50"].accepted, g["G50"].higher_than_max_load, g["G50"].reject_reason));
            Assert.Equal((false, true, "Running load lower than the minimum load"), (g["G1000"].accepted, g["G1000"].lower_than_min_load, g["G1000"].reject_reason));
        }

        [Fact]
        public void SinglePhaseHarmonicLoad_RejectedForFrequencyDip_Vthd_PhaseOverload()
        {
            // Connected from phase A to neutral only, so the whole 100 kW lands on one phase.
            var load = Load(new MiscNonLinearLoad(null, null), 1, 100, "LOAD_PHASE_AN");
            load.SetCurrentHarmonics(new double[] { 0, 0.2, 0, 0, 0, 0, 0, 0, 0 });
            // 100 kW on phase A > 190/3; VTHD = 0.2 * 5 * 0.2 * 100/250 = 0.08 > 0.05; 100 starting kW > 50 kW of frequency dip
            var result = Size(Gen("DIP", 200, freqDipKw: 50) + Gen("THD", 200, xd: 0.2) + Gen("PHASE", 200), 0.05, load);

            var g = result.listeGenerators.ToDictionary(x => x.name, x => x.generator_acceptance);
            // No generator passes, so no optimum is expected.
            Assert.Null(result.OptimumGenerator);
            Assert.Equal((true, "Exceeds the maximum frequency dip at step 1"), (g["DIP"].exceeds_frequency_dip, g["DIP"].reject_reason));
            Assert.Equal((true, "Exceeds the maximum VTHD at step 1"), (g["THD"].exceeds_voltage_harmonics, g["THD"].reject_reason));
            Assert.Equal((true, "Phase A overloaded"), (g["PHASE"].phase_overloaded, g["PHASE"].reject_reason));
        }

        [Fact]
        public void RegenerativeElevator_RejectedForStartingPower_VoltageDip_RegenKw()
        {
            // running 10 hp * 0.746 / 0.9 = 8.29 kW, all of it regenerated; starting 10 hp * 5.95 = 59.5 kVA at PF 0.35 = 20.8 kW
            var elevator = Load(new ElevatorLoad(null, null) { power = 10, regenerative_drive = true }, 1, 0);
            // voltage dip 59.5 / 100 * 35 % = 20.8 % > 20 %; the generators take back no regenerated kW
            var result = Size(Gen("SP", 20, startKw: 20) + Gen("VDIP", 20, startKva: 100) + Gen("REGEN", 20), null, elevator);

            var g = result.listeGenerators.ToDictionary(x => x.name, x => x.generator_acceptance);
            // SP offers 20 starting kW against the 20.8 needed. VDIP offers 100 starting kVA,
            // which gives the 20.8 % dip. REGEN keeps the default 1000 of each and is expected to
            // be rejected for the 8.29 regenerated kW.
            Assert.Equal((true, "Not enough starting power"), (g["SP"].not_enough_starting_power, g["SP"].reject_reason));
            Assert.Equal((true, "Exceeds the maximum voltage dip at step 1"), (g["VDIP"].exceeds_voltage_dip, g["VDIP"].reject_reason));
            Assert.Equal((false, "Not enough regenerative kW"), (g["REGEN"].accepted, g["REGEN"].reject_reason));
        }
    }
}
