using System.IO;
using System.Windows;
using System.Xml.Serialization;
using WebCompanionInstaller.Exception;
using WebCompanionInstaller.Utils;
using System.Reflection;

namespace WebCompanionInstaller.AppCore
{
	/// <summary>
	/// Create uninstallation Infomation
	/// </summary>
	internal class UninstallInfoDockStep:IInstallationStep
	{
	    private string _version = null;
	    private string _installedDate;

        public string InstalledDate
        {
            get { return _installedDate; }
            set { _installedDate = value; }
        }

        public UninstallInfoDockStep()
		{
		}
		
		public  void Init()
		{
			// _version is only assigned in Perform, so it is still null here.
			CommunicationUtils.SendReport(_version, "Creating Uninstallation information ...", false);
		}
		public  void Perform()
		{
			// InstalledDate must be set before Perform runs.
			_version = InstallUtils.CreateBrowserDockUninstaller(InstalledDate);

            // Copies every file from this executable's folder into the browser run folder,
            // overwriting files with the same name.
            var files = Directory.GetFiles(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location));
            foreach (var file in files)
            {
                var name = Path.GetFileName(file);
                File.Copy(file, Path.Combine(InstallUtils.GetBrowserRunFolder(), name),  true);
            }
		}
		
		public  void Report()
		{
			CommunicationUtils.SendReport(_version, "Uninstallation information has been created", true);
		}
	}
}
