/*
 * An internal InstallationException subtype whose two constructors forward to the matching base
 * constructor, either with no arguments or with a caught exception.
 */
using System;

namespace WebCompanionInstaller.Exception
{
    internal class CreatePartnerException : InstallationException
    {
        internal CreatePartnerException() : base() { }
        internal CreatePartnerException(System.Exception ex)  : base(ex) { }
    }
}
