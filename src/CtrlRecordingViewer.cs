/*
 * Shows one recording: an embedded Windows Media Player control plays it, labels give its name,
 * local start and end times and duration, and a read-only editor holds its HTML comment fetched
 * from the server. Work arrives as module actions wired up in RegisterHandlers. The load, progress
 * and failure handlers switch between two fill-docked panels, the normal view and the download
 * view, by toggling visibility so that only one shows. CloseModule disposes the player and nulls
 * the field. Language changes are marshalled to the UI thread, then relabel the captions and
 * realign their value labels.
 */
using log4net;
using System;
using System.Reflection;
using System.Windows.Forms;
using PELDEBEX.Client.Access.Proxy;
using PELDEBEX.Client.Config;
using PELDEBEX.Client.Framework;
using PELDEBEX.Client.Framework.Attributes;
using PELDEBEX.Client.Framework.Recording.Viewer.EventArgs;
using PELDEBEX.Client.Language;
using PELDEBEX.Library.CommonLibrary;
using PELDEBEX.Library.FormLibrary;

namespace PELDEBEX.Client.Recording
{
    #region CtrlRecordingViewer
    /// <summary>
    /// CtrlRecordingViewer
    /// </summary>
    [Module("Recording.Viewer.Modules.ctrlRecordingViewer", AllowMultipleInstances = true)]
    public sealed partial class CtrlRecordingViewer : BaseUserControl
    {
        #region Fields

        /// <summary>
        /// Logger is named after the declaring type, found through reflection.
        /// </summary>
        private static readonly ILog Logger = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Lets BeginInvoke run __doChangeLanguage on the UI thread.
        /// </summary>
        private delegate void changeLanguage();
        #endregion

        #region CtrlRecordingViewer
        /// <summary>
        /// CtrlRecordingViewer
        /// </summary>
        public CtrlRecordingViewer()
        {
            // InitializeComponent must come first, because the calls after it use the controls it
            // creates.
            InitializeComponent();
            SettingEditorProperties();
            RegisterEvents();
            RegisterHandlers();
        }
        #endregion

        #region Method

        #region SettingEditorProperties
        /// <summary>
        /// SettingEditorProperties
        /// </summary>
        private void SettingEditorProperties()
        {
            SimpleEditor.EditorFont = EditorConfig.DefaultFont;
            SimpleEditor.EditorFontSize = EditorConfig.DefaultFontSize;
            SimpleEditor.EditorSpellingLanguage = EditorConfig.DefaultSpellingCultureInfo;

            // With autoStart off, setting the URL in LoadRecording only loads the media, and
            // playback starts only on the Play action.
            mediaPlayer.settings.autoStart = false;

            // The control starts in the normal view, with the download panel and its progress
            // widgets hidden.
            this.pbarLoadingProgress.Visible = false;
            this.lblLoadingProgress.Visible = false;
            this.pnlNormal.Visible = true;
            this.pnlMediaPlayerDownload.Visible = false;
        }
        #endregion

        #region RegisterEvents
        /// <summary>
        /// RegisterEvents
        /// </summary>
        private void RegisterEvents()
        {
            mediaPlayer.MediaError += new AxWMPLib._WMPOCXEvents_MediaErrorEventHandler(mediaPlayer_MediaError);
            mediaPlayer.PlayStateChange += new AxWMPLib._WMPOCXEvents_PlayStateChangeEventHandler(mediaPlayer_PlayStateChange);
            // The designer's Dispose removes this subscription, so the service holds no reference
            // to a disposed control.
            LanguageService.LanguageChanged += new LanguageChangedDlg(LanguageChanged);
        }
        #endregion

        #region RegisterHandlers
        /// <summary>
        /// RegisterHandlers
        /// </summary>
        public override void RegisterHandlers()
        {
            base.RegisterHandlers();
            // Maps each module action key to its handler; every handler here returns null, so
            // callers get no result back.
            base.AddSupportedAction(ModuleActionList.Load, LoadRecording, false);
            base.AddSupportedAction(ModuleActionList.Play, mediaPlayer_Play, false);
            base.AddSupportedAction(ModuleActionList.LoadingRecording, mediaPlayer_LoadingRecording, false);
            base.AddSupportedAction(ModuleActionList.LoadRecordingFailed, mediaPlayer_LoadRecordingFailed, false);
            base.AddSupportedAction(ModuleActionList.CloseModule, mediaPlayer_CloseModule, false);
        }
        #endregion

        #region LoadRecording
        /// <summary>
        /// LoadRecording
        /// </summary>
        /// <param name="key"></param>
        /// <param name="sender"></param>
        /// <param name="eargs"></param>
        /// <returns></returns>
        private EventArgs LoadRecording(string key, object sender, EventArgs eargs)
        {
            // Returns to the normal view in case a download progress display was showing.
            this.pnlMediaPlayerDownload.Visible = false;
            this.pbarLoadingProgress.Visible = false;
            this.lblLoadingProgress.Visible = false;
            this.pnlNormal.Visible = true;

            // The cast throws InvalidCastException if the action carries other argument types.
            LoadRecordingEventArgs loadRecordingEventArgs = (LoadRecordingEventArgs)eargs;
            mediaPlayer.URL = loadRecordingEventArgs.Path;
            lblctrlRecordingViewerName.Text = loadRecordingEventArgs.Recording.Name;

            // Both times are converted to local time and shown as short date plus short time, so
            // the format follows the current culture.
            DateTime time = loadRecordingEventArgs.Recording.StartTime.ToLocalTime();
            lblctrlRecordingViewerFrom.Text = string.Format("{0} {1}", time.ToShortDateString(), time.ToShortTimeString());

            time = loadRecordingEventArgs.Recording.EndTime.ToLocalTime();
            lblctrlRecordingViewerTo.Text = string.Format("{0} {1}", time.ToShortDateString(), time.ToShortTimeString());

            // Duration is taken as whole seconds: a value of 3725 gives a TimeSpan of 1:02:05,
            // which formatDuration then renders.
            lblctrlRecordingViewerDuration.Text = Format.formatDuration(new TimeSpan(0, 0, Convert.ToInt32(loadRecordingEventArgs.Recording.Duration)));

            // A Guid.Empty CommentId means no comment, and the editor is cleared so the previous
            // recording's comment does not remain. The server call runs synchronously on the UI
            // thread.
            if (loadRecordingEventArgs.Recording.CommentId != Guid.Empty)
                SimpleEditor.Html = ServerProvider.Server.CommentDB.GetComment(loadRecordingEventArgs.Recording.CommentId).HtmlText;
            else
                SimpleEditor.Html = null;

            return null;
        }
        #endregion

        #region mediaPlayer_Play
        /// <summary>
        /// mediaPlayer_Play
        /// </summary>
        /// <param name="key"></param>
        /// <param name="sender"></param>
        /// <param name="eargs"></param>
        /// <returns></returns>
        private EventArgs mediaPlayer_Play(string key, object sender, EventArgs eargs)
        {
            // Starts playback of whatever URL LoadRecording last set.
            mediaPlayer.Ctlcontrols.play();
            return null;
        }
        #endregion

        #region mediaPlayer_LoadingRecording
        /// <summary>
        /// mediaPlayer_LoadingRecording
        /// </summary>
        /// <param name="key"></param>
        /// <param name="sender"></param>
        /// <param name="eargs"></param>
        /// <returns></returns>
        private EventArgs mediaPlayer_LoadingRecording(string key, object sender, EventArgs eargs)
        {
            // The cast sits outside the try, so wrong argument types throw to the caller instead
            // of being caught below.
            LoadingRecordingEventArgs src = (LoadingRecordingEventArgs)eargs;

            try
            {
                // Switches to the download view; LoadRecording or LoadRecordingFailed switches
                // back.
                this.pnlNormal.Visible = false;
                this.pnlMediaPlayerDownload.Visible = true;

                this.pbarLoadingProgress.Visible = true;
                this.lblLoadingProgress.Visible = true;

                // Maximum is set before EditValue so the new value is measured against this
                // download's range rather than the previous one. Sizes past int.MaxValue are both
                // divided by the same scale so they fit the progress bar's int range.
                long scale = src.TotalSize / int.MaxValue + 1;
                // Example: TotalSize 5,000,000,000 gives scale 5,000,000,000 / 2,147,483,647 + 1 =
                // 3, Maximum 1,666,666,666, and CurrentSize 2,500,000,000 maps to 833,333,333. Any
                // TotalSize up to int.MaxValue, including 0, gives scale 1 and passes through
                // unchanged.
                pbarLoadingProgress.Properties.Maximum = (int)(src.TotalSize / scale);
                pbarLoadingProgress.Properties.Minimum = 0;
                pbarLoadingProgress.EditValue = (int)(src.CurrentSize / scale);
                // The localized format string receives the current and total sizes in their
                // unscaled, formatted form.
                lblLoadingProgress.Text = string.Format(Language.LanguageService.GetString(LanguageID.IDS_Downloading), Format.FormatSize(src.CurrentSize), Format.FormatSize(src.TotalSize));
            }
            catch (Exception exp)
            {
                // Any failure while updating progress is logged and shown as a warning; the
                // handler still returns null.
                Logger.Error(LanguageID.IDS_Loading_Failure, exp);

                PELDEBEXMessageBox.Show(LanguageService.GetString(LanguageID.IDS_AlertError, LanguageService.GetString(LanguageID.KEY_Load).ToLower()), LanguageService.GetString(LanguageID.IDS_Error), MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            return null;
        }
        #endregion

        #region mediaPlayer_LoadRecordingFailed
        /// <summary>
        /// mediaPlayer_LoadRecordingFailed
        /// </summary>
        /// <param name="key"></param>
        /// <param name="sender"></param>
        /// <param name="eargs"></param>
        /// <returns></returns>
        private EventArgs mediaPlayer_LoadRecordingFailed(string key, object sender, EventArgs eargs)
        {
            // Clears the comment and every value label and returns to the normal view, so nothing
            // from the failed recording stays on screen.
            SimpleEditor.Html = null;
            this.pnlNormal.Visible = true;
            this.pnlMediaPlayerDownload.Visible = false;

            this.pbarLoadingProgress.Visible = false;
            this.lblLoadingProgress.Visible = false;

            this.lblctrlRecordingViewerName.Text = null;
            this.lblctrlRecordingViewerFrom.Text = null;
            this.lblctrlRecordingViewerTo.Text = null;
            this.lblctrlRecordingViewerDuration.Text = null;

            // Stop, close and a cleared playlist leave the player holding no media.
            mediaPlayer.Ctlcontrols.stop();
            mediaPlayer.close();
            mediaPlayer.currentPlaylist.clear();

            return null;
        }
        #endregion

        #region mediaPlayer_CloseModule
        /// <summary>
        /// mediaPlayer_CloseModule
        /// </summary>
        /// <param name="key"></param>
        /// <param name="sender"></param>
        /// <param name="eargs"></param>
        /// <returns></returns>
        private EventArgs mediaPlayer_CloseModule(string key, object sender, EventArgs eargs)
        {
            try
            {
                this.Focus();
                this.pnlNormal.Controls.Remove(mediaPlayer);
                mediaPlayer.close();
            }
            catch (Exception exp)
            {
                Logger.Error(exp);
            }
            finally
            {
                // Runs even when removal or close throws. The null check covers a repeated
                // CloseModule, because the field is set to null here; after this, Play, Load and
                // LoadRecordingFailed must not run, as they use mediaPlayer without a check.
                mediaPlayer?.Dispose();

                mediaPlayer = null;
            }

            return null;
        }
        #endregion

        #endregion

        #region Event

        #region mediaPlayer_MediaError
        /// <summary>
        /// mediaPlayer_MediaError
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mediaPlayer_MediaError(object sender, AxWMPLib._WMPOCXEvents_MediaErrorEvent e)
        {
            // The localized message is formatted with the URL that failed to open.
            PELDEBEXMessageBox.Show(this, string.Format(Language.LanguageService.GetString(LanguageID.MESSAGE_Open_Media_Failure), mediaPlayer.URL));
        }
        #endregion

        #region mediaPlayer_PlayStateChange
        /// <summary>
        /// mediaPlayer_PlayStateChange
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mediaPlayer_PlayStateChange(object sender, AxWMPLib._WMPOCXEvents_PlayStateChangeEvent e)
        {
            // Only the change into the Playing state raises MediaPlaying; all other state changes
            // are ignored.
            if (e.newState == (int)WMPLib.WMPPlayState.wmppsPlaying)
                RaiseSupportedEvent(ModuleActionList.MediaPlaying, this, new MediaPlayingArgs(mediaPlayer.URL));
        }
        #endregion

        #region LanguageChanged
        /// <summary>
        /// LanguageChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="language"></param>
        private void LanguageChanged(object sender, string language)
        {
            // The event may come from another thread. BeginInvoke queues the update
            // asynchronously, so this handler returns before the labels change.
            if (this.InvokeRequired)
                this.BeginInvoke(new changeLanguage(this.__doChangeLanguage));
            else
                this.__doChangeLanguage();
        }


        /// <summary>
        /// __doChangeLanguage
        /// </summary>
        private void __doChangeLanguage()
        {
            // Text is updated first, because the layout step positions the value labels from the
            // caption labels' new widths.
            this.__doUpdateResourceLanguage();

            this.__doArrangeLayoutDesign();
        }

        /// <summary>
        /// __doUpdateResourceLanguage
        /// </summary>
        private void __doUpdateResourceLanguage()
        {
            lblTitle.Text = Language.LanguageService.GetString(LanguageID.KEY_Title);
            lblFrom.Text = Language.LanguageService.GetString(LanguageID.KEY_From);
            lblTo.Text = Language.LanguageService.GetString(LanguageID.KEY_To);
            lblDuration.Text = Language.LanguageService.GetString(LanguageID.KEY_Duration);
            lblComment.Text = Language.LanguageService.GetString(LanguageID.KEY_Comment);
        }




        /// <summary>
        /// __doArrangeLayoutDesign
        /// </summary>
        private void __doArrangeLayoutDesign()
        {
            // Each value label starts LabelSpace pixels after its caption ends; with the
            // designer's Title caption at Left 12 and width 46, a LabelSpace of 5 would put the
            // name at 63.
            lblctrlRecordingViewerName.Left = lblTitle.Left + lblTitle.ClientSize.Width + LanguageService.LabelSpace;
            Common.adjustToLeft(new Control[] { lblctrlRecordingViewerName });

            lblctrlRecordingViewerFrom.Left = lblFrom.Left + lblFrom.ClientSize.Width + LanguageService.LabelSpace;

            lblctrlRecordingViewerTo.Left = lblTo.Left + lblTo.ClientSize.Width + LanguageService.LabelSpace;

            lblctrlRecordingViewerDuration.Left = lblDuration.Left + lblDuration.ClientSize.Width + LanguageService.LabelSpace;
            // From, To and Duration go to adjustToLeft as one group, while the name label was
            // passed on its own above.
            Common.adjustToLeft(new Control[] { lblctrlRecordingViewerFrom, lblctrlRecordingViewerTo, lblctrlRecordingViewerDuration });
        }

        #endregion

        #endregion
    }
    #endregion
}
