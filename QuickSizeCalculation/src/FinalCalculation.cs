/*
 * Sizes generator sets for a project's loads and decides which candidate generators are accepted.
 * Loads are grouped into numbered steps, and each step's running and starting kW and kVARs are
 * summed and split across phases. Running totals are then accumulated step by step, and a virtual
 * step is appended for loads that can turn on and off. Each generator read from the database is
 * then derated for the site and checked against starting power, load limits, frequency and voltage
 * dips, harmonics, phase load and regenerative power, and the optimum is picked among those still
 * accepted. All methods share the totals held in FinalCalculationResult, so they must run in the
 * order Calculation calls them.
 */
using QuicksizeDAL;
using QuicksizeTranslation;
using QuickSizeBO;
using QuickSizeCalculation;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuickSizeCalculation
{
    public class FinalCalculation
    {
        /// <summary>
        /// Read only by LoadGenerators, which passes it to GeneratorDAO.
        /// </summary>
        private string dbPath;
        /// <summary>
        /// Replaced at the start of every Calculation call, so a reference taken before the call
        /// still points at the empty instance built by the constructor.
        /// </summary>
        public FinalCalculationResult FinalCalculationResult;
        /// <summary>
        /// The virtual step built by AddingLoadsTurnsOnOff; it is also appended to the step list,
        /// so the same object is reachable from there.
        /// </summary>
        private LoadStepModel lastStep;
        private ProjectModel project_settings;
        /// <summary>
        /// Loads of every step in one list; loads whose step is 0 are ignored by CreateSteps and
        /// never reach any step.
        /// </summary>
        private List<ALoadInfos> listLoadsConfondues;
        /// <summary>
        /// Passed to the generator query to filter candidates by country.
        /// </summary>
        private int idCountry;

        /// <summary>
        /// Only stores its inputs; nothing is computed until Calculation runs.
        /// </summary>
        public FinalCalculation(ProjectModel project_settings, List<ALoadInfos> listLoadsConfondues, int idCountry, string dbPath)
        {
            this.dbPath = dbPath;
            FinalCalculationResult = new FinalCalculationResult();
            this.project_settings = project_settings;
            this.listLoadsConfondues = listLoadsConfondues;
            this.idCountry = idCountry;
        }

        /// <summary>
        /// Loads candidate generators, builds and totals the steps, adds the on/off virtual step,
        /// then runs every generator check and picks the optimum; the returned object is the same
        /// instance stored in the FinalCalculationResult field.
        /// </summary>
        public FinalCalculationResult Calculation()
        {
            try
            {
                // Starting from a fresh result keeps totals, peak starting values and overrides
                // from an earlier call out of this one.
                this.FinalCalculationResult = new FinalCalculationResult();
                this.FinalCalculationResult.listeGenerators = LoadGenerators(this.project_settings, this.idCountry);
                this.FinalCalculationResult.listeSteps = this.CreateSteps(this.listLoadsConfondues);
                // With no steps, FirstOrDefault below would return null and reading its id would
                // throw, so generator checks are skipped and OptimumGenerator is not set.
                if (this.FinalCalculationResult.listeSteps.Count > 0)
                {

                    this.AddingStepsTogether(this.FinalCalculationResult.listeSteps);

                    // Highest step id, e.g. steps 1, 2 and 5 give 5 and the virtual step gets 6;
                    // ids must stay unique because generator dictionaries add one entry per step
                    // id.
                    int maxID = this.FinalCalculationResult.listeSteps.OrderByDescending<LoadStepModel, int>(x => x.id).FirstOrDefault().id;
                    this.AddingLoadsTurnsOnOff(this.listLoadsConfondues, maxID + 1, this.FinalCalculationResult.listeSteps);
                    // Per generator the order matters: CalculateSiteDeratedkW sets rated_kw,
                    // derated_kw and nb_gensets, which the rejection checks and both
                    // temperature-rise methods read.
                    foreach (GeneratorModel generator in this.FinalCalculationResult.listeGenerators)
                    {
                        this.CalculateSiteDeratedkW(generator);
                        this.CheckForRejections(generator, this.FinalCalculationResult.listeSteps);
                        this.CalculateAltTempRiseForGenerator(generator);
                        // The kW passed is the grand running total after AddingLoadsTurnsOnOff,
                        // which leaves it equal to the sum over the real steps.
                        this.CalculateAltTempRiseBisForGenerator(generator, FinalCalculationResult.powerCalculationResult.RunningLoadCalculation.kW);
                        // When the running load per genset exceeds rated_kw, both temperature-rise
                        // labels are overwritten; e.g. 900 kW on 2 gensets is 450 kW, so a 400 kW
                        // rating gives " N/A ".
                        if (FinalCalculationResult.powerCalculationResult.RunningLoadCalculation.kW / generator.nb_gensets > generator.rated_kw)
                        {
                            generator.calc_alt_temp_rise = " N/A ";
                            generator.calc_alt_temp_rise_bis = " N/A ";
                        }
                    }
                    // Only generators still marked accepted after CheckForRejections compete for
                    // the optimum.
                    this.FinalCalculationResult.OptimumGenerator = this.GetOptimumGenerator(this.FinalCalculationResult.listeGenerators.Where<GeneratorModel>(x => x.generator_acceptance.accepted).ToList<GeneratorModel>());
                }
                return this.FinalCalculationResult;
            }
            catch (Exception ex)
            {
                // Writes the message to the console, then rethrows with a bare throw so the caller
                // gets the original exception and stack trace.
                System.Console.WriteLine("Calculation cassé :( : " + ex.Message);
                throw;
            }
        }


        /// <summary>
        /// Groups loads by their step number, computes each load's own result and returns the steps
        /// sorted by id, e.g. loads in steps 2, 1, 2 give step 1 with one load and step 2 with two.
        /// The ascending order matters because cumulative totals are built in list order.
        /// </summary>
        private List<LoadStepModel> CreateSteps(List<ALoadInfos> listLoadsConfondues)
        {
            List<LoadStepModel> steps = new List<LoadStepModel>();
            foreach (ALoadInfos load in listLoadsConfondues)
            {
                // Loads with step 0 are neither calculated nor placed in any step, so they never
                // count toward totals or the virtual step.
                if (load.step != 0)
                {
                    // Must be set before AddingLoadsWithinAStep, which uses it to split running kW
                    // across phases.
                    load.threePhase = load.load_connection.name == "3_PHASES";
                    // Fills load.calculation_result, which every later sum reads.
                    LoadCalculation.Calculate(load, project_settings);
                    if (steps.Exists(x => x.id == load.step))
                    {
                        steps.Find(x => x.id == load.step).listeLoads.Add(load);
                    }
                    else
                    {
                        LoadStepModel loadStepModel = new LoadStepModel();
                        loadStepModel.id = load.step;
                        loadStepModel.listeLoads.Add(load);
                        steps.Add(loadStepModel);
                    }
                }
            }
            return steps.OrderBy(x => x.id).ToList();
        }

        /// <summary>
        /// Sums one step's load results into step totals, splits running kW across phases and
        /// records any per-step voltage-dip limit. Running and starting totals are zeroed first,
        /// but phase values are added onto whatever the step already holds. Also updates the
        /// run-wide peak starting kW and kVA steps.
        /// </summary>
        private void AddingLoadsWithinAStep(LoadStepModel step)
        {
            step.powerCalculationResult.RunningLoadCalculation.kVA = 0;
            step.powerCalculationResult.RunningLoadCalculation.kVARs = 0;
            step.powerCalculationResult.RunningLoadCalculation.kW = 0;
            step.powerCalculationResult.RunningLoadCalculation.PF = 0;
            step.powerCalculationResult.StartingLoadCalculation.kVA = 0;
            step.powerCalculationResult.StartingLoadCalculation.kVARs = 0;
            step.powerCalculationResult.StartingLoadCalculation.kW = 0;
            step.powerCalculationResult.StartingLoadCalculation.PF = 0;
            foreach (ALoadInfos load in step.listeLoads)
            {
                // Only kW and kVARs are summed per load; kVA and PF are derived once after the
                // loop because kVA does not add linearly.
                step.powerCalculationResult.RunningLoadCalculation.kW += load.calculation_result.RunningLoadCalculation.kW;
                step.powerCalculationResult.RunningLoadCalculation.kVARs += load.calculation_result.RunningLoadCalculation.kVARs;
                step.powerCalculationResult.StartingLoadCalculation.kW += load.calculation_result.StartingLoadCalculation.kW;
                step.powerCalculationResult.StartingLoadCalculation.kVARs += load.calculation_result.StartingLoadCalculation.kVARs;
                // Three-phase loads spread running kW evenly, e.g. 30 kW gives 10 kW per phase;
                // two-phase connections split it in half and phase-to-neutral ones put it all on
                // one phase. A connection name matching no case still counts in totals but adds to
                // no phase.
                if (load.threePhase)
                {
                    double kwPerPhase = (double)load.calculation_result.RunningLoadCalculation.kW / 3.0;
                    step.phase_A += kwPerPhase;
                    step.phase_B += kwPerPhase;
                    step.phase_C += kwPerPhase;
                }
                else
                {
                    switch (load.load_connection.name)
                    {
                        case "LOAD_PHASE_AB":
                            {
                                double kwPerPhase = (double)load.calculation_result.RunningLoadCalculation.kW / 2.0;
                                step.phase_A += kwPerPhase;
                                step.phase_B += kwPerPhase;
                                break;
                            }
                        case "LOAD_PHASE_BC":
                            {
                                double kwPerPhase = (double)load.calculation_result.RunningLoadCalculation.kW / 2.0;
                                step.phase_B += kwPerPhase;
                                step.phase_C += kwPerPhase;
                                break;
                            }
                        case "LOAD_PHASE_AC":
                            {
                                double kwPerPhase = (double)load.calculation_result.RunningLoadCalculation.kW / 2.0;
                                step.phase_A += kwPerPhase;
                                step.phase_C += kwPerPhase;
                                break;
                            }
                        case "LOAD_PHASE_AN":
                            {
                                double kwPerPhase = (double)load.calculation_result.RunningLoadCalculation.kW;
                                step.phase_A += kwPerPhase;
                                break;
                            }
                        case "LOAD_PHASE_BN":
                            {
                                double kwPerPhase = (double)load.calculation_result.RunningLoadCalculation.kW;
                                step.phase_B += kwPerPhase;
                                break;
                            }
                        case "LOAD_PHASE_CN":
                            {
                                double kwPerPhase = (double)load.calculation_result.RunningLoadCalculation.kW;
                                step.phase_C += kwPerPhase;
                                break;
                            }
                    }
                }
                // Type checks compare the exact runtime type name, so a subclass of these types
                // would not match. A medical load always replaces the step's limit with its own
                // max_voltage_dip, even if an earlier load set a tighter one.
                if (load.GetType().ToString().Equals("QuickSizeBO.MedicalEquipmentLoad"))
                {
                    MedicalEquipmentLoad medicalEquipmentLoad = (MedicalEquipmentLoad)load;
                    step.overridenMaxVoltageDip = new MaxVoltageDip(medicalEquipmentLoad.max_voltage_dip, load.name);
                }
                // Welders and fire pumps only tighten the limit: an existing 0.20 becomes 0.15,
                // while an existing 0.10 is kept.
                if (load.GetType().ToString().Equals("QuickSizeBO.WelderLoad"))
                {
                    if (step.overridenMaxVoltageDip == null || step.overridenMaxVoltageDip.Voltage > 0.15)
                    {
                        step.overridenMaxVoltageDip = new MaxVoltageDip(0.15, load.name);
                    }
                }
                if (load.GetType().ToString().Equals("QuickSizeBO.FirePumpLoad"))
                {
                    if (step.overridenMaxVoltageDip == null || step.overridenMaxVoltageDip.Voltage > 0.15)
                    {
                        step.overridenMaxVoltageDip = new MaxVoltageDip(0.15, load.name);
                    }
                }
                // A motor with a ramped soft start sets 0.15 unconditionally, so with mixed loads
                // the final limit depends on the order of loads in the step.
                BaseMotorLoad baseMotorLoad = load as BaseMotorLoad;
                if (baseMotorLoad != null && baseMotorLoad.starting_method != null && baseMotorLoad.starting_method.name == "SOFT_START_WITH_RAMP")
                {
                    step.overridenMaxVoltageDip = new MaxVoltageDip(0.15, load.name);
                }
            }
            // kVA is the vector sum and PF the ratio, e.g. 40 kW and 30 kVARs give 50 kVA and PF
            // 0.8.
            step.powerCalculationResult.RunningLoadCalculation.kVA = Math.Sqrt(Math.Pow((double)step.powerCalculationResult.RunningLoadCalculation.kW, 2.0) + Math.Pow((double)step.powerCalculationResult.RunningLoadCalculation.kVARs, 2.0));
            step.powerCalculationResult.RunningLoadCalculation.PF = step.powerCalculationResult.RunningLoadCalculation.kW / step.powerCalculationResult.RunningLoadCalculation.kVA;
            step.powerCalculationResult.StartingLoadCalculation.kVA = Math.Sqrt(Math.Pow((double)step.powerCalculationResult.StartingLoadCalculation.kW, 2.0) + Math.Pow((double)step.powerCalculationResult.StartingLoadCalculation.kVARs, 2.0));
            step.powerCalculationResult.StartingLoadCalculation.PF = step.powerCalculationResult.StartingLoadCalculation.kW / step.powerCalculationResult.StartingLoadCalculation.kVA;
            // Strict comparisons keep the first step on ties; because the virtual step also passes
            // through here, it can become the peak step too.
            if (step.powerCalculationResult.StartingLoadCalculation.kW > FinalCalculationResult.maxStartingkW)
            {
                this.FinalCalculationResult.maxStartingkWStep = step;
                this.FinalCalculationResult.maxStartingkW = (double)step.powerCalculationResult.StartingLoadCalculation.kW;
            }
            if (step.powerCalculationResult.StartingLoadCalculation.kVA > FinalCalculationResult.maxStartingkVA)
            {
                this.FinalCalculationResult.maxStartingkVAStep = step;
                this.FinalCalculationResult.maxStartingkVA = (double)step.powerCalculationResult.StartingLoadCalculation.kVA;
            }
        }

        /// <summary>
        /// Adds one step's running values and phase kW to the grand totals, then copies the new
        /// totals into the step as its cumulative values. E.g. step 1 at 10 kW then step 2 at 20 kW
        /// leaves step 2 with a cumulative 30 kW.
        /// </summary>
        private void AddingStepTotalCumul(LoadStepModel step)
        {
            this.FinalCalculationResult.phase_A += step.phase_A;
            this.FinalCalculationResult.phase_B += step.phase_B;
            this.FinalCalculationResult.phase_C += step.phase_C;
            this.FinalCalculationResult.powerCalculationResult.RunningLoadCalculation.kVARs = FinalCalculationResult.powerCalculationResult.RunningLoadCalculation.kVARs + step.powerCalculationResult.RunningLoadCalculation.kVARs;
            this.FinalCalculationResult.powerCalculationResult.RunningLoadCalculation.kW = FinalCalculationResult.powerCalculationResult.RunningLoadCalculation.kW + step.powerCalculationResult.RunningLoadCalculation.kW;
            // kVA is rebuilt from the summed kW and kVARs rather than by adding kVAs, e.g. (30 kW,
            // 0 kVAR) plus (0 kW, 40 kVAR) gives 50 kVA, not 70.
            this.FinalCalculationResult.powerCalculationResult.RunningLoadCalculation.kVA = Math.Sqrt(Math.Pow(FinalCalculationResult.powerCalculationResult.RunningLoadCalculation.kW.Value, 2.0) + Math.Pow(FinalCalculationResult.powerCalculationResult.RunningLoadCalculation.kVARs.Value, 2.0));
            this.FinalCalculationResult.powerCalculationResult.RunningLoadCalculation.PF = FinalCalculationResult.powerCalculationResult.RunningLoadCalculation.kW / FinalCalculationResult.powerCalculationResult.RunningLoadCalculation.kVA;
            step.cumulative_phase_A = this.FinalCalculationResult.phase_A;
            step.cumulative_phase_B = this.FinalCalculationResult.phase_B;
            step.cumulative_phase_C = this.FinalCalculationResult.phase_C;
            step.cumulativePowerCalculationResult.RunningLoadCalculation.kVA = FinalCalculationResult.powerCalculationResult.RunningLoadCalculation.kVA;
            step.cumulativePowerCalculationResult.RunningLoadCalculation.kVARs = FinalCalculationResult.powerCalculationResult.RunningLoadCalculation.kVARs;
            step.cumulativePowerCalculationResult.RunningLoadCalculation.kW = FinalCalculationResult.powerCalculationResult.RunningLoadCalculation.kW;
            step.cumulativePowerCalculationResult.RunningLoadCalculation.PF = FinalCalculationResult.powerCalculationResult.RunningLoadCalculation.PF;
        }

        /// <summary>
        /// Resets the grand totals and then, for each step in list order, totals the step before
        /// adding it, so every step's cumulative snapshot includes all earlier steps and itself.
        /// </summary>
        private void AddingStepsTogether(List<LoadStepModel> listSteps)
        {
            this.FinalCalculationResult.powerCalculationResult.RunningLoadCalculation.kW = 0;
            this.FinalCalculationResult.powerCalculationResult.RunningLoadCalculation.kVA = 0;
            this.FinalCalculationResult.powerCalculationResult.RunningLoadCalculation.kVARs = 0;
            this.FinalCalculationResult.powerCalculationResult.RunningLoadCalculation.PF = 0;
            this.FinalCalculationResult.phase_A = 0;
            this.FinalCalculationResult.phase_B = 0;
            this.FinalCalculationResult.phase_C = 0;
            foreach (LoadStepModel step in listSteps)
            {
                this.AddingLoadsWithinAStep(step);
                this.AddingStepTotalCumul(step);
            }
        }

        /// <summary>
        /// Builds the virtual step from loads flagged can_turn_on_off in the real steps and appends
        /// it to the list. Its loads are already in the grand totals, so the totals must not grow
        /// when the step is added.
        /// </summary>
        private void AddingLoadsTurnsOnOff(List<ALoadInfos> listLoadsConfondues, int maxID, List<LoadStepModel> listSteps)
        {
            this.lastStep = new LoadStepModel();
            this.lastStep.id = maxID;
            this.lastStep.isVirtual = true;
            // Steps with id 0 are left out of the scan.
            foreach (LoadStepModel step in from x in listSteps
                                           where x.id != 0
                                           select x)
            {
                foreach (ALoadInfos load in step.listeLoads)
                {
                    // Dispatches on the exact runtime type name; each case casts only to read
                    // can_turn_on_off, and types with no case are skipped.
                    switch (load.GetType().ToString())
                    {
                        case "QuickSizeBO.MiscLinearLoad":
                            {
                                MiscLinearLoad miscLinearLoad = (MiscLinearLoad)load;
                                if (miscLinearLoad.can_turn_on_off)
                                {
                                    this.lastStep.listeLoads.Add(miscLinearLoad);
                                }
                                break;
                            }
                        case "QuickSizeBO.MiscNonLinearLoad":
                            {
                                MiscNonLinearLoad miscNonLinearLoad = (MiscNonLinearLoad)load;
                                if (miscNonLinearLoad.can_turn_on_off)
                                {
                                    this.lastStep.listeLoads.Add(miscNonLinearLoad);
                                }
                                break;
                            }
                        case "QuickSizeBO.MedicalEquipmentLoad":
                            {
                                MedicalEquipmentLoad medicalEquipmentLoad = (MedicalEquipmentLoad)load;
                                if (medicalEquipmentLoad.can_turn_on_off)
                                {
                                    this.lastStep.listeLoads.Add(medicalEquipmentLoad);
                                }
                                break;
                            }
                        case "QuickSizeBO.WelderLoad":
                            {
                                WelderLoad welderLoad = (WelderLoad)load;
                                if (welderLoad.can_turn_on_off)
                                {
                                    this.lastStep.listeLoads.Add(welderLoad);
                                }
                                break;
                            }
                        case "QuickSizeBO.MotorLoad":
                            {
                                MotorLoad motorLoad = (MotorLoad)load;
                                if (motorLoad.can_turn_on_off)
                                {
                                    this.lastStep.listeLoads.Add(motorLoad);
                                }
                                break;
                            }
                        case "QuickSizeBO.AirConditionerLoad":
                            {
                                AirConditionerLoad airConditionerLoad = (AirConditionerLoad)load;
                                if (airConditionerLoad.can_turn_on_off)
                                {
                                    this.lastStep.listeLoads.Add(airConditionerLoad);
                                }
                                break;
                            }
                        case "QuickSizeBO.FirePumpLoad":
                            {
                                FirePumpLoad firePumpLoad = (FirePumpLoad)load;
                                if (firePumpLoad.can_turn_on_off)
                                {
                                    this.lastStep.listeLoads.Add(firePumpLoad);
                                }
                                break;
                            }
                        case "QuickSizeBO.ElevatorLoad":
                            {
                                ElevatorLoad elevatorLoad = (ElevatorLoad)load;
                                if (elevatorLoad.can_turn_on_off)
                                {
                                    this.lastStep.listeLoads.Add(elevatorLoad);
                                }
                                break;
                            }
                        // Lighting, battery charger and office equipment loads never join the
                        // virtual step, whatever their flags.
                        case "QuickSizeBO.LightingLoad":
                            {
                                break;
                            }
                        case "QuickSizeBO.BatteryChargerLoad":
                            {
                                break;
                            }
                        case "QuickSizeBO.OfficeEquipmentLoad":
                            {
                                break;
                            }
                    }
                }
            }
            // With no qualifying load, the step list and totals stay exactly as
            // AddingStepsTogether left them.
            if (this.lastStep.listeLoads.Count > 0)
            {
                // Totals the virtual step's own values; this can also move the peak starting kW or
                // kVA step onto it.
                this.AddingLoadsWithinAStep(this.lastStep);
                listSteps.Add(this.lastStep);
                // Subtracting the virtual step here and adding it back in AddingStepTotalCumul
                // leaves the grand totals unchanged, e.g. 100 kW becomes 80 and then 100 again,
                // while the virtual step's cumulative snapshot equals the full total.
                this.FinalCalculationResult.phase_A -= this.lastStep.phase_A;
                this.FinalCalculationResult.phase_B -= this.lastStep.phase_B;
                this.FinalCalculationResult.phase_C -= this.lastStep.phase_C;
                this.FinalCalculationResult.powerCalculationResult.RunningLoadCalculation.kVARs -= this.lastStep.powerCalculationResult.RunningLoadCalculation.kVARs;
                this.FinalCalculationResult.powerCalculationResult.RunningLoadCalculation.kW -= this.lastStep.powerCalculationResult.RunningLoadCalculation.kW;
                this.FinalCalculationResult.powerCalculationResult.RunningLoadCalculation.kVA = Math.Sqrt(Math.Pow(FinalCalculationResult.powerCalculationResult.RunningLoadCalculation.kW.Value, 2.0) + Math.Pow(FinalCalculationResult.powerCalculationResult.RunningLoadCalculation.kVARs.Value, 2.0));
                this.FinalCalculationResult.powerCalculationResult.RunningLoadCalculation.PF = FinalCalculationResult.powerCalculationResult.RunningLoadCalculation.kW / FinalCalculationResult.powerCalculationResult.RunningLoadCalculation.kVA;
                this.AddingStepTotalCumul(this.lastStep);
            }
        }

        /// <summary>
        /// Builds a DAO from dbPath and asks it for every generator matching the country and the
        /// project's electrical, engine and requirement settings; the literal false arguments are
        /// passed as they stand.
        /// </summary>
        public List<GeneratorModel> LoadGenerators(ProjectModel projectSettings, int idCountry)
        {
            GeneratorDAO generatorDAO = new GeneratorDAO(dbPath);
            return generatorDAO.GetAllGenerators(idCountry, false, projectSettings.profile_electrical.voltage, projectSettings.profile_electrical.frequency, projectSettings.profile_electrical.phase, projectSettings.profile_engine.fuel_type, projectSettings.profile_engine.genset_application, projectSettings.profile_electrical.alt_temp_rise_duty, false, false, false, projectSettings.profile_requirements.ce, projectSettings.profile_requirements.cm, projectSettings.profile_requirements.eac, projectSettings.profile_requirements.rohs);
        }

        /// <summary>
        /// Derates the genset for site altitude and temperature and sets its per-genset loading.
        /// E.g. altitude 1500 against base 1000, base_alt_derate 300 and slope 4 gives 500/300 ×
        /// 4/100 ≈ 0.067. Adding 0.02 for temperature, a 500 kW rating becomes about 456.7 kW.
        /// </summary>
        private void CalculateSiteDeratedkW(GeneratorModel genset)
        {
            double altitudeDerate = 0.0;
            // At or below the base altitude the derate stays 0; the same rule applies to
            // temperature below.
            if (this.project_settings.profile_site.altitude >= genset.base_alt)
            {
                altitudeDerate = this.project_settings.profile_site.altitude - genset.base_alt;
                altitudeDerate /= genset.base_alt_derate;
                altitudeDerate = altitudeDerate * genset.slope_alt_derate / 100.0;
            }
            genset.generator_derate.altitude_derate = altitudeDerate;
            double temperatureDerate = 0.0;
            if (this.project_settings.profile_site.max_ambiant_temp >= genset.base_temp)
            {
                temperatureDerate = this.project_settings.profile_site.max_ambiant_temp - genset.base_temp;
                temperatureDerate /= genset.base_temp_derate;
                temperatureDerate = temperatureDerate * genset.slope_temp_derate / 100.0;
            }
            genset.generator_derate.temperature_derate = temperatureDerate;
            // Must run before rated_kw is read below, since it picks the rating for the project's
            // temperature-rise duty.
            genset.SetRatedkW(this.project_settings.profile_electrical.alt_temp_rise_duty);
            genset.generator_derate.derated_kw = genset.rated_kw * (1.0 - (altitudeDerate + temperatureDerate));
            // Divides by 0.8, e.g. 400 kW gives 500 kVA.
            genset.generator_derate.derated_kva = genset.generator_derate.derated_kw / 0.8;
            // nb_gensets is set here, and every later check divides loads by it, so this method
            // must run first for each generator.
            genset.nb_gensets = this.project_settings.profile_electrical.qte_gens;
            // Fraction of derated capacity each genset carries, e.g. 600 kW over 2 gensets against
            // 400 kW derated gives 0.75; genset_loaded is the 300 kW itself.
            genset.kw_used = FinalCalculationResult.powerCalculationResult.RunningLoadCalculation.kW / genset.nb_gensets / genset.generator_derate.derated_kw;
            genset.genset_loaded = FinalCalculationResult.powerCalculationResult.RunningLoadCalculation.kW / genset.nb_gensets;
        }

        /// <summary>
        /// Runs the acceptance checks in a fixed order. Each failing check sets accepted to false
        /// and its own flag, but reject_reason is set only once, so it names the first failure.
        /// Per-step results go into dictionaries keyed by step id with Add, so each generator must
        /// start with empty dictionaries.
        /// </summary>
        private void CheckForRejections(GeneratorModel genset, List<LoadStepModel> liste_steps)
        {
            // Worst starting demand: each step's starting kW plus the running kW of all earlier
            // steps. E.g. step 1 runs 50 kW and step 2 starts 200 kW, giving 250. The virtual step
            // subtracts its own running kW because its loads are already in previousRunningKw.
            KeyValuePair<int, double> peakStartingKw = new KeyValuePair<int, double>(0, 0.0);
            double startingKw = 0.0;
            double previousRunningKw = 0.0;
            foreach (LoadStepModel step in liste_steps)
            {
                startingKw = (double)step.powerCalculationResult.StartingLoadCalculation.kW + previousRunningKw;
                if (step.isVirtual)
                {
                    startingKw -= (double)step.powerCalculationResult.RunningLoadCalculation.kW;
                }
                if (startingKw > peakStartingKw.Value)
                {
                    peakStartingKw = new KeyValuePair<int, double>(step.id, startingKw);
                }
                previousRunningKw += (double)step.powerCalculationResult.RunningLoadCalculation.kW;
            }
            // The peak is shared among gensets before being compared with the genset's
            // starting_kw.
            if (peakStartingKw.Value / genset.nb_gensets > genset.starting_kw)
            {
                genset.generator_acceptance.accepted = false;
                genset.generator_acceptance.not_enough_starting_power = true;
                if (string.IsNullOrEmpty(genset.generator_acceptance.reject_reason))
                {
                    genset.generator_acceptance.reject_reason = QuicksizeTranslation.Resources.REJECT_REASON_NOT_ENOUGH_SP;
                }
            }
            // Running kW per genset must lie between the engine's min and max load fractions of
            // derated kW, e.g. min_load 0.3 on 400 kW derated means at least 120 kW.
            double minLoadKw = project_settings.profile_engine.min_load * genset.generator_derate.derated_kw;
            if (FinalCalculationResult.powerCalculationResult.RunningLoadCalculation.kW / genset.nb_gensets < minLoadKw)
            {
                genset.generator_acceptance.accepted = false;
                genset.generator_acceptance.lower_than_min_load = true;
                if (string.IsNullOrEmpty(genset.generator_acceptance.reject_reason))
                {
                    genset.generator_acceptance.reject_reason = QuicksizeTranslation.Resources.REJECT_REASON_LOWER_MIN_LOAD;
                }
            }
            double maxLoadKw = project_settings.profile_engine.max_load * genset.generator_derate.derated_kw;
            if (FinalCalculationResult.powerCalculationResult.RunningLoadCalculation.kW / genset.nb_gensets > maxLoadKw)
            {
                genset.generator_acceptance.accepted = false;
                genset.generator_acceptance.higher_than_max_load = true;
                if (string.IsNullOrEmpty(genset.generator_acceptance.reject_reason))
                {
                    genset.generator_acceptance.reject_reason = QuicksizeTranslation.Resources.REJECT_REASON_HIGHER_MAX_LOAD;
                }
            }
            // Walks every step, the virtual one included, estimating frequency and voltage dips
            // from per-genset starting load ratios. Once any ratio exceeds 1 the step is beyond
            // the curve: its entry is null, the maximum is cleared, and beyondDipCurve stays
            // latched, so later steps no longer raise the recorded maximum.
            LoadStepModel previousStep = null;
            bool beyondDipCurve = false;
            double voltage_dip = project_settings.profile_requirements.voltage_dip;
            foreach (LoadStepModel step in liste_steps)
            {
                // Starting kW per genset relative to base_freq_dip_kw; the dip curve is only
                // evaluated when this is at most 1.
                double freqDipLoadRatio = (double)step.powerCalculationResult.StartingLoadCalculation.kW / genset.nb_gensets / genset.base_freq_dip_kw;
                if (freqDipLoadRatio > 1.0)
                {
                    genset.step_freq_dip_dict.Add(step.id, null);
                    genset.generator_acceptance.accepted = false;
                    genset.generator_acceptance.exceeds_frequency_dip = true;
                    genset.max_freq_dip = null;
                    if (string.IsNullOrEmpty(genset.generator_acceptance.reject_reason))
                    {
                        genset.generator_acceptance.reject_reason = QuicksizeTranslation.Resources.REJECT_REASON_EXCEEDS_FREQ_DIP.Replace("{0}", step.id.ToString());
                    }
                    genset.generator_acceptance.accepted = false;
                    genset.generator_acceptance.exceeds_voltage_dip = true;
                    genset.max_voltage_dip = null;
                    if (string.IsNullOrEmpty(genset.generator_acceptance.reject_reason))
                    {
                        genset.generator_acceptance.reject_reason = QuicksizeTranslation.Resources.REJECT_REASON_EXCEEDS_VOLTAGE_DIP.Replace("{0}",step.id.ToString());
                    }
                    beyondDipCurve = true;
                }
                else
                {
                    // Quartic in the ratio with no constant term, scaled by base_freq_dip and
                    // turned into a fraction, e.g. freq_X = [1,0,0,0], ratio 0.5 and base 10 give
                    // 0.05.
                    double stepFreqDip = (genset.freq_X[3] * Math.Pow(freqDipLoadRatio, 4.0) + genset.freq_X[2] * Math.Pow(freqDipLoadRatio, 3.0) + genset.freq_X[1] * Math.Pow(freqDipLoadRatio, 2.0) + genset.freq_X[0] * freqDipLoadRatio) * genset.base_freq_dip;
                    stepFreqDip /= 100.0;
                    genset.step_freq_dip_dict.Add(step.id, stepFreqDip);
                    if (genset.max_freq_dip == null || (double)genset.max_freq_dip < stepFreqDip)
                    {
                        if (!beyondDipCurve)
                        {
                            // The maximum is floored at 0, while the dictionary keeps the raw,
                            // possibly negative, value.
                            genset.max_freq_dip = stepFreqDip >= 0.0 ? stepFreqDip : 0.0;
                        }
                    }
                    if (stepFreqDip > project_settings.profile_requirements.frequency_dip)
                    {
                        genset.generator_acceptance.accepted = false;
                        genset.generator_acceptance.exceeds_frequency_dip = true;
                        if (string.IsNullOrEmpty(genset.generator_acceptance.reject_reason))
                        {
                            genset.generator_acceptance.reject_reason = QuicksizeTranslation.Resources.REJECT_REASON_EXCEEDS_FREQ_DIP.Replace("{0}", step.id.ToString());
                        }
                    }
                    // Preload scales the voltage dip by the previous step's cumulative kVA per
                    // genset against base_kva, times 0.2; e.g. 200 kVA on one 500 kVA genset gives
                    // 0.08, so the multiplier is 1.08. The first step and any step following one
                    // beyond the frequency curve use the last step that stayed within it.
                    double preload = 0.0;
                    if (previousStep != null)
                    {
                        preload = (double)previousStep.cumulativePowerCalculationResult.RunningLoadCalculation.kVA / genset.nb_gensets / genset.base_kva * 0.2;
                    }
                    // Starting kVA per genset relative to starting_kva; above 1 the voltage curve
                    // is not evaluated and the step gets a null entry.
                    double voltageDipLoadRatio = (double)step.powerCalculationResult.StartingLoadCalculation.kVA / genset.nb_gensets / genset.starting_kva;
                    if (voltageDipLoadRatio > 1.0)
                    {
                        genset.step_voltage_dip_dict.Add(step.id, null);
                        genset.generator_acceptance.accepted = false;
                        genset.generator_acceptance.exceeds_voltage_dip = true;
                        genset.max_voltage_dip = null;
                        if (string.IsNullOrEmpty(genset.generator_acceptance.reject_reason))
                        {
                            genset.generator_acceptance.reject_reason = QuicksizeTranslation.Resources.REJECT_REASON_EXCEEDS_VOLTAGE_DIP.Replace("{0}", step.id.ToString());
                        }
                        beyondDipCurve = true;
                    }
                    else
                    {
                        // Voltage dip curve scaled by 35 and the preload factor, converted to a
                        // fraction, then increased by the step's frequency dip times k_factor.
                        double stepVoltageDip = (genset.alt_X[3] * Math.Pow(voltageDipLoadRatio, 4.0) + genset.alt_X[2] * Math.Pow(voltageDipLoadRatio, 3.0) + genset.alt_X[1] * Math.Pow(voltageDipLoadRatio, 2.0) + genset.alt_X[0] * voltageDipLoadRatio) * 35.0 * (1.0 + preload);
                        stepVoltageDip /= 100.0;
                        stepVoltageDip += stepFreqDip * genset.k_factor;
                        genset.step_voltage_dip_dict.Add(step.id, stepVoltageDip);
                        if (genset.max_voltage_dip == null || (double)genset.max_voltage_dip < stepVoltageDip)
                        {
                            if (!beyondDipCurve)
                            {
                                genset.max_voltage_dip = stepVoltageDip;
                            }
                        }
                        // A per-step limit set by a load is checked first; only when it is absent
                        // or not exceeded is the project's voltage_dip applied. Across all
                        // generators, the result keeps the tightest exceeded override, labelled
                        // with the load name and step id.
                        if (step.overridenMaxVoltageDip != null && stepVoltageDip > step.overridenMaxVoltageDip.Voltage)
                        {
                            if (this.FinalCalculationResult.overridenMaxVoltage == null || FinalCalculationResult.overridenMaxVoltage.Voltage > step.overridenMaxVoltageDip.Voltage)
                            {
                                FinalCalculationResult.overridenMaxVoltage = new MaxVoltageDip(step.overridenMaxVoltageDip.Voltage, string.Format("({0} - {1}{2})", step.overridenMaxVoltageDip.LoadName, QuicksizeTranslation.Resources.step, step.id.ToString()));
                            }
                            genset.generator_acceptance.accepted = false;
                            genset.generator_acceptance.exceeds_voltage_dip = true;
                            if (string.IsNullOrEmpty(genset.generator_acceptance.reject_reason))
                            {
                                genset.generator_acceptance.reject_reason = QuicksizeTranslation.Resources.REJECT_REASON_EXCEEDS_VOLTAGE_DIP.Replace("{0}", step.id.ToString());
                            }
                        }
                        else if (stepVoltageDip > voltage_dip)
                        {
                            genset.generator_acceptance.accepted = false;
                            genset.generator_acceptance.exceeds_voltage_dip = true;
                            if (string.IsNullOrEmpty(genset.generator_acceptance.reject_reason))
                            {
                                genset.generator_acceptance.reject_reason = QuicksizeTranslation.Resources.REJECT_REASON_EXCEEDS_VOLTAGE_DIP.Replace("{0}", step.id.ToString());
                            }
                        }
                    }
                    previousStep = step;
                }
            }
            // Harmonics are evaluated cumulatively over real steps only: step N's distortion uses
            // all loads of steps up to N, recomputed by HarmonicCalculation each time.
            List<ALoadInfos> cumulativeLoads = new List<ALoadInfos>();
            foreach (LoadStepModel step in from x in liste_steps
                                                     where !x.isVirtual
                                                     select x)
            {
                cumulativeLoads.AddRange(step.listeLoads);
                double stepVthd = HarmonicCalculation.Calculate(this.project_settings, genset, cumulativeLoads, genset.nb_gensets);
                genset.step_vthd_dict.Add(step.id, stepVthd);
                // The maximum is replaced when unset, when it is zero, or when the new value is
                // larger.
                if (genset.max_vthd == null || (genset.max_vthd.GetValueOrDefault() == 0.0 && genset.max_vthd != null) || (double)genset.max_vthd < stepVthd)
                {
                    genset.max_vthd = stepVthd;
                }
                // With no harmonic requirement set, distortion is recorded but never rejects.
                double? harmonicDistorsion = project_settings.profile_requirements.harmonic_distorsion;
                if (harmonicDistorsion != null)
                {
                    if (stepVthd > harmonicDistorsion.Value)
                    {
                        genset.generator_acceptance.accepted = false;
                        genset.generator_acceptance.exceeds_voltage_harmonics = true;
                        if (string.IsNullOrEmpty(genset.generator_acceptance.reject_reason))
                        {
                            genset.generator_acceptance.reject_reason = QuicksizeTranslation.Resources.REJECT_REASON_EXCEEDS_VTHD.Replace("{0}", step.id.ToString());
                        }
                    }
                }
            }
            // Per-phase capacity is derated kW over 3 for three-phase gensets and over 2
            // otherwise. E.g. 300 kW gives 100 kW, so phase A at 220 kW over 2 gensets (110) is
            // overloaded. Phases are tested C, B, A, so the reason names the first one overloaded
            // in that order.
            double maxPhaseKw = (genset.phase == 3) ? (genset.generator_derate.derated_kw / 3.0) : (genset.generator_derate.derated_kw / 2.0);
            if (FinalCalculationResult.phase_C / genset.nb_gensets > maxPhaseKw)
            {
                genset.generator_acceptance.accepted = false;
                genset.generator_acceptance.phase_overloaded = true;
                if (string.IsNullOrEmpty(genset.generator_acceptance.reject_reason))
                {
                    genset.generator_acceptance.reject_reason = QuicksizeTranslation.Resources.REJECT_REASON_PHASE_OVERLOADED.Replace("{0}", "C");
                }
            }
            if (FinalCalculationResult.phase_B / genset.nb_gensets > maxPhaseKw)
            {
                genset.generator_acceptance.accepted = false;
                genset.generator_acceptance.phase_overloaded = true;
                if (string.IsNullOrEmpty(genset.generator_acceptance.reject_reason))
                {
                    genset.generator_acceptance.reject_reason = QuicksizeTranslation.Resources.REJECT_REASON_PHASE_OVERLOADED.Replace("{0}", "B");
                }
            }
            if (FinalCalculationResult.phase_A / genset.nb_gensets > maxPhaseKw)
            {
                genset.generator_acceptance.accepted = false;
                genset.generator_acceptance.phase_overloaded = true;
                if (string.IsNullOrEmpty(genset.generator_acceptance.reject_reason))
                {
                    genset.generator_acceptance.reject_reason = QuicksizeTranslation.Resources.REJECT_REASON_PHASE_OVERLOADED.Replace("{0}", "A");
                }
            }
            // Sums regenerative drive kW of elevator loads in real steps and requires the genset's
            // regen_KW to be at least that total; the sum is not divided by nb_gensets.
            double regenerativeDriveKw = 0.0;
            foreach (LoadStepModel step in (from x in liste_steps
                                                      where !x.isVirtual
                                                      select x))
            {
                foreach (ALoadInfos load in step.listeLoads)
                {
                    if (load.GetType().ToString().Equals("QuickSizeBO.ElevatorLoad"))
                    {
                        ElevatorLoad elevatorLoad = (ElevatorLoad)load;
                        if (elevatorLoad.regenerative_drive)
                        {
                            regenerativeDriveKw += elevatorLoad.final_regenerative_drive_kw;
                        }
                    }
                }
            }
            if (genset.regen_KW < regenerativeDriveKw)
            {
                genset.generator_acceptance.accepted = false;
                genset.generator_acceptance.not_enough_regen_kw = true;
                if (string.IsNullOrEmpty(genset.generator_acceptance.reject_reason))
                {
                    genset.generator_acceptance.reject_reason = QuicksizeTranslation.Resources.REJECT_REASON_NOT_ENOUGH_REGEN_KW;
                }
            }
            // Fills per-step frequency and voltage recovery times from quartic curves in starting
            // kW over base_freq_dip_kw, scaled by freq_t and alt_t; both curves use that same
            // ratio, without dividing by nb_gensets, and the virtual step is included. No
            // acceptance decision uses these values.
            foreach (LoadStepModel step in liste_steps)
            {
                double freqTime4 = genset.freq_t_X[3] * Math.Pow((double)step.powerCalculationResult.StartingLoadCalculation.kW / genset.base_freq_dip_kw, 4.0);
                double freqTime3 = freqTime4 + genset.freq_t_X[2] * Math.Pow((double)step.powerCalculationResult.StartingLoadCalculation.kW / genset.base_freq_dip_kw, 3.0);
                double freqTime2 = freqTime3 + genset.freq_t_X[1] * Math.Pow((double)step.powerCalculationResult.StartingLoadCalculation.kW / genset.base_freq_dip_kw, 2.0);
                double stepFreqTime = (freqTime2 + genset.freq_t_X[0] * (double)step.powerCalculationResult.StartingLoadCalculation.kW / genset.base_freq_dip_kw) * genset.freq_t;
                double voltTime4 = genset.alt_t_X[3] * Math.Pow((double)step.powerCalculationResult.StartingLoadCalculation.kW / genset.base_freq_dip_kw, 4.0);
                double voltTime3 = voltTime4 + genset.alt_t_X[2] * Math.Pow((double)step.powerCalculationResult.StartingLoadCalculation.kW / genset.base_freq_dip_kw, 3.0);
                double voltTime2 = voltTime3 + genset.alt_t_X[1] * Math.Pow((double)step.powerCalculationResult.StartingLoadCalculation.kW / genset.base_freq_dip_kw, 2.0);
                double stepVoltTime = (voltTime2 + genset.alt_t_X[0] * (double)step.powerCalculationResult.StartingLoadCalculation.kW / genset.base_freq_dip_kw) * genset.alt_t;
                genset.step_freq_time_dict.Add(step.id, stepFreqTime);
                genset.step_volt_time_dict.Add(step.id, stepVoltTime);
            }
        }

        /// <summary>
        /// Orders the accepted list with CustomOrder(false) and takes the first; that generator is
        /// flagged optimum and its reject_reason is overwritten with the optimum text. An empty
        /// list returns null.
        /// </summary>
        private GeneratorModel GetOptimumGenerator(List<GeneratorModel> listAcceptedGenerators)
        {
            GeneratorModel result = null;
            if (listAcceptedGenerators.Count > 0)
            {
                result = listAcceptedGenerators.CustomOrder(false).First<GeneratorModel>();
                result.generator_acceptance.optimum = true;
                result.generator_acceptance.reject_reason = QuicksizeTranslation.Resources.OPTIMUM_GENERATOR;
            }
            return result;
        }

        /// <summary>
        /// Picks the lowest temperature-rise rating, from 80C upward, whose kW column covers the
        /// derated kW; null columns are skipped. E.g. derated 450 with 400 at 80C and 500 at 105C
        /// gives "105C". With no match the label is left as it was.
        /// </summary>
        private void CalculateAltTempRiseForGenerator(GeneratorModel generator)
        {
            double? derated_kw = generator?.generator_derate.derated_kw;
            if (derated_kw != null)
            {
                if (generator.alt_temp_rise_80C != null && (double)derated_kw <= (double)generator.alt_temp_rise_80C)
                {
                    generator.calc_alt_temp_rise = "80C";
                    return;
                }
                if (generator.alt_temp_rise_105C != null && (double)derated_kw <= (double)generator.alt_temp_rise_105C)
                {
                    generator.calc_alt_temp_rise = "105C";
                    return;
                }
                if (generator.alt_temp_rise_125C != null && (double)derated_kw <= (double)generator.alt_temp_rise_125C)
                {
                    generator.calc_alt_temp_rise = "125C";
                    return;
                }
                if (generator.alt_temp_rise_130C != null && (double)derated_kw <= (double)generator.alt_temp_rise_130C)
                {
                    generator.calc_alt_temp_rise = "130C";
                    return;
                }
                if (generator.alt_temp_rise_143C != null && (double)derated_kw <= (double)generator.alt_temp_rise_143C)
                {
                    generator.calc_alt_temp_rise = "143C";
                    return;
                }
                if (generator.alt_temp_rise_150C != null && (double)derated_kw <= (double)generator.alt_temp_rise_150C)
                {
                    generator.calc_alt_temp_rise = "150C";
                    return;
                }
                if (generator.alt_temp_rise_163C != null && (double)derated_kw <= (double)generator.alt_temp_rise_163C)
                {
                    generator.calc_alt_temp_rise = "163C";
                }
            }
        }

        /// <summary>
        /// Same ladder as above but tested against site running kW per genset, e.g. 900 kW on 2
        /// gensets checks 450; a null site kW leaves the label untouched.
        /// </summary>
        private void CalculateAltTempRiseBisForGenerator(GeneratorModel generator, double? siteKw)
        {
            siteKw = siteKw / generator.nb_gensets;
            if (siteKw != null)
            {
                if (generator.alt_temp_rise_80C != null && (double)siteKw <= (double)generator.alt_temp_rise_80C)
                {
                    generator.calc_alt_temp_rise_bis = "80C";
                    return;
                }
                if (generator.alt_temp_rise_105C != null && (double)siteKw <= (double)generator.alt_temp_rise_105C)
                {
                    generator.calc_alt_temp_rise_bis = "105C";
                    return;
                }
                if (generator.alt_temp_rise_125C != null && (double)siteKw <= (double)generator.alt_temp_rise_125C)
                {
                    generator.calc_alt_temp_rise_bis = "125C";
                    return;
                }
                if (generator.alt_temp_rise_130C != null && (double)siteKw <= (double)generator.alt_temp_rise_130C)
                {
                    generator.calc_alt_temp_rise_bis = "130C";
                    return;
                }
                if (generator.alt_temp_rise_143C != null && (double)siteKw <= (double)generator.alt_temp_rise_143C)
                {
                    generator.calc_alt_temp_rise_bis = "143C";
                    return;
                }
                if (generator.alt_temp_rise_150C != null && (double)siteKw <= (double)generator.alt_temp_rise_150C)
                {
                    generator.calc_alt_temp_rise_bis = "150C";
                    return;
                }
                if (generator.alt_temp_rise_163C != null && (double)siteKw <= (double)generator.alt_temp_rise_163C)
                {
                    generator.calc_alt_temp_rise_bis = "163C";
                }
            }
        }
    }
}
