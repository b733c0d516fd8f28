namespace WebCompanionInstaller.Exception
{
    /// <summary>
    /// Marks a process that did not exit in time; any cause is passed to InstallationException.
    /// </summary>
    class Wait4ExitException : InstallationException
    {
        internal Wait4ExitException() : base() { }
        internal Wait4ExitException(System.Exception ex) : base(ex) { }
    }
}
