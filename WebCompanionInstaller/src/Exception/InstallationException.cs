using WebCompanionInstaller.AppCore;

namespace WebCompanionInstaller.Exception
{
    /// <summary>
    /// Base of every installation failure; Step names the step that failed, and a caught cause
    /// becomes the inner exception.
    /// </summary>
    class InstallationException : System.Exception
    {
        internal InstallationException() : base() { }
        internal InstallationException(System.Exception ex) : base(ex.Message, ex) { }

        internal IInstallationStep Step { get; set; }
    }
}
