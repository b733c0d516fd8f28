/*
 * Failure categories for the UI, covering install, uninstall, update, connectivity and elevation.
 */
namespace WebCompanionInstaller.UI
{
    public enum ErrorType
    {
        InstallError,
        UninstallError,
        UpdateError,
        InternetError,
        RunAsAdmin
    }
}
