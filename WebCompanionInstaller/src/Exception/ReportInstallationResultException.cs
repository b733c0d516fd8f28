/*
 * An InstallationException subtype with two internal constructors, one empty and one that passes a
 * caught exception to the base.
 */
using System;

namespace WebCompanionInstaller.Exception
{
    class ReportInstallationResultException : InstallationException
    {
        internal ReportInstallationResultException() : base() { }
        internal ReportInstallationResultException(System.Exception ex) : base(ex) { }
    }
}
