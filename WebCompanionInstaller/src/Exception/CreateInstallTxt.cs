/*
 * An InstallationException subtype, created either empty or from a caught exception passed to the
 * base constructor.
 */
using System;

namespace WebCompanionInstaller.Exception
{
    class CreateInstallTxt : InstallationException
    {
        internal CreateInstallTxt() : base() { }
        internal CreateInstallTxt(System.Exception ex) : base(ex) { }
    }
}
