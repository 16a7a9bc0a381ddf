using System;
using System.Reflection;
using System.Windows.Forms;
using log4net;
using log4net.Config;
using PELDEBEX.Client.Framework;
using PELDEBEX.Client.Framework.Recording.Viewer.EventArgs;
using PELDEBEX.Client.Recording.Viewer;

namespace PELDEBEX.Client.Recording
{
    /// <summary>
    /// Opens the recording viewer window for the recording named on the command line.
    /// </summary>
    public static class Program
    {
        private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        [STAThread]
        public static int Main(string[] args)
        {
            BasicConfigurator.Configure();
            // Media file, name, start and end are required, and the comment id is optional. Too
            // few arguments end with code 1 before any module is made.
            if (args.Length < 4)
            {
                Console.Error.WriteLine("usage: Security.exe <media file> <name> <start> <end> [<comment id>]");
                return 1;
            }

            // The window is looked up by its registered name, so both modules must be registered
            // first.
            RegisterModules();
            frmRecordingViewer window = (frmRecordingViewer)ModuleInfoCollection.InstanceOf()["Recording.Viewer.Modules.frmRecordingViewer"].CreateModule(null, false);
            window.m_modViewer.SupportedEventRaised += LogEvent;
            // Closing the window sends CloseModule to the viewer module, which disposes its
            // player.
            window.FormClosed += delegate { window.m_modViewer.PerformAction(ModuleActionList.CloseModule, window, EventArgs.Empty); };
            // Load runs before the message loop, so the details are set before the window first
            // shows. Playing starts on first activation.
            window.PerformAction(ModuleActionList.Load, null, LoadArgs(args));
            Application.Run(window);
            return 0;
        }

        /// <summary>
        /// Registers the modules of the recording viewer.
        /// </summary>
        public static void RegisterModules()
        {
            ModuleInfoCollection.InstanceOf().Register(typeof(CtrlRecordingViewer));
            ModuleInfoCollection.InstanceOf().Register(typeof(frmRecordingViewer));
        }

        /// <summary>
        /// The Load arguments for "media file, name, start, end[, comment id]"; the times are local
        /// and kept in UTC.
        /// </summary>
        public static LoadRecordingEventArgs LoadArgs(string[] args)
        {
            // The times are parsed in the current culture as local times. For example, 10:00 to
            // 11:02:05 gives a duration of 3725 seconds.
            DateTime start = DateTime.Parse(args[2]).ToUniversalTime();
            DateTime end = DateTime.Parse(args[3]).ToUniversalTime();
            return new LoadRecordingEventArgs
            {
                Path = args[0],
                Recording = new RecordingInfo
                {
                    Name = args[1],
                    StartTime = start,
                    EndTime = end,
                    Duration = (end - start).TotalSeconds,
                    CommentId = args.Length > 4 ? new Guid(args[4]) : Guid.Empty
                }
            };
        }

        private static EventArgs LogEvent(string key, object sender, EventArgs e)
        {
            MediaPlayingArgs playing = e as MediaPlayingArgs;
            // Only playing events carry a URL to log.
            Logger.Info(playing == null ? key : key + " " + playing.Url);
            return null;
        }
    }
}
