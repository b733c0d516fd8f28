/*
 * An InstallationException subtype; its constructors are public, but the class is internal, so it
 * can only be used inside this assembly.
 */
using System;

namespace WebCompanionInstaller.Exception
{
    internal class PrerequisitesException : InstallationException
    {
        public PrerequisitesException() : base() { }
        public PrerequisitesException(System.Exception ex) : base(ex) { }
    }
}
