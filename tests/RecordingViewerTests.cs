using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using PELDEBEX.Client.Access.Proxy;
using PELDEBEX.Client.Framework;
using PELDEBEX.Client.Framework.Recording.Viewer.EventArgs;
using PELDEBEX.Client.Language;
using PELDEBEX.Client.Recording;
using PELDEBEX.Client.Recording.Viewer;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PELDEBEX.Tests
{
    /// <summary>
    /// The viewer's jobs, through the window and the viewer module as the start registers them.
    /// </summary>
    public class RecordingViewerTests : IDisposable
    {
        /// <summary>
        /// Each test instance gets its own temporary folder, which Dispose deletes.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        private readonly string media;
        private readonly frmRecordingViewer window;
        private readonly List<string> events = new List<string>();

        public RecordingViewerTests()
        {
            Directory.CreateDirectory(folder);
            media = Path.Combine(folder, "front.wmv");
            // The file exists but holds no real video.
            File.WriteAllText(media, "video");
            // The comment folder is shared server state, which is one reason the tests do not run
            // in parallel.
            ServerProvider.Server.CommentDB.Folder = folder;

            Program.RegisterModules();
            window = (frmRecordingViewer)ModuleInfoCollection.InstanceOf()["Recording.Viewer.Modules.frmRecordingViewer"].CreateModule(null, false);
            // The cast expects every raised event to carry MediaPlayingArgs.
            window.m_modViewer.SupportedEventRaised += (key, sender, e) => { events.Add(key + " " + ((MediaPlayingArgs)e).Url); return null; };
        }

        public void Dispose()
        {
            window.Dispose();
            Directory.Delete(folder, true);
        }

        private T Find<T>(string name) where T : Control
        {
            // Searches the viewer module's nested controls and takes the first match. An absent
            // name throws.
            return (T)((Control)window.m_modViewer).Controls.Find(name, true)[0];
        }

        private string Text(string name)
        {
            return Find<Control>(name).Text;
        }

        private string CommentText()
        {
            // The editor's first child holds the text. Carriage returns are dropped so
            // expectations use "\n" alone.
            return Find<Control>("SimpleEditor").Controls[0].Text.Replace("\r", "");
        }

        private void Load(string path, params string[] comment)
        {
            // 10:00 to 11:02:05 is 3725 s, shown as "01:02:05". A comment id, if given, becomes
            // the fifth argument.
            string[] args = new[] { path, "Front door", "2026-12-01 10:00", "2026-12-01 11:02:05" }.Concat(comment).ToArray();
            window.PerformAction(ModuleActionList.Load, this, Program.LoadArgs(args));
        }

        private void Perform(string key, EventArgs e)
        {
            window.m_modViewer.PerformAction(key, this, e);
        }

        /// <summary>
        /// Runs action, closes the message box it shows and returns its caption and text.
        /// </summary>
        private static string MessageShownBy(Action action)
        {
            string shown = null;
            // The message box blocks inside action. A Windows Forms timer still ticks on this
            // thread's message loop while the box is open, so it can close it.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms)
                {
                    // The message box is recognised by its private msgbox_text field, and other
                    // open forms are skipped.
                    FieldInfo text = form.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                    if (text == null)
                        continue;
                    shown = form.Text + ": " + text.GetValue(form);
                    timer.Stop();
                    form.Close();
                    return;
                }
            };
            timer.Start();
            action();
            timer.Dispose();
            // Stays null if no message box appeared.
            return shown;
        }

        [Fact]
        public void LoadThroughTheWindowShowsTheRecordingAndItsComment()
        {
            Guid comment = Guid.NewGuid();
            File.WriteAllText(Path.Combine(folder, comment + ".html"), "<p>Gate &amp; door</p>checked<br>ok");

            Load(media, comment.ToString());

            // The expected texts use the short date and time of the parsed local times.
            DateTime from = new DateTime(2026, 12, 1, 10, 0, 0), to = new DateTime(2026, 12, 1, 11, 2, 5);
            Assert.Equal("Front door", Text("lblctrlRecordingViewerName"));
            Assert.Equal(from.ToShortDateString() + " " + from.ToShortTimeString(), Text("lblctrlRecordingViewerFrom"));
            Assert.Equal(to.ToShortDateString() + " " + to.ToShortTimeString(), Text("lblctrlRecordingViewerTo"));
            Assert.Equal("01:02:05", Text("lblctrlRecordingViewerDuration"));
            // The entity is decoded, and the closing paragraph and the break each become a line
            // break.
            Assert.Equal("Gate & door\nchecked\nok", CommentText());
        }

        [Fact]
        public void FirstActivationPlaysAndReportsPlayingOnce()
        {
            int activations = 0;
            window.Activated += delegate { activations++; };
            Load(media);
            Assert.Empty(events);

            window.Show();
            // Pumps messages for up to 5 seconds until the first activation.
            for (Stopwatch watch = Stopwatch.StartNew(); activations == 0 && watch.ElapsedMilliseconds < 5000; System.Threading.Thread.Sleep(20))
                Application.DoEvents();
            Assert.Equal(new[] { "Recording.Viewer.EventKeys.MediaPlaying " + media }, events);

            // A later activation, as when the window regains focus.
            typeof(Form).GetMethod("OnActivated", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(window, new object[] { EventArgs.Empty });
            // Only the first activation plays and reports.
            Assert.Single(events);
        }

        [Fact]
        public void LoadingRecordingShowsTheDownloadAndItsFailure()
        {
            window.Show();
            // 3 << 20 of 10 << 20 bytes reads as "3 MB of 10 MB".
            Perform(ModuleActionList.LoadingRecording, new LoadingRecordingEventArgs { CurrentSize = 3 << 20, TotalSize = 10 << 20 });

            ProgressBarControl progress = Find<ProgressBarControl>("pbarLoadingProgress");
            Assert.False(Find<Control>("pnlNormal").Visible);
            Assert.True(progress.Visible);
            Assert.Equal(3 << 20, progress.Value);
            Assert.Equal(10 << 20, progress.Maximum);
            Assert.Equal("Downloading 3 MB of 10 MB...", Text("lblLoadingProgress"));

            // A current size above the total is reported as a load error.
            string shown = MessageShownBy(() => Perform(ModuleActionList.LoadingRecording, new LoadingRecordingEventArgs { CurrentSize = 11 << 20, TotalSize = 10 << 20 }));
            Assert.Equal("Error: An error occurred while trying to load the recording.", shown);

            // A following Load hides the progress and shows the normal panel again.
            Load(media);
            Assert.True(Find<Control>("pnlNormal").Visible);
            Assert.False(progress.Visible);
        }

        [Fact]
        public void LoadRecordingFailedClearsTheDetailsAndLeavesNothingToPlay()
        {
            Guid comment = Guid.NewGuid();
            File.WriteAllText(Path.Combine(folder, comment + ".html"), "note");
            Load(media, comment.ToString());

            Perform(ModuleActionList.LoadRecordingFailed, EventArgs.Empty);
            // Play after the failure must raise no playing event.
            Perform(ModuleActionList.Play, EventArgs.Empty);

            Assert.Equal("", Text("lblctrlRecordingViewerName") + Text("lblctrlRecordingViewerFrom") + Text("lblctrlRecordingViewerDuration"));
            Assert.Equal("", CommentText());
            Assert.Empty(events);
        }

        [Fact]
        public void CloseModuleDisposesThePlayer()
        {
            Control player = Find<Control>("mediaPlayer");

            Perform(ModuleActionList.CloseModule, EventArgs.Empty);

            Assert.True(player.IsDisposed);
            // The disposed player is also gone from the control tree.
            Assert.Empty(((Control)window.m_modViewer).Controls.Find("mediaPlayer", true));
        }

        [Fact]
        public void MissingMediaShowsTheOpenFailureNamingIt()
        {
            string missing = Path.Combine(folder, "missing.wmv");
            Load(missing);

            string shown = MessageShownBy(() => Perform(ModuleActionList.Play, EventArgs.Empty));

            // This box has an empty caption, hence the leading ": ".
            Assert.Equal(": The media file " + missing + " could not be opened.", shown);
            Assert.Empty(events);
        }

        [Fact]
        public void LanguageChangeRelabelsTheTitlesAndLinesUpTheValues()
        {
            Load(media);
            try
            {
                LanguageService.ChangeLanguage("de");

                Assert.Equal("Titel: Von: Bis: Dauer: Kommentar:", string.Join(" ", Text("lblTitle"), Text("lblFrom"), Text("lblTo"), Text("lblDuration"), Text("lblComment")));
                foreach (string[] pair in new[] { new[] { "lblTitle", "lblctrlRecordingViewerName" }, new[] { "lblFrom", "lblctrlRecordingViewerFrom" }, new[] { "lblTo", "lblctrlRecordingViewerTo" }, new[] { "lblDuration", "lblctrlRecordingViewerDuration" } })
                {
                    Control title = Find<Control>(pair[0]);
                    // Each value starts LabelSpace pixels after its title's right edge.
                    Assert.Equal(title.Left + title.ClientSize.Width + LanguageService.LabelSpace, Find<Control>(pair[1]).Left);
                }
            }
            finally
            {
                // Restores English even when an assertion fails, so later tests see English texts.
                LanguageService.ChangeLanguage("en");
            }
            Assert.Equal("Title:", Text("lblTitle"));
        }

        [Fact]
        public void TooFewArgumentsEndWithUsage()
        {
            // With only three arguments, Main returns 1 and shows no window.
            Assert.Equal(1, Program.Main(new[] { media, "Front door", "2026-12-01 10:00" }));
        }
    }
}
