namespace WebCompanionInstaller.AppCore
{
    class ExecuteInstallService : ExecuteCommandStep
    {
        /// <summary>
        /// sc.exe expects a space after each "option=", and the quotes keep names and paths that
        /// contain spaces as single values; binPath holds the quoted program path followed by the
        /// service arguments.
        /// </summary>
        public ExecuteInstallService(string fullPath, string serviceName, string displayName, string serviceArgs)
            : base("sc.exe", new[] { string.Format("Create \"{0}\" binPath= \"\\\"{1}\\\" {3}\" DisplayName= \"{2}\" start= auto", serviceName, fullPath, displayName, serviceArgs) })
        {
            HideWindow = true;
        }
    }
}
