/*
 * Installation step exposing parameterless Init, Perform and Report operations that return
 * nothing.
 */
namespace WebCompanionInstaller.AppCore
{
    internal interface IInstallationStep
    {
        void Report();
        void Perform();
        void Init();
    }
}
