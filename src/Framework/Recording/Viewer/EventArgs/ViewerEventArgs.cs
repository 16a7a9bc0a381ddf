using System;

namespace PELDEBEX.Client.Framework.Recording.Viewer.EventArgs
{
    /// <summary>
    /// A recording as the viewer shows it.
    /// </summary>
    public class RecordingInfo
    {
        public string Name { get; set; }

        /// <summary>In UTC.</summary>
        public DateTime StartTime { get; set; }

        /// <summary>In UTC.</summary>
        public DateTime EndTime { get; set; }

        /// <summary>In seconds.</summary>
        public double Duration { get; set; }

        /// <summary>Guid.Empty when the recording has no comment.</summary>
        public Guid CommentId { get; set; }
    }

    /// <summary>
    /// The Load action's arguments: the media file and its recording.
    /// </summary>
    public class LoadRecordingEventArgs : System.EventArgs
    {
        public string Path { get; set; }

        public RecordingInfo Recording { get; set; }
    }

    /// <summary>
    /// The download progress of a recording, in bytes.
    /// </summary>
    public class LoadingRecordingEventArgs : System.EventArgs
    {
        public long CurrentSize { get; set; }

        public long TotalSize { get; set; }
    }

    /// <summary>
    /// The event that the media at Url started playing.
    /// </summary>
    public class MediaPlayingArgs : System.EventArgs
    {
        public MediaPlayingArgs(string url)
        {
            Url = url;
        }

        public string Url { get; private set; }
    }
}
