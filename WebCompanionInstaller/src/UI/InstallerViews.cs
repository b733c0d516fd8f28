/*
 * Keeps one instance of each installer page, so returning to a page reuses the same control and
 * whatever state it holds. Each accessor creates its page on first use and returns the stored
 * instance from then on. Pages that take constructor arguments keep the arguments from their first
 * call, and later calls with other values get that same first instance. The cancel page is the one
 * accessor chosen at each call by the state of the network connection.
 */
namespace WebCompanionInstaller.UI
{
    public static class InstallerViews
    {
        private static InstallationSuccessView installationsuccessview;
        private static BrowserInstallerSelection installationselectionview;
        private static InstallationCancelView installationcancelview;
        private static InstallationProgressView installationprogressview;
        private static CustomErrorView custominstallerrorview;
        private static CustomErrorView customuninstallerrorview;
        private static CustomErrorView customupdateerrorview;
        private static UninstallSuccessView uninstallsuccessview;
        private static MultipleInstanceError multipleinstanceerror;

        /// <summary>
        /// Partner and campaign reach the constructor only on the first call; every later call
        /// returns that page whatever arguments it passes.
        /// </summary>
        public static System.Windows.Controls.UserControl UninstallationSuccessView(string partner, string campaign)
        {
            if (uninstallsuccessview == null) uninstallsuccessview = new UninstallSuccessView(partner, campaign);
            return uninstallsuccessview;
        }

        public static System.Windows.Controls.UserControl InstallationSuccessView
        {
            get
            {
                if (installationsuccessview == null) installationsuccessview = new InstallationSuccessView();
                return installationsuccessview;
            }
        }

        public static System.Windows.Controls.UserControl InstallationSelectionView
        {
            get
            {
                if (installationselectionview == null) installationselectionview = new BrowserInstallerSelection();
                return installationselectionview;
            }
        }

        public static System.Windows.Controls.UserControl InstallationCancelView
        {
            get
            {
                // Connectivity is checked on every access, so the same getter can return the
                // internet error page on one call and the cancel page on another.
                if (!Utils.InstallUtils.IsConnectionUp())
                {
                    // This uses the same custominstallerrorview field as CustomInstallErrorView,
                    // so whichever getter creates it first fixes its error type, and the other
                    // getter then returns that instance. For example, after a dropped connection
                    // has built the internet error page, a later install failure shows that
                    // internet error page too.
                    if (custominstallerrorview == null) custominstallerrorview = new CustomErrorView(UI.ErrorType.InternetError, Localization.Resource.TXT_OPERATION_INSTALL);
                    return custominstallerrorview;
                }
                else
                {
                    if (installationcancelview == null) installationcancelview = new InstallationCancelView();
                    return installationcancelview;
                }
            }
        }

        public static System.Windows.Controls.UserControl CustomInstallErrorView
        {
            get
            {
                if (custominstallerrorview == null) custominstallerrorview = new CustomErrorView(UI.ErrorType.InstallError, Localization.Resource.TXT_OPERATION_INSTALL);
                return custominstallerrorview;
            }
        }

        public static System.Windows.Controls.UserControl CustomUninstallErrorView
        {
            get
            {
                if (customuninstallerrorview == null) customuninstallerrorview = new CustomErrorView(UI.ErrorType.UninstallError, Localization.Resource.TXT_OPERATION_UNINSTALL);
                return customuninstallerrorview;
            }
        }

        public static System.Windows.Controls.UserControl CustomUpdateErrorView
        {
            get
            {
                // Unlike the install and uninstall error pages, this one gets null instead of an
                // operation text.
                if (customupdateerrorview == null) customupdateerrorview = new CustomErrorView(UI.ErrorType.UpdateError, null);
                return customupdateerrorview;
            }
        }

        public static System.Windows.Controls.UserControl MultipleInstanceError
        {
            get
            {
                // Passing false leaves the page's title as set in its XAML instead of the
                // already-installed text.
                if (multipleinstanceerror == null) multipleinstanceerror = new UI.MultipleInstanceError(false);
                return multipleinstanceerror;
            }
        }

        public static System.Windows.Controls.UserControl InstallProgressView(bool setDefault, bool setSearch)
        {
            // The setDefault and setSearch flags from the first call are the ones the progress
            // page keeps; that page starts its background installation when it is loaded.
            if (installationprogressview == null) installationprogressview = new InstallationProgressView(setDefault, setSearch);
            return installationprogressview;
        }
    }
}
