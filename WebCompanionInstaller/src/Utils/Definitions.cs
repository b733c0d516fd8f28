/*
 * Holds shared definitions; FrameworkVersion numbers versions 1 to 5, so later ones compare
 * greater.
 */
namespace WebCompanionInstaller.Utils
{
    internal static class Definitions
    {
        internal enum FrameworkVersion
        {
            V2 = 1,
            V30 = 2,
            V35 = 3,
            V40 = 4,
            V45 = 5
        }
    }
}
