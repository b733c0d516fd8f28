/*
 * An InstallationException subtype with internal constructors, so only code in this assembly can
 * raise it, either empty or wrapping a caught exception.
 */
using System;

namespace WebCompanionInstaller.Exception
{
    class CreateUninstallException: InstallationException
    {
        internal CreateUninstallException()
            : base()
        {
        }
        internal CreateUninstallException(System.Exception ex)
            : base(ex)
        {
        }
    }
}
