/*
 * An InstallationException subtype, built either bare or from a caught exception that is handed to
 * the base.
 */
using System;


namespace WebCompanionInstaller.Exception
{
    class UnzipException : InstallationException
    {
        internal UnzipException() : base() { }

        internal UnzipException(System.Exception ex) : base(ex) { }
    }
}
