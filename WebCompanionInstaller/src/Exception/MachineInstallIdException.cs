/*
 * An InstallationException subtype, built either bare or around a caught exception that is handed
 * to the base constructor.
 */
using System;

namespace WebCompanionInstaller.Exception
{
    class MachineInstallIdException : InstallationException
    {
        internal MachineInstallIdException() : base() { }
        internal MachineInstallIdException(System.Exception ex) : base(ex) { }
    }
}
