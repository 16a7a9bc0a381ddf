namespace PELDEBEX.Client.Framework
{
    /// <summary>
    /// The keys of the actions the recording viewer supports and of the event it raises.
    /// </summary>
    public static class ModuleActionList
    {
        public const string Load = "Recording.Viewer.SupportedKeys.Load";
        public const string Play = "Recording.Viewer.SupportedKeys.Play";
        public const string LoadingRecording = "Recording.Viewer.SupportedKeys.Loading";
        public const string LoadRecordingFailed = "Recording.Viewer.SupportedKeys.Reset";
        public const string CloseModule = "Recording.Viewer.SupportedKeys.Unload";
        public const string MediaPlaying = "Recording.Viewer.EventKeys.MediaPlaying";
    }
}
