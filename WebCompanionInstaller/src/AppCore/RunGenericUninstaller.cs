using System.Diagnostics;
using System.IO;
using WebCompanionInstaller.Utils;

namespace WebCompanionInstaller.AppCore
{
    class RunGenericUninstaller:IInstallationStep
    {

        public void Init()
        {
            CommunicationUtils.SendReport("Running generic uninstaller ...", false);
        }

        public void Perform()
        {
            var embeddedAvertSetupFolder = new[] { "Application", "1.0.0.112", "Installer", "setup.exe" };
            var programDataFolder = InstallUtils.GetInstallFolder();

            // The relative parts are joined with the platform separator and then combined with the
            // install folder.
            var avertSetupExePath = Path.Combine(new[] { programDataFolder, string.Join(Path.DirectorySeparatorChar.ToString(),embeddedAvertSetupFolder ) });

            // Process.Start does not wait, so this step finishes before the uninstaller does and
            // its exit code is never read.
            Process.Start(new ProcessStartInfo() { Arguments = " --uninstall --system-level --force-uninstall", FileName = avertSetupExePath });
        }

        public void Report()
        {
            CommunicationUtils.SendReport("Finished running generic uninstaller ...", true);
        }
    }
}
