/*
 * Holds an office-equipment load built from counts of computers, printers, fax machines and
 * copiers, plus optional RPF and SPF values. Each setter raises a change notification and reruns
 * LoadCalculation.Calculate with this load and the project settings. Once all four counts have
 * values, any later count change clears rpf, spf and ithd, so the next calculation does not keep
 * values from the old mix. A new instance starts from the DefaultICHD profile when the base has no
 * harmonics yet.
 */
using System;

namespace QuickSizeBO
{
    /// <summary>
    /// Load office equipment
    /// </summary>
    public class OfficeEquipmentLoad : ALoadInfos
    {
        /// <summary>
        /// RPF for this office equipment
        /// </summary>
        private Double? rpf;
        /// <summary>
        /// Any different value, null included, is stored, notified and recalculated; assigning the
        /// current value does nothing.
        /// </summary>
        public Double? RPF
        {
            get { return rpf; }
            set
            {
                if (rpf != value)
                {
                    rpf = value;
                    OnPropertyChanged("RPF");
                    LoadCalculation.Calculate(this, _projectSettings);
                }
            }
        }

        /// <summary>
        /// SPF for this office equipment
        /// </summary>
        private Double? spf;
        public Double? SPF
        {
            get { return spf; }
            set
            {
                if (spf != value)
                {
                    spf = value;
                    OnPropertyChanged("SPF");
                    LoadCalculation.Calculate(this, _projectSettings);
                }
            }
        }

        /// <summary>
        /// Nine ratios, one per harmonic slot, matching the nine-element harmonic array; the last
        /// four are zero. The array is public, static and mutable, so every instance reads the same
        /// elements.
        /// </summary>
        public static Double[] DefaultICHD = new Double[] { 0.63, 0.217, 0.084, 0.059, 0.034, 0, 0, 0, 0 };

        /// <summary>
        /// Default construcotr
        /// </summary>
        public OfficeEquipmentLoad(IViewModel vm, ProjectModel projectSettings) : base(vm, projectSettings)
        {
            this.calculation_result = new CalculationResult(this, projectSettings);

            // Nine slots, the same count as DefaultICHD. They are filled from DefaultICHD only
            // when CurrentHarmonics is still null.
            this.individual_current_harmonics = new IndividualCurrentHarmonic[9];
            if (CurrentHarmonics == null) SetCurrentHarmonics(DefaultICHD);
        }

        /// <summary>
        /// Clone the load
        /// </summary>
        public override ALoadInfos Clone()
        {
            // MemberwiseClone copies fields shallowly: counts and RPF/SPF are copied by value,
            // while reference fields such as calculation_result still point at the original's
            // objects.
            OfficeEquipmentLoad ret = (OfficeEquipmentLoad)this.MemberwiseClone();
            base.CloneHarmonics(ret);
            return ret;
        }


        private Int32? _nbComputers;
        public Int32? nbComputers
        {
            get { return _nbComputers; }
            set
            {
                if (_nbComputers != value)
                {
                    // The reset runs only once every count has a value, so while counts are still
                    // being entered (e.g. computers set, copiers null) earlier RPF/SPF entries
                    // survive. Writing the backing fields raises no RPF/SPF notification, and only
                    // one calculation runs.
                    if (isInitialized)
                    {
                        rpf = null;
                        spf = null;
                        ithd = null;
                    }
                    _nbComputers = value;
                    OnPropertyChanged("nbComputers");
                    LoadCalculation.Calculate(this, _projectSettings);
                }
            }
        }

        private Int32? _nbPrinters;
        public Int32? nbPrinters
        {
            get { return _nbPrinters; }
            set
            {
                if (_nbPrinters != value)
                {
                    if (isInitialized)
                    {
                        rpf = null;
                        spf = null;
                        ithd = null;
                    }
                    _nbPrinters = value;
                    OnPropertyChanged("nbPrinters");
                    LoadCalculation.Calculate(this, _projectSettings);
                }
            }
        }

        private Int32? _nbFaxMachines;
        public Int32? nbFaxMachines
        {
            get { return _nbFaxMachines; }
            set
            {
                if (_nbFaxMachines != value)
                {
                    if (isInitialized)
                    {
                        rpf = null;
                        spf = null;
                        ithd = null;
                    }
                    _nbFaxMachines = value;
                    OnPropertyChanged("nbFaxMachines");
                    LoadCalculation.Calculate(this, _projectSettings);
                }
            }
        }

        private Int32? _nbCopiers;
        public Int32? nbCopiers
        {
            get { return _nbCopiers; }
            set
            {
                if(_nbCopiers != value)
                {
                    if (isInitialized)
                    {
                        rpf = null;
                        spf = null;
                        ithd = null;
                    }
                    _nbCopiers = value;
                    OnPropertyChanged("nbCopiers");
                    LoadCalculation.Calculate(this, _projectSettings);
                }
            }
        }

        /// <summary>
        /// Zero counts as set, so 0 copiers still enables the reset in the count setters.
        /// </summary>
        public bool isInitialized
        {
            get
            {
                return _nbComputers != null && _nbCopiers != null && _nbFaxMachines != null && _nbPrinters != null;
            }
        }
    }
}
