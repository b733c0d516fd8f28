/*
 * Holds the progress text for binding, and raises PropertyChanged with the property's name every
 * time ProgressMessage is set, even when the value is unchanged.
 */
using System.ComponentModel;

namespace WebCompanionInstaller.UI
{
	public class InstallerProgressViewModel : INotifyPropertyChanged
	{
		private string progressMessage;
		public event PropertyChangedEventHandler PropertyChanged;

		public string ProgressMessage
		{
			get { return progressMessage; }
			set { progressMessage = value; NotifyPropertyChanged("ProgressMessage"); }
		}

		protected void NotifyPropertyChanged(string property)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(property));
		}
	}
}
