using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace QuickSizeBO
{
    /// <summary>
    /// Running and starting kW, kVA, kVARs and PF of a load, from its own inputs
    /// </summary>
    public static class LoadCalculation
    {
        #region Constants
        public const double KW_PER_HP = 0.746;
        public const double BTU_HR_PER_TON = 12000;
        /// <summary>
        /// Power factors and efficiencies used when neither the load nor its type gives one
        /// </summary>
        public const double DEFAULT_RPF = 0.85;
        public const double DEFAULT_MOTOR_SPF = 0.35;
        public const double DEFAULT_EFFICIENCY = 0.9;
        public const double DEFAULT_VFD_EFFICIENCY = 0.97;
        public const double DEFAULT_VFD_RPF = 0.95;
        public const double DEFAULT_OFFICE_PF = 0.7;
        /// <summary>
        /// Locked rotor kVA per HP of a motor with no code letter (code letter G)
        /// </summary>
        public const double DEFAULT_KVA_HP = 5.95;
        /// <summary>
        /// kW drawn by one computer, printer, fax machine and copier
        /// </summary>
        public const double KW_COMPUTER = 0.2;
        public const double KW_PRINTER = 0.3;
        public const double KW_FAX_MACHINE = 0.1;
        public const double KW_COPIER = 1.0;
        #endregion

        #region public methods

        /// <summary>
        /// Calculate the running and starting figures of the load into its calculation_result
        /// </summary>
        public static void Calculate(ALoadInfos load, ProjectModel projectSettings)
        {
            // Nothing is calculated without a result holder. Both the running and the starting
            // results must exist.
            if (load == null || load.calculation_result == null) return;
            LoadCalculationResult running = load.calculation_result.RunningLoadCalculation;
            LoadCalculationResult starting = load.calculation_result.StartingLoadCalculation;
            if (running == null || starting == null) return;

            // kW and kVARs running, kW and kVARs starting
            double rkW = 0, rkVAR = 0, skW = 0, skVAR = 0;
            // A load of none of the types below keeps every figure at 0.
            double rpf = DEFAULT_RPF, spf = DEFAULT_RPF;

            // Motors, air conditioners included, take their own path.
            if (load is BaseMotorLoad)
            {
                MotorFigures((BaseMotorLoad)load, projectSettings, out rkW, out rkVAR, out skW, out skVAR, out rpf, out spf);
            }
            else
            {
                double rkVA = 0;    // running kVA
                double? skVA = null; // starting kVA when it differs from the running one

                if (load is UPSLoad)
                {
                    UPSLoad ups = (UPSLoad)load;
                    UPSTypeModel type = ups.ups_type;
                    // Each branch takes the load's own value, else its type's, else the default.
                    // The starting PF falls back to the running PF rather than to a constant.
                    rpf = Pick(ups.RPF, type == null ? 0 : type.RPF, DEFAULT_RPF);
                    spf = Pick(ups.SPF, type == null ? 0 : type.SPF, rpf);
                    double eff = Pick(ups.efficiency, type == null ? 0 : type.efficiency, DEFAULT_EFFICIENCY);
                    // output kW at its loading plus the battery recharge, drawn through the UPS efficiency
                    rkVA = ups.rating * (ups.loading + ups.battery_charger) / eff / rpf;
                }
                else if (load is WelderLoad)
                {
                    WelderLoad welder = (WelderLoad)load;
                    WelderSpecs specs = welder.welder_specs;
                    rpf = Pick(welder.RPF, specs == null ? 0 : specs.RPF, DEFAULT_RPF);
                    spf = Pick(welder.SPF, specs == null ? 0 : specs.SPF, rpf);
                    rkVA = welder.running_kva;
                    skVA = welder.peak_kva;
                }
                else if (load is BatteryChargerLoad)
                {
                    BatteryChargerLoad charger = (BatteryChargerLoad)load;
                    BatteryChargerTypeRectifierModel rectifier = charger.battery_charger_rectifier;
                    rpf = Pick(charger.RPF, rectifier == null ? 0 : rectifier.RPF, DEFAULT_RPF);
                    spf = Pick(charger.SPF, rectifier == null ? 0 : rectifier.SPF, rpf);
                    double eff = Pick(charger.efficiency, rectifier == null ? 0 : rectifier.efficiency, DEFAULT_EFFICIENCY);
                    string unit = UnitName(charger.load_unit);
                    // Example: 48 V × 25 A / 1000 = 1.2 kW, / 0.9 / 0.85 = 1.57 kVA. A null charge
                    // current gives 0 kVA.
                    if (unit == "DC_VOLTAGE")   // output: DC voltage x nominal charge current
                        rkVA = charger.power * (charger.charge_current ?? 0) / 1000 / eff / rpf;
                    else if (unit == "KVA" || unit == "AMPS")   // input
                        rkVA = InputKVA(load, projectSettings, charger.power, unit, rpf);
                    else    // output kW
                        rkVA = charger.power / eff / rpf;
                }
                else if (load is OfficeEquipmentLoad)
                {
                    OfficeEquipmentLoad office = (OfficeEquipmentLoad)load;
                    rpf = Pick(office.RPF, 0, DEFAULT_OFFICE_PF);
                    spf = Pick(office.SPF, 0, rpf);
                    // Example: 10 computers and 2 printers give 2.0 + 0.6 = 2.6 kW, which is 3.71
                    // kVA at PF 0.7.
                    double kW = (office.nbComputers ?? 0) * KW_COMPUTER + (office.nbPrinters ?? 0) * KW_PRINTER
                        + (office.nbFaxMachines ?? 0) * KW_FAX_MACHINE + (office.nbCopiers ?? 0) * KW_COPIER;
                    rkVA = kW / rpf;
                }
                else if (load is LightingLoad)
                {
                    LightingLoad lighting = (LightingLoad)load;
                    LightingTypeModel type = lighting.lighting_type;
                    rpf = Pick(lighting.RPF, type == null ? 0 : type.RPF, DEFAULT_RPF);
                    spf = Pick(lighting.SPF, type == null ? 0 : type.SPF, rpf);
                    rkVA = InputKVA(load, projectSettings, lighting.power, UnitName(lighting.load_unit), rpf);
                }
                else if (load is MiscLinearLoad)
                {
                    MiscLinearLoad misc = (MiscLinearLoad)load;
                    rpf = Pick(misc.RPF, 0, DEFAULT_RPF);
                    spf = Pick(misc.SPF, 0, rpf);
                    rkVA = InputKVA(load, projectSettings, misc.power, UnitName(misc.load_unit), rpf);
                }
                else if (load is MiscNonLinearLoad)
                {
                    MiscNonLinearLoad misc = (MiscNonLinearLoad)load;
                    rpf = Pick(misc.RPF, 0, DEFAULT_RPF);
                    spf = Pick(misc.SPF, 0, rpf);
                    rkVA = InputKVA(load, projectSettings, misc.power, UnitName(misc.load_unit), rpf);
                }
                else if (load is MedicalEquipmentLoad)
                {
                    MedicalEquipmentLoad medical = (MedicalEquipmentLoad)load;
                    rpf = Pick(medical.RPF, 0, DEFAULT_RPF);
                    spf = Pick(medical.SPF, 0, rpf);
                    rkVA = medical.running_kva;
                    skVA = medical.peak_kva;
                }

                // a load that does not start like a motor starts at its running kVA
                double startkVA = skVA ?? rkVA;
                // Example: 10 kVA at PF 0.85 gives 8.5 kW and 10 × 0.527 = 5.27 kVAR.
                rkW = rkVA * rpf;
                rkVAR = rkVA * Sin(rpf);
                skW = startkVA * spf;
                skVAR = startkVA * Sin(spf);
            }

            // amps with no project voltage (a load read from a file): its figures stay as they are
            if (double.IsNaN(rkW) || double.IsNaN(skW)) return;

            // The load factor scales only the running figures. The starting figures stay at full
            // value.
            SetResult(running, rkW * load.LoadFactor, rkVAR * load.LoadFactor, rpf);
            SetResult(starting, skW, skVAR, spf);

            if (load is ElevatorLoad)
            {
                ElevatorLoad elevator = (ElevatorLoad)load;
                // running.kW was set just above, so .Value has a value here. The regenerative kW
                // therefore includes the load factor.
                elevator.final_regenerative_drive_kw = elevator.regenerative_drive ? running.kW.Value : 0;
            }
        }

        #endregion

        #region private methods

        /// <summary>
        /// Motor figures: the running ones from its power (or bhp), efficiency and RPF,
        /// the starting ones from its kVA per HP (code letter), starting method and SPF
        /// </summary>
        private static void MotorFigures(BaseMotorLoad motor, ProjectModel projectSettings,
            out double rkW, out double rkVAR, out double skW, out double skVAR, out double rpf, out double spf)
        {
            string unit = UnitName(motor.load_unit);
            AirConditionerLoad ac = motor as AirConditionerLoad;

            // typical data of the nearest rating (found again below once the HP is known)
            MotorDataModel data = null;
            // Single-phase type data applies only to phase 1 motors.
            MotorSinglePhaseTypeModel singlePhase = motor.phase == 1 ? motor.motor_single_phase_carac : null;
            rpf = Pick(motor.RPF, singlePhase == null ? 0 : singlePhase.RPF, DEFAULT_RPF);
            double eff = Pick(motor.efficiency, 0, DEFAULT_EFFICIENCY);

            // rated HP; a power in KWE, kVA or amps is the motor's input, turned into HP through its efficiency
            bool input = unit == "KWE" || unit == "KW" || unit == "KVA" || unit == "AMPS";
            // With PF 1, InputKVA returns the kVA itself. The value is null for KWE and KW, so the
            // "?? motor.power" below falls back to the power. For AMPS with no voltage it is NaN,
            // which carries through to the NaN check in Calculate.
            double? inputkVA = unit == "KVA" || unit == "AMPS" ? InputKVA(motor, projectSettings, motor.power, unit, 1) : (double?)null;
            double hp;
            if (unit == "KWM") hp = motor.power / KW_PER_HP;
            else if (input) hp = (inputkVA * rpf ?? motor.power) * eff / KW_PER_HP;
            else if (unit == "TONS" || unit == "BTU_HR")
            {
                // Example: 60000 BTU/h is 5 tons. With no hp_per_ton this gives 5 HP.
                double tons = unit == "TONS" ? motor.power : motor.power / BTU_HR_PER_TON;
                // ac.ton is written only for TONS and BTU_HR. For the other units, the SEER and
                // heating figures below use whatever ton already holds.
                if (ac != null) ac.ton = tons;
                hp = tons * (ac != null && ac.hp_per_ton.HasValue ? ac.hp_per_ton.Value : 1);
            }
            else hp = motor.power;

            if (motor.motor_data != null && motor.motor_data.Count > 0)
            {
                // Picks the smallest listed rating at or above hp, or the largest one when hp is
                // above them all. With ratings 5, 7.5 and 10, an hp of 6 picks 7.5.
                data = motor.motor_data.Where(d => d.hp >= hp).OrderBy(d => d.hp).FirstOrDefault()
                    ?? motor.motor_data.OrderByDescending(d => d.hp).First();
                rpf = Pick(motor.RPF, singlePhase == null ? data.RPF : singlePhase.RPF, DEFAULT_RPF);
                eff = Pick(motor.efficiency, data.efficiency, DEFAULT_EFFICIENCY);
                // HP from an input power depends on efficiency and RPF, so it is worked out again
                // with the rating's values. The rating itself is not picked again.
                if (input) hp = (inputkVA * rpf ?? motor.power) * eff / KW_PER_HP;
            }

            // running
            bool atBhp = motor.loaded && motor.bhp > 0;
            bool vfd = motor.starting_method != null && motor.starting_method.name == BaseMotorLoad.VFD;
            if (vfd)
            {
                // VFD losses stack on the motor's: 0.9 × 0.97 = 0.873. The RPF then ignores the
                // type and rating data.
                eff *= Pick(motor.vfd_efficiency, 0, DEFAULT_VFD_EFFICIENCY);
                rpf = Pick(motor.RPF, 0, DEFAULT_VFD_RPF);
            }
            // Example: 10 HP at efficiency 0.9 gives 7.46 / 0.9 = 8.29 kW.
            rkW = input && !atBhp ? inputkVA * rpf ?? motor.power : (atBhp ? motor.bhp : hp) * KW_PER_HP / eff;
            double heatingkW = 0;
            int compressors = 1;
            if (ac != null && unit != "AMPS")
            {
                // compressors from the SEER (BTU per Wh), heating elements at unity PF
                if (ac.seer.HasValue && ac.seer.Value > 0) rkW = ac.ton * BTU_HR_PER_TON / ac.seer.Value / 1000;
                heatingkW = ac.heating_kw_per_ton * ac.ton;
                // There is always at least one compressor, so the divisions by compressors below
                // never divide by zero.
                compressors = Math.Max(1, ac.nb_compressor);
            }
            // Example: 8.29 kW at PF 0.85 gives 8.29 × 0.620 = 5.14 kVAR. This is taken before
            // heating is added, so heating carries no kVAR.
            rkVAR = rkW * Tan(rpf);

            // starting: locked rotor kVA of the motor (of one compressor) across the line
            double kvaHp;
            // The kVA per HP comes from the single-phase type first, then the motor's own value
            // when it is not NEMA, then a code letter.
            if (singlePhase != null && singlePhase.kva_hp > 0) kvaHp = singlePhase.kva_hp;
            else if (!motor.nema && motor.kva_hp.HasValue) kvaHp = motor.kva_hp.Value;
            else
            {
                MotorCodeLetterModel letter = motor.letter_code;
                if (letter == null && data != null && motor.liste_letters != null)
                    letter = motor.liste_letters.FirstOrDefault(l => l.name == data.letter_code);
                // The midpoint of the letter's range is used, so a 5.0 to 5.6 range gives 5.3.
                kvaHp = letter != null ? (letter.kva_hp_min + letter.kva_hp_max) / 2 : (motor.kva_hp ?? DEFAULT_KVA_HP);
            }
            // A given starting_power wins. Otherwise one compressor's HP times kVA per HP is used:
            // 10 HP × 5.95 = 59.5 kVA.
            double startkVA = motor.starting_power ?? hp / compressors * kvaHp;
            spf = Pick(motor.SPF, singlePhase != null ? singlePhase.SPF : (data != null ? data.SPF : 0), DEFAULT_MOTOR_SPF);

            MotorStartingMethodModel method = motor.starting_method;
            if (method != null)
            {
                // The factor also scales a given starting_power. A factor of 0.65 turns 59.5 kVA
                // into 38.7 kVA.
                if (method.skva_factor > 0) startkVA *= method.skva_factor;
                // A method's SPF is used only when the motor has none of its own.
                if (method.SPF > 0 && !motor.SPF.HasValue) spf = method.SPF;
                else if (vfd && !motor.SPF.HasValue) spf = rpf;    // the drive starts the motor at its own PF
                // The limit is a multiple of one compressor's running kVA, and rkW still excludes
                // heating here. Example: 8.29 / 0.85 × 3 = 29.3 kVA.
                if (method.name != null && method.name.StartsWith("SOFT_START") && motor.soft_start_current_limit > 0)
                    startkVA = Math.Min(startkVA, rkW / compressors / rpf * motor.soft_start_current_limit);
            }
            // This cap applies after every factor. A value of 0 means no cap.
            if (motor.skva_limit > 0) startkVA = Math.Min(startkVA, motor.skva_limit);

            // the other compressors and the heating run while one starts
            double othersRunning = (compressors - 1.0) / compressors;
            skW = startkVA * spf + rkW * othersRunning + heatingkW;
            skVAR = startkVA * Sin(spf) + rkVAR * othersRunning;
            // Heating joins the running kW only now. The starting kW above already counted it
            // once.
            rkW += heatingkW;
        }

        /// <summary>
        /// Input kVA of a power given in kW, kVA or amps
        /// </summary>
        private static double InputKVA(ALoadInfos load, ProjectModel projectSettings, double power, string unit, double pf)
        {
            // KVA is returned as given and AMPS goes through the voltage. Any other unit is taken
            // as kW and divided by the PF.
            if (unit == "KVA") return power;
            if (unit == "AMPS") return AmpsToKVA(load, projectSettings, power);
            return power / pf;
        }

        /// <summary>
        /// kVA drawn by a current on the project's voltage, following the load connection (NaN with no voltage)
        /// </summary>
        private static double AmpsToKVA(ALoadInfos load, ProjectModel projectSettings, double amps)
        {
            // A NaN here reaches the check in Calculate, which then leaves the load's results
            // untouched.
            if (projectSettings == null || projectSettings.profile_electrical == null || projectSettings.profile_electrical.voltage == null)
                return double.NaN;
            // "480", "120/208", "277/480"...: the highest is line to line
            List<double> volts = Regex.Matches(projectSettings.profile_electrical.voltage.name ?? "", @"\d+(\.\d+)?")
                .Cast<Match>().Select(m => double.Parse(m.Value, CultureInfo.InvariantCulture)).ToList();
            if (volts.Count == 0) return double.NaN;
            double lineToLine = volts.Max();
            // A single voltage of 480 gives 480 / √3 = 277.1 V line to neutral.
            double lineToNeutral = volts.Count > 1 ? volts.Min() : lineToLine / Math.Sqrt(3);

            string connection = load.load_connection != null ? load.load_connection.name : null;
            if (connection == "3_PHASES" || (connection == null && projectSettings.profile_electrical.phase == 3))
                return Math.Sqrt(3) * lineToLine * amps / 1000;
            if (connection == "LOAD_PHASE_AN" || connection == "LOAD_PHASE_BN" || connection == "LOAD_PHASE_CN")
                return lineToNeutral * amps / 1000;
            // Any other connection uses line to line, so 240 V at 50 A gives 12 kVA.
            return lineToLine * amps / 1000;
        }

        private static void SetResult(LoadCalculationResult result, double kW, double kVARs, double pf)
        {
            double kVA = Math.Sqrt(kW * kW + kVARs * kVARs);
            result.kW = kW;
            result.kVARs = kVARs;
            result.kVA = kVA;
            // At zero kVA, kW / kVA would be 0/0, so the given PF is kept instead.
            result.PF = kVA > 0 ? kW / kVA : pf;
        }

        /// <summary>
        /// The load's own value, else its type's (when set), else the default
        /// </summary>
        private static double Pick(double? own, double type, double byDefault)
        {
            // Zero or a negative value counts as unset at both levels. An own value of 0 with a
            // type value of 0.8 gives 0.8.
            if (own.HasValue && own.Value > 0) return own.Value;
            return type > 0 ? type : byDefault;
        }

        private static string UnitName(LoadUnitModel unit)
        {
            return unit == null ? null : unit.name;
        }

        private static double Sin(double pf)
        {
            // sin φ from cos φ, so 0.85 gives 0.527. It is clamped so a PF above 1 gives 0 rather
            // than NaN.
            return Math.Sqrt(Math.Max(0, 1 - pf * pf));
        }

        private static double Tan(double pf)
        {
            // kVAR per kW, so PF 0.85 gives 0.620.
            return Sin(pf) / pf;
        }

        #endregion
    }
}
