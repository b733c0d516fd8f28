/*
 * Getter-only string properties that expose a fixed set of download-related values.
 */
namespace WebCompanionInstaller.AppCore
{
    internal interface IDownloadLinks
    {
        string Installer { get; }
        string Browser { get; }
        string SearchCompanion { get; }
        string Version { get; }
        string Hms { get; }
    }
}
