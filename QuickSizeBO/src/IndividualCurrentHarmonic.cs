/*
 * Holds one harmonic entry of a load: its position in the load's nine-slot array and a nullable
 * fraction of the fundamental. Both setters raise change notification only when the stored value
 * actually changes. The owning load is kept from construction.
 */
using System;

namespace QuickSizeBO
{
    /// <summary>
    /// One current harmonic of a load (index 0..8 = orders 3, 5, ... 19), as a fraction of the fundamental
    /// </summary>
    public class IndividualCurrentHarmonic : Translatable
    {
        #region private
        private ALoadInfos _load;
        private int _index;
        /// <summary>
        /// Null means no value; scaling such as the filtering step in LightingLoad leaves null as
        /// null, because lifted multiplication yields null.
        /// </summary>
        private Double? _value;
        #endregion

        #region constructors
        public IndividualCurrentHarmonic(ALoadInfos load)
        {
            _load = load;
        }
        #endregion

        #region public
        public int index
        {
            get { return _index; }
            set
            {
                // Assigning the same index again raises no event.
                if (_index != value)
                {
                    _index = value;
                    OnPropertyChanged("index");
                }
            }
        }

        public Double? value
        {
            get { return _value; }
            set
            {
                if (_value != value)
                {
                    _value = value;
                    OnPropertyChanged("value");
                }
            }
        }
        #endregion
    }
}
