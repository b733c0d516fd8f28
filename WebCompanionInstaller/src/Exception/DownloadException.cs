/*
 * An InstallationException subtype whose internal constructors pass either nothing or a caught
 * exception straight to the base class.
 */
using System;

namespace WebCompanionInstaller.Exception
{
    class DownloadException : InstallationException
    {
        internal DownloadException()
            : base()
        {
        }
        internal DownloadException(System.Exception ex)
            : base(ex)
        {
        }
    }
}
