using System.Diagnostics;
using WebCompanionInstaller.Exception;
using WebCompanionInstaller.Utils;

namespace WebCompanionInstaller.AppCore
{
    /// <summary>
    /// Runs a program with the given arguments, joined by spaces as they are: an argument that
    /// holds spaces must carry its own quotes. When waiting, a non-zero exit code is a failure.
    /// </summary>
    class ExecuteCommandStep : IInstallationStep
    {
        private readonly string _file;
        private readonly string[] _args;

        public bool HideWindow { get; set; }
        public bool WaitForExit { get; set; }
        public string WorkingFolder { get; set; }

        public ExecuteCommandStep(string file, params string[] args)
        {
            _file = file;
            _args = args;
        }

        #region Implementation of IInstallationStep

        public void Init()
        {
            CommunicationUtils.SendReport(string.Format("Running {0} ...", _file), false);
        }

        public void Perform()
        {
            try
            {
                var info = new ProcessStartInfo(_file, string.Join(" ", _args))
                {
                    UseShellExecute = false,
                    CreateNoWindow = HideWindow,
                    WindowStyle = HideWindow ? ProcessWindowStyle.Hidden : ProcessWindowStyle.Normal
                };
                if (!string.IsNullOrEmpty(WorkingFolder)) info.WorkingDirectory = WorkingFolder;

                using (var process = Process.Start(info))
                {
                    if (!WaitForExit) return;
                    process.WaitForExit();
                    if (process.ExitCode != 0)
                        throw new ExecuteCommandException(new System.Exception(string.Format("{0} exited with code {1}", _file, process.ExitCode))) { Step = this };
                }
            }
            catch (ExecuteCommandException)
            {
                throw;
            }
            catch (System.Exception ex)
            {
                throw new ExecuteCommandException(ex) { Step = this };
            }
        }

        public void Report()
        {
            CommunicationUtils.SendReport(string.Format("{0} has run", _file), true);
        }

        #endregion
    }
}
