/*
 * Abstract base of every load. It holds observable properties whose setters raise PropertyChanged
 * only on a real change. The load_connection and LoadFactor setters then rerun
 * LoadCalculation.Calculate on this load with the project settings, so editing them refreshes the
 * calculated figures. The view model and project settings come from the constructor and are shared
 * with subclasses. Clone is left to each subclass, which calls CloneHarmonics so that the copy
 * owns its harmonic objects and its result.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace QuickSizeBO
{
    /// <summary>
    /// Base of every load: its place in the project, its connection, its harmonics and its calculated figures
    /// </summary>
    public abstract class ALoadInfos : INotifyPropertyChanged
    {
        #region private
        protected IViewModel _vm;
        /// <summary>
        /// Passed to every LoadCalculation.Calculate call made by this load or its subclasses.
        /// </summary>
        protected ProjectModel _projectSettings;
        private string _name;
        private int _step;
        private bool _threePhase;
        private LoadConnectionModel _load_connection;
        private CalculationResult _calculation_result;
        /// <summary>
        /// Starts at 1 until a caller sets another value.
        /// </summary>
        private double _loadFactor = 1;
        private string _ithd;
        private bool _showEfficiency = true;
        private IndividualCurrentHarmonic[] _individual_current_harmonics;
        private ObservableCollection<IndividualCurrentHarmonic> _currentHarmonics;
        #endregion

        #region constructors
        protected ALoadInfos(IViewModel vm, ProjectModel projectSettings)
        {
            _vm = vm;
            _projectSettings = projectSettings;
        }
        #endregion

        #region public
        public event PropertyChangedEventHandler PropertyChanged;

        public string name
        {
            get { return _name; }
            set
            {
                // Comparing before assigning keeps PropertyChanged quiet when the same value is
                // written again.
                if (_name != value)
                {
                    _name = value;
                    OnPropertyChanged("name");
                }
            }
        }

        /// <summary>
        /// Step in which the load starts (0 = not in a step)
        /// </summary>
        public int step
        {
            get { return _step; }
            set
            {
                if (_step != value)
                {
                    _step = value;
                    OnPropertyChanged("step");
                }
            }
        }

        public bool threePhase
        {
            get { return _threePhase; }
            set
            {
                if (_threePhase != value)
                {
                    _threePhase = value;
                    OnPropertyChanged("threePhase");
                }
            }
        }

        public LoadConnectionModel load_connection
        {
            get { return _load_connection; }
            set
            {
                if (_load_connection != value)
                {
                    _load_connection = value;
                    OnPropertyChanged("load_connection");
                    // The calculation runs after the event, so a handler of load_connection still
                    // sees the previous calculated figures.
                    LoadCalculation.Calculate(this, _projectSettings);
                }
            }
        }

        public CalculationResult calculation_result
        {
            get { return _calculation_result; }
            set
            {
                if (_calculation_result != value)
                {
                    _calculation_result = value;
                    OnPropertyChanged("calculation_result");
                }
            }
        }

        /// <summary>
        /// Part of the rated power really drawn when running
        /// </summary>
        public double LoadFactor
        {
            get { return _loadFactor; }
            set
            {
                if (_loadFactor != value)
                {
                    _loadFactor = value;
                    OnPropertyChanged("LoadFactor");
                    // Any change of the factor, even a tiny one under exact double comparison,
                    // triggers a new calculation.
                    LoadCalculation.Calculate(this, _projectSettings);
                }
            }
        }

        /// <summary>
        /// Total harmonic current distortion
        /// </summary>
        public string ithd
        {
            get { return _ithd; }
            set
            {
                if (_ithd != value)
                {
                    _ithd = value;
                    OnPropertyChanged("ithd");
                }
            }
        }

        public bool ShowEfficiency
        {
            get { return _showEfficiency; }
            set
            {
                if (_showEfficiency != value)
                {
                    _showEfficiency = value;
                    OnPropertyChanged("ShowEfficiency");
                }
            }
        }

        public IndividualCurrentHarmonic[] individual_current_harmonics
        {
            get { return _individual_current_harmonics; }
            set
            {
                // The check compares references, so editing an element of the same array raises no
                // event.
                if (_individual_current_harmonics != value)
                {
                    _individual_current_harmonics = value;
                    OnPropertyChanged("individual_current_harmonics");
                }
            }
        }

        /// <summary>
        /// Current harmonics of orders 3 to 19, as fractions of the fundamental
        /// </summary>
        public ObservableCollection<IndividualCurrentHarmonic> CurrentHarmonics
        {
            get { return _currentHarmonics; }
            set
            {
                if (_currentHarmonics != value)
                {
                    _currentHarmonics = value;
                    OnPropertyChanged("CurrentHarmonics");
                }
            }
        }

        public abstract ALoadInfos Clone();

        /// <summary>
        /// Build the current harmonics from the 9 ICHD values of the load type
        /// </summary>
        public void SetCurrentHarmonics(double[] ichd)
        {
            ObservableCollection<IndividualCurrentHarmonic> harmonics = new ObservableCollection<IndividualCurrentHarmonic>();
            // A null ichd gives an empty collection instead of throwing. Each harmonic takes its
            // array position as its index, e.g. {0.3, 0.1} gives index 0 = 0.3 and index 1 = 0.1.
            for (int i = 0; ichd != null && i < ichd.Length; i++)
                harmonics.Add(new IndividualCurrentHarmonic(this) { index = i, value = ichd[i] });
            // A new collection is always assigned, so listeners of CurrentHarmonics are notified
            // even when the values are the same as before.
            CurrentHarmonics = harmonics;
        }

        /// <summary>
        /// The load draws no harmonic current
        /// </summary>
        public void ResetCurrentHarmonics()
        {
            // Nine zeros keep nine harmonic entries, all at 0, instead of leaving an empty list.
            SetCurrentHarmonics(new double[9]);
            // This array gets nine null slots, not zero-valued harmonics.
            individual_current_harmonics = new IndividualCurrentHarmonic[9];
        }

        /// <summary>
        /// Give the clone its own copy of the harmonics, and its own calculation_result calculated for itself
        /// </summary>
        public void CloneHarmonics(ALoadInfos clone)
        {
            // After MemberwiseClone the clone still points at this load's collections. New
            // collections whose harmonics belong to the clone keep edits on the copy from reaching
            // the original.
            if (CurrentHarmonics != null)
            {
                clone.CurrentHarmonics = new ObservableCollection<IndividualCurrentHarmonic>();
                foreach (IndividualCurrentHarmonic h in CurrentHarmonics)
                    clone.CurrentHarmonics.Add(h == null ? null : new IndividualCurrentHarmonic(clone) { index = h.index, value = h.value });
            }
            if (individual_current_harmonics != null)
            {
                clone.individual_current_harmonics = new IndividualCurrentHarmonic[individual_current_harmonics.Length];
                for (int i = 0; i < individual_current_harmonics.Length; i++)
                {
                    IndividualCurrentHarmonic h = individual_current_harmonics[i];
                    if (h != null) clone.individual_current_harmonics[i] = new IndividualCurrentHarmonic(clone) { index = h.index, value = h.value };
                }
            }
            // Replacing the result first ends the sharing of the original's result object before
            // the clone is calculated.
            clone.calculation_result = new CalculationResult(clone, _projectSettings);
            LoadCalculation.Calculate(clone, _projectSettings);
        }
        #endregion

        #region protected
        protected void OnPropertyChanged(string propertyName)
        {
            // Copying the delegate to a local means a handler that unsubscribes between the check
            // and the call cannot cause a null call.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
