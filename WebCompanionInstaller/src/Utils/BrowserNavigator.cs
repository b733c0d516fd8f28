using System.Diagnostics;

namespace WebCompanionInstaller.Utils
{
    static class BrowserNavigator
    {
        /// <summary>
        /// Opens the url in the default browser through the shell.
        /// </summary>
        public static void Navigate(string url)
        {
            InstallUtils.SafeCall(() => Process.Start(new ProcessStartInfo(url) { UseShellExecute = true }));
        }
    }
}
