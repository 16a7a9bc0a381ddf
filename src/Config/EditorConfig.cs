using System.Globalization;

namespace PELDEBEX.Client.Config
{
    /// <summary>
    /// The defaults of the client's text editors.
    /// </summary>
    public static class EditorConfig
    {
        public const string DefaultFont = "Tahoma";
        public const float DefaultFontSize = 8.25F;
        public static readonly CultureInfo DefaultSpellingCultureInfo = CultureInfo.GetCultureInfo("en-US");
    }
}
