/*
 * An internal InstallationException subtype, created either empty or around a caught exception
 * passed to the base constructor.
 */
using System;

namespace WebCompanionInstaller.Exception
{
    internal class StopProcessException : InstallationException
    {
        internal StopProcessException() : base() { }
        internal StopProcessException(System.Exception ex) : base(ex) { }
    }
}
