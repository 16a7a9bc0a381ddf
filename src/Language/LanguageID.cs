namespace PELDEBEX.Client.Language
{
    /// <summary>
    /// The keys of the texts in Strings.resx.
    /// </summary>
    public static class LanguageID
    {
        public const string KEY_Title = "KEY_Title";
        public const string KEY_From = "KEY_From";
        public const string KEY_To = "KEY_To";
        public const string KEY_Duration = "KEY_Duration";
        public const string KEY_Comment = "KEY_Comment";
        public const string KEY_Load = "KEY_Load";
        public const string IDS_Downloading = "IDS_Downloading";
        public const string IDS_Loading_Failure = "IDS_Loading_Failure";
        public const string IDS_AlertError = "IDS_AlertError";
        // The older viewer's keys for the same caption and message.
        public const string IDS_Error = "Common.Dialog.12";
        public const string MESSAGE_Open_Media_Failure = "Message.Recording.3";
    }
}
