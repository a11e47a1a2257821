/*
 * Holds one set of power figures, each nullable and null until written, and notifies only on a
 * real change. LoadCalculation.SetResult writes kW and kVARs, then derives kVA as the square root
 * of kW² plus kVAR². It sets PF to kW divided by kVA, or to the supplied PF when kVA is 0.
 * Example: 8 kW and 6 kVAR give 10 kVA and a PF of 0.8.
 */
using System;

namespace QuickSizeBO
{
    /// <summary>
    /// Power figures of a load (or of a step) when running or when starting
    /// </summary>
    public class LoadCalculationResult : Translatable
    {
        #region private
        /// <summary>
        /// The owning load and project settings are stored at construction; none of the setters
        /// here read them.
        /// </summary>
        ALoadInfos _loadInfo;
        ProjectModel _projectSettings;
        private Double? _kW;
        private Double? _kVA;
        private Double? _kVARs;
        private Double? _PF;
        #endregion

        #region constructors
        public LoadCalculationResult(ALoadInfos loadInfo, ProjectModel projectSettings)
        {
            _loadInfo = loadInfo;
            _projectSettings = projectSettings;
        }
        #endregion

        #region public
        public Double? kW
        {
            get { return _kW; }
            set
            {
                // The comparison is lifted, so going from null to a number counts as a change,
                // while null to null does not.
                if (_kW != value)
                {
                    _kW = value;
                    OnPropertyChanged("kW");
                }
            }
        }

        public Double? kVA
        {
            get { return _kVA; }
            set
            {
                if (_kVA != value)
                {
                    _kVA = value;
                    OnPropertyChanged("kVA");
                }
            }
        }

        public Double? kVARs
        {
            get { return _kVARs; }
            set
            {
                if (_kVARs != value)
                {
                    _kVARs = value;
                    OnPropertyChanged("kVARs");
                }
            }
        }

        public Double? PF
        {
            get { return _PF; }
            set
            {
                if (_PF != value)
                {
                    _PF = value;
                    OnPropertyChanged("PF");
                }
            }
        }
        #endregion
    }
}
