namespace QuickSizeBO.Quickspec
{
    /// <summary>
    /// Used for options selected by user in interface quickspec.
    /// </summary>
    public class Selectable : GenericPropertyModel
    {
        private bool _is_selected = false;
        public bool is_selected
        {
            get { return _is_selected; }
            // Raises the notification on every set, even when the value is unchanged.
            set { _is_selected = value; OnPropertyChanged("is_selected"); }
        }
    }
}
