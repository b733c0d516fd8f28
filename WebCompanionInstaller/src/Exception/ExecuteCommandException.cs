/*
 * An InstallationException subtype with an empty constructor and one that passes a caught
 * exception to the base.
 */
using System;


namespace WebCompanionInstaller.Exception
{
    class ExecuteCommandException: InstallationException
    {
        internal ExecuteCommandException() : base() { }
        internal ExecuteCommandException(System.Exception ex) : base(ex) { }
    }
}
