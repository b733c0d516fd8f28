using System.ComponentModel;

namespace WebCompanionInstaller.UI
{
    /// <summary>
    /// Holds the two choices of the selection page; both start unchecked and raise
    /// PropertyChanged when set.
    /// </summary>
    public class InstallerSelectionsViewModel : INotifyPropertyChanged
    {
        private bool setAsDefault;
        private bool setSearch;
        public event PropertyChangedEventHandler PropertyChanged;

        public bool SetAsDefault
        {
            get { return setAsDefault; }
            set { setAsDefault = value; NotifyPropertyChanged("SetAsDefault"); }
        }

        public bool SetSearch
        {
            get { return setSearch; }
            set { setSearch = value; NotifyPropertyChanged("SetSearch"); }
        }

        protected void NotifyPropertyChanged(string property)
        {
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(property));
        }
    }
}
