using System.ComponentModel;

namespace QuickSizeBO
{
    /// <summary>
    /// Base of the models shown (translated) in the interface: notifies its property changes.
    /// </summary>
    public class Translatable : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Raises PropertyChanged with the given name; when nothing is subscribed the call does
        /// nothing.
        /// </summary>
        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
