using System;
using System.IO;
using WebCompanionInstaller.Utils;

namespace WebCompanionInstaller.AppCore
{
    class ScPostInstallStep:IInstallationStep
    {
        /// <summary>
        /// Both arguments are ignored.
        /// </summary>
        public ScPostInstallStep(CmdLineArgs cmdArgs, UserSelection info)
        {
            
        }

        public static string scExecutableLnk { get { return string.Format("{0}.lnk", InstallUtils.ScProduct); } }

        public static string scStartMenuPath
        {
            get
            {
                // The folder is named after InstallUtils.Product, while the shortcut file is named
                // after InstallUtils.ScProduct.
                return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonPrograms), InstallUtils.Product);
            }
        }

        /// <summary>
        /// A static initializer, so the icon path is fixed from the install folder when the class
        /// is first used.
        /// </summary>
        public static string scPathToIcon = Path.Combine(InstallUtils.GetInstallFolder(), "SearchCompanionIcon.ico");

        #region Implementation of IInstallationStep

        public  void Report()
        {
            CommunicationUtils.SendReport("Browser Dock installation has been finalized.", true);
        }

        public void Perform()
        {
            Helper.CreateStartMenuShortcut(
                scStartMenuPath,
                scExecutableLnk,
                InstallUtils.ScProduct,
                InstallUtils.GetPathToScExe(),
                scPathToIcon );
        }

        public void Init()
        {
            CommunicationUtils.SendReport("Finalizing Browser Dock installation ...", true);
        }

        #endregion
    }
}
