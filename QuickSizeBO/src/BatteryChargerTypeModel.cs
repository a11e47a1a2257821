/*
 * Describes a battery charger type by id and name, together with the rectifier variants offered
 * for it. The constructor starts that list empty, and replacing the list with a different one
 * raises a change event through the Translatable base.
 */
using System.Collections.Generic;

namespace QuickSizeBO
{
    public class BatteryChargerTypeModel : Translatable
    {
        #region private
        private List<BatteryChargerTypeRectifierModel> _list_type_rectifiers;
        #endregion

        public int id { get; set; }
        public string name { get; set; }
        public List<BatteryChargerTypeRectifierModel> list_type_rectifiers
        {
            get { return _list_type_rectifiers; }
            set
            {
                if (_list_type_rectifiers != value)
                {
                    _list_type_rectifiers = value;
                    OnPropertyChanged("list_type_rectifiers");
                }
            }
        }
        public BatteryChargerTypeModel()
        {
            _list_type_rectifiers = new List<BatteryChargerTypeRectifierModel>();
        }
    }
}
