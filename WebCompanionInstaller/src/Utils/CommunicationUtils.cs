using System;
using System.Diagnostics;
using System.Globalization;
using System.Net;

namespace WebCompanionInstaller.Utils
{
    /// <summary>
    /// The values that the result reports carry, gathered while the installer runs.
    /// </summary>
    class InstallData
    {
        internal string Campaign { get; set; }
        internal string Partner { get; set; }
        internal int Homepage { get; set; }
        internal int Search { get; set; }
        internal string InstallId { get; set; }
        internal string MachineId { get; set; }
        internal string Version { get; set; }
        internal string ErrorDescription { get; set; }
        internal string NanoUniqueId { get; set; } = Guid.NewGuid().ToString();
    }

    static class CommunicationUtils
    {
        /// <summary>
        /// The integer value indexes InstallationProgressView.CancelReport.
        /// </summary>
        internal enum Scenario
        {
            Startup,
            Install,
            Update,
            Uninstall
        }

        /// <summary>
        /// A positive totalSteps starts a run of that many steps; 0 announces the next step.
        /// </summary>
        internal delegate void ProgressHandler(int totalSteps, string msg);

        internal static event ProgressHandler ReportProgress;

        internal static Scenario CurrentScenario { get; set; }

        internal static InstallData DataCollector { get; } = new InstallData();

        private static string _lastMessage = string.Empty;

        internal static void Log(string msg)
        {
            Trace.WriteLine(string.Format("{0:u} {1}", DateTime.Now, msg));
        }

        /// <summary>
        /// Logs a step's message; the latest one is what the next progress report shows.
        /// </summary>
        internal static void SendReport(string msg, bool completed)
        {
            _lastMessage = msg;
            Log(completed ? msg + " (done)" : msg);
        }

        internal static void SendReport(string version, string msg, bool completed)
        {
            SendReport(string.Format("{0} [{1}]", msg, version), completed);
        }

        internal static void SendReport(int homepage, int search, string partner, string campaign, string msg)
        {
            SendReport(string.Format("{0} (homepage {1}, search {2}, partner {3}, campaign {4})", msg, homepage, search, partner, campaign), true);
        }

        /// <summary>
        /// Raises ReportProgress with the latest step message; the first report of a run carries
        /// the total number of steps, the ones after it 0.
        /// </summary>
        internal static void ReportStep(int totalSteps)
        {
            var handler = ReportProgress;
            if (handler != null) handler(totalSteps, _lastMessage);
        }

        internal static void DownloadToLocation(Uri uri, string path, int timeoutMs)
        {
            var request = WebRequest.Create(uri);
            request.Timeout = timeoutMs;
            using (var response = request.GetResponse())
            using (var input = response.GetResponseStream())
            using (var output = System.IO.File.Create(path))
            {
                input.CopyTo(output);
            }
        }

        internal static string GetCountryIso2()
        {
            return RegionInfo.CurrentRegion.TwoLetterISORegionName;
        }
    }
}
