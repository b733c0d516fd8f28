/*
 * An InstallationException subtype whose internal constructors take either nothing or a caught
 * exception, and forward it unchanged to the base.
 */
using System;

namespace WebCompanionInstaller.Exception
{
    class RemoveFolderException : InstallationException
    {
        internal RemoveFolderException()
            : base()
        {
        }
        internal RemoveFolderException(System.Exception ex)
            : base(ex)
        {
        }
    }
}
