/*
 * Holds a project's four profile objects and a file-format version, and raises PropertyChanged
 * when any of them is replaced. The constructor fills every profile with an empty instance, so
 * readers get an object before anything is loaded. Changes made inside a profile raise nothing
 * here, because the profile classes expose plain auto-properties. Only assigning a new profile or
 * a new version is reported.
 */
using System.ComponentModel;

namespace QuickSizeBO
{
    /// <summary>
    /// Settings of a project: its electrical, engine, requirements and site profiles
    /// </summary>
    public class ProjectModel : INotifyPropertyChanged
    {
        #region private
        private int _version_number;
        private ProfileElectricalModel _profile_electrical;
        private ProfileEngineModel _profile_engine;
        private ProfileRequirementsModel _profile_requirements;
        private ProfileSiteModel _profile_site;
        #endregion

        #region constructors
        public ProjectModel()
        {
            _profile_electrical = new ProfileElectricalModel();
            _profile_engine = new ProfileEngineModel();
            _profile_requirements = new ProfileRequirementsModel();
            _profile_site = new ProfileSiteModel();
        }
        #endregion

        #region public
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Version of the project file format
        /// </summary>
        public int version_number
        {
            get { return _version_number; }
            set
            {
                // Equal values are ignored, so listeners hear only real changes.
                if (_version_number != value)
                {
                    _version_number = value;
                    OnPropertyChanged("version_number");
                }
            }
        }

        public ProfileElectricalModel profile_electrical
        {
            get { return _profile_electrical; }
            set
            {
                // This is a reference comparison: assigning a different instance with identical
                // values still notifies, and reassigning the same instance does not.
                if (_profile_electrical != value)
                {
                    _profile_electrical = value;
                    OnPropertyChanged("profile_electrical");
                }
            }
        }

        public ProfileEngineModel profile_engine
        {
            get { return _profile_engine; }
            set
            {
                if (_profile_engine != value)
                {
                    _profile_engine = value;
                    OnPropertyChanged("profile_engine");
                }
            }
        }

        public ProfileRequirementsModel profile_requirements
        {
            get { return _profile_requirements; }
            set
            {
                if (_profile_requirements != value)
                {
                    _profile_requirements = value;
                    OnPropertyChanged("profile_requirements");
                }
            }
        }

        /// <summary>
        /// Accepts null; the getter then returns null until a new profile is set.
        /// </summary>
        public ProfileSiteModel profile_site
        {
            get { return _profile_site; }
            set
            {
                if (_profile_site != value)
                {
                    _profile_site = value;
                    OnPropertyChanged("profile_site");
                }
            }
        }
        #endregion

        #region protected
        protected void OnPropertyChanged(string propertyName)
        {
            // Copying the delegate to a local means a handler removed between the null check and
            // the call cannot cause a NullReferenceException.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
