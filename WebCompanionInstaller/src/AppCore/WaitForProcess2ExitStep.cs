using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using WebCompanionInstaller.Exception;
using WebCompanionInstaller.Utils;


namespace WebCompanionInstaller.AppCore
{
    class WaitForProcess2ExitStep:IInstallationStep
    {
        private String ProcName { get; set; }

        private TimeSpan Timeout { get; set; }

        internal WaitForProcess2ExitStep(string procName, TimeSpan timeout)
        {
            // GetProcessesByName expects the name without ".exe", so the extension is stripped
            // here.
            ProcName = Path.GetFileNameWithoutExtension(procName);
            Timeout = timeout;
        }

        #region Implementation of IInstallationStep
        public  void Report()
        {
            CommunicationUtils.SendReport(String.Format("Process {0} has has exited", ProcName), true);
        }

        public  void Perform()
        {
            //wait for exit excluding ourself
            try
            {
                var procs = Process.GetProcessesByName(ProcName);
                if (procs.Any())
                {
                    var id = Process.GetCurrentProcess().Id;
                    // Skips this process, so the installer does not wait on itself when it has the
                    // same name.
                    foreach (var p in from p in procs where p.Id != id select p)
                    {
                        // The timeout applies to each process separately, so the total wait can
                        // reach the timeout multiplied by the number of matches.
                        if(!p.WaitForExit((int)Timeout.TotalMilliseconds))
                            throw new Wait4ExitException(){Step = this};
                    }
                }

            }
            catch (System.Exception ex)
            {
                // This also catches the timeout exception thrown above, which reaches the caller
                // wrapped inside a second Wait4ExitException.
                throw new Wait4ExitException(ex) {Step = this};
            }
        }

        public  void Init()
        {
            CommunicationUtils.SendReport(String.Format("Waiting for process {0} to exit", ProcName), false);
        }

        #endregion
    }
}
