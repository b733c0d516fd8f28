using System.Collections.Generic;

namespace WebCompanionInstaller.Utils
{
    /// <summary>
    /// Maps a language to the culture the installer supports for it; any other language falls back
    /// to en-US.
    /// </summary>
    static class LanguagesUtil
    {
        private const string DefaultCulture = "en-US";

        private static readonly Dictionary<string, string> _cultures = new Dictionary<string, string>
        {
            {"en", "en-US"},
            {"de", "de-DE"},
            {"fr", "fr-FR"},
            {"es", "es-ES"},
            {"it", "it-IT"},
            {"pt", "pt-PT"}
        };

        /// <summary>
        /// Takes a neutral culture name such as "de".
        /// </summary>
        public static string GetUICulture(string language)
        {
            string culture;
            return _cultures.TryGetValue(language ?? string.Empty, out culture) ? culture : DefaultCulture;
        }

        /// <summary>
        /// Takes a specific culture name such as "de-AT".
        /// </summary>
        public static string GetCurrentCultureCode(string culture)
        {
            return GetUICulture((culture ?? string.Empty).Split('-')[0]);
        }
    }
}
