/*
 * Exposes a culture code as CurrentLanguages for binding. The constructor passes the given culture
 * through LanguagesUtil.GetCurrentCultureCode and assigns the result through the property, which
 * also raises PropertyChanged.
 */
using System.ComponentModel;
using WebCompanionInstaller.Utils;

namespace WebCompanionInstaller.UI
{
	public class LanguageSelectionHeaderViewModel : INotifyPropertyChanged
	{
		public LanguageSelectionHeaderViewModel(string culture)
		{
			SetLanguage(culture);
		}

		void SetLanguage(string culture)
		{
			CurrentLanguages = LanguagesUtil.GetCurrentCultureCode(culture);
		}

		public event PropertyChangedEventHandler PropertyChanged;

		private string culture;
		public string CurrentLanguages 
		{
			get { return culture; }
			set { culture = value; NotifyPropertyChanged("CurrentLanguages"); }
		}

		protected void NotifyPropertyChanged(string property)
		{
			if (PropertyChanged != null)
				PropertyChanged(this, new PropertyChangedEventArgs(property));
		}
	}
}
