using System.Globalization;
using WebCompanionInstaller.Utils;

namespace WebCompanionInstaller.AppCore
{
    class SetLocaleStep:IInstallationStep
    {
        private readonly string _language = "en-US";
		string[] args;

        public SetLocaleStep(string[] args)
        {
			var cmdArguments = new CmdLineArgs(args);
			if (cmdArguments.CheckArg("lang"))
            {
				// An explicit lang argument takes precedence over the system UI culture and is
				// passed on as given.
				_language = cmdArguments.GetArgValue("lang");
			}
            else
            {
				CultureInfo cul = CultureInfo.CurrentUICulture;
				// Uses the parent culture, so a UI culture like "de-DE" is looked up as "de".
				_language = LanguagesUtil.GetUICulture(cul.Parent.ToString());
			}
        }

        #region Implementation of IInstallationStep

        public void Init()
        {
            CommunicationUtils.SendReport("Preparing language set ...", false);
        }

        public  void Perform()
        {
            InstallUtils.SetLocale(_language);
        }

        public  void Report()
        {
			CommunicationUtils.SendReport(string.Format("Language set to = {0}", _language), true);
		}

        #endregion

    }
}
