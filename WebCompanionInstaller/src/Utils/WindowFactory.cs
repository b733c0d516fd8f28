using System.Windows;

namespace WebCompanionInstaller
{
    /// <summary>
    /// Windows are not cached: every call builds a new window, since a closed window cannot be
    /// shown again.
    /// </summary>
    internal static class WindowFactory
    {
        internal static T GetWindow<T>() where T : Window, new()
        {
            return new T();
        }
    }
}
