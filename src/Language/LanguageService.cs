using System.Globalization;
using System.Resources;

namespace PELDEBEX.Client.Language
{
    /// <summary>
    /// Raised with the culture name of the new language.
    /// </summary>
    public delegate void LanguageChangedDlg(object sender, string language);

    /// <summary>
    /// The client's texts in the current language, from Strings.resx and its satellites.
    /// </summary>
    public static class LanguageService
    {
        private static readonly ResourceManager Strings = new ResourceManager("PELDEBEX.Client.Language.Strings", typeof(LanguageService).Assembly);

        // null: the user interface culture of the thread.
        private static CultureInfo culture;

        /// <summary>
        /// The space between a title label and its value, in pixels.
        /// </summary>
        public const int LabelSpace = 6;

        public static event LanguageChangedDlg LanguageChanged;

        /// <summary>
        /// The text under key; the key itself where there is none.
        /// </summary>
        public static string GetString(string key)
        {
            return Strings.GetString(key, culture) ?? key;
        }

        /// <summary>
        /// The text under key, with args put in its {0}, {1} and so on.
        /// </summary>
        public static string GetString(string key, params object[] args)
        {
            return string.Format(GetString(key), args);
        }

        /// <summary>
        /// Switches to the language with this culture name, such as "de", and tells each listener.
        /// </summary>
        public static void ChangeLanguage(string language)
        {
            culture = CultureInfo.GetCultureInfo(language);
            if (LanguageChanged != null)
                LanguageChanged(null, language);
        }
    }
}
