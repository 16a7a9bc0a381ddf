/*
 * A user control that wraps a Windows Media Player ActiveX control and is driven by action keys
 * rather than direct calls. Two full-size panels overlap: one holds the player, the other holds a
 * download progress bar and label, and each action leaves exactly one of them visible. Loading
 * shows progress, Load points the player at a file and shows it again, Play starts playback, Reset
 * stops and empties the player, and Unload detaches and disposes it. Player events report media
 * errors in a message box and raise MediaPlaying when playback begins.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using log4net;
using PELDEBEX.Client.Framework;
using PELDEBEX.Client.Framework.Attributes;
using PELDEBEX.Client.Language;
using PELDEBEX.Library.CommonLibrary;
using PELDEBEX.Library.FormLibrary;
using PELDEBEX.Client.Framework.Recording.Viewer.EventArgs;

namespace PELDEBEX.Client.Recording
{
    [Module("Recording.Viewer.Modules.ctrlRecordingViewer", AllowMultipleInstances = true)]
    public class ctrlRecordingViewer : BaseUserControl
    {
        /// <summary>
        /// Shared by every instance; onLoading and onUnload log their caught exceptions here.
        /// </summary>
        private static readonly ILog m_logger = LogManager.GetLogger(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        private AxWMPLib.AxWindowsMediaPlayer m_wmplayer;
        private DevExpress.XtraEditors.LabelControl m_lblProgress;
        private DevExpress.XtraEditors.ProgressBarControl m_progressBar;
        private DevExpress.XtraEditors.PanelControl m_pnlBlank;
        private DevExpress.XtraEditors.PanelControl m_pnlMediaPlayer;
        private System.ComponentModel.Container components = null;

        public ctrlRecordingViewer()
        {
            InitializeComponent();

            this.initControls();
            this.initEvents();

            this.RegisterHandlers();
        }

        private void initControls()
        {
            // With autoStart off, setting the URL in onLoad only opens the media, and playback
            // waits for an explicit Play action.
            this.m_wmplayer.settings.autoStart = false;

            this.m_progressBar.Visible = false;
            this.m_lblProgress.Visible = false;

            this.m_pnlMediaPlayer.Visible = true;
            this.m_pnlBlank.Visible = false;
        }

        private void initEvents()
        {
            this.m_wmplayer.MediaError += new AxWMPLib._WMPOCXEvents_MediaErrorEventHandler(m_wmplayer_MediaError);
            this.m_wmplayer.PlayStateChange += new AxWMPLib._WMPOCXEvents_PlayStateChangeEventHandler(m_wmplayer_PlayStateChange);
        }

        public override void RegisterHandlers()
        {
            base.RegisterHandlers();

            this.AddSupportedAction("Recording.Viewer.SupportedKeys.Load",new ActionModuleHandler(this.onLoad));
            this.AddSupportedAction("Recording.Viewer.SupportedKeys.Play", new ActionModuleHandler( this.onPlay));
            this.AddSupportedAction("Recording.Viewer.SupportedKeys.Loading", new ActionModuleHandler(this.onLoading));
            this.AddSupportedAction("Recording.Viewer.SupportedKeys.Reset", new ActionModuleHandler(this.onReset));
            this.AddSupportedAction("Recording.Viewer.SupportedKeys.Unload", new ActionModuleHandler(this.onUnload));
        }

        #region actions
        /// <summary>
        /// The arguments must be LoadRecordingEventArgs; any other type makes the cast throw, and
        /// nothing here catches it.
        /// </summary>
        private EventArgs onLoad(string key, object sender, EventArgs e)
        {
            this.m_pnlBlank.Visible = false;

            this.m_progressBar.Visible = false;
            this.m_lblProgress.Visible = false;

            this.m_pnlMediaPlayer.Visible = true;

            LoadRecordingEventArgs args = (LoadRecordingEventArgs)e;

            this.m_wmplayer.URL = args.Path;
            return null;
        }
        /// <summary>
        /// Plays whatever URL the last Load set.
        /// </summary>
        private EventArgs onPlay(string key, object sender, EventArgs e)
        {
            this.m_wmplayer.Ctlcontrols.play();
            return null;
        }

        /// <summary>
        /// Meant to be called again and again as a download advances; each call works out the scale
        /// afresh from TotalSize. The cast happens before the try block, so wrong arguments throw
        /// to the caller and are not shown in the dialog.
        /// </summary>
        private EventArgs onLoading(string key, object sender, EventArgs e)
        {
            LoadingRecordingEventArgs args = (LoadingRecordingEventArgs)e;

            try
            {
                this.m_pnlMediaPlayer.Visible = false;
                this.m_pnlBlank.Visible = true;

                this.m_progressBar.Visible = true;
                this.m_lblProgress.Visible = true;

                // Sizes past int.MaxValue are both divided by the same scale so they fit the
                // progress bar's int range.
                long scale = args.TotalSize / int.MaxValue + 1;
                // For TotalSize 5,000,000,000: scale = 5,000,000,000 / 2,147,483,647 + 1 = 3, so
                // Maximum is 1,666,666,666, and a CurrentSize of 3,000,000,000 gives
                // 1,000,000,000. Any TotalSize up to int.MaxValue - 1 gives scale 1.
                this.m_progressBar.Properties.Maximum = (int)(args.TotalSize / scale);
                this.m_progressBar.Properties.Minimum = 0;
                this.m_progressBar.EditValue = (int)(args.CurrentSize / scale);
                this.m_lblProgress.Text = string.Format("Downloading {0} of {1}...", Format.FormatSize(args.CurrentSize), Format.FormatSize(args.TotalSize));
            }
            catch (Exception E)
            {
                // Failures are logged and then shown to the user with a localized caption; the
                // method still returns null.
                m_logger.Error("Failed to loading recording!", E);
                string caption = LanguageService.GetString("Common.Dialog.12");
                PELDEBEXMessageBox.Show(E.Message,caption);
            }
            return null;
        }

        /// <summary>
        /// Brings back the player panel, then stops, closes and clears the playlist, so no earlier
        /// recording stays loaded.
        /// </summary>
        private EventArgs onReset(string key, object sender, EventArgs e)
        {
            this.m_pnlMediaPlayer.Visible = true;
            this.m_pnlBlank.Visible = false;

            this.m_progressBar.Visible = false;
            this.m_lblProgress.Visible = false;

            this.m_wmplayer.Ctlcontrols.stop();
            this.m_wmplayer.close();
            this.m_wmplayer.currentPlaylist.clear();

            return null;
        }

        /// <summary>
        /// After this runs, m_wmplayer is null, so no later action that touches the player can
        /// follow it.
        /// </summary>
        private EventArgs onUnload(string key, object sender, EventArgs e)
        {
            try
            {
                this.Focus();
                this.m_pnlMediaPlayer.Controls.Remove(this.m_wmplayer);
                this.m_wmplayer.close();
            }
            catch (Exception ex)
            {
                m_logger.Error(ex);
            }
            finally
            {
                // The finally block disposes and drops the player even if removing or closing it
                // threw, and ?. makes a second Unload harmless.
                this.m_wmplayer?.Dispose();
                this.m_wmplayer = null;
            }

            return null;
        }

        #endregion

        #region Dispose
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ctrlRecordingViewer));
            this.m_wmplayer = new AxWMPLib.AxWindowsMediaPlayer();
            this.m_lblProgress = new DevExpress.XtraEditors.LabelControl();
            this.m_progressBar = new DevExpress.XtraEditors.ProgressBarControl();
            this.m_pnlBlank = new DevExpress.XtraEditors.PanelControl();
            this.m_pnlMediaPlayer = new DevExpress.XtraEditors.PanelControl();
            ((System.ComponentModel.ISupportInitialize)(this.m_wmplayer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_progressBar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pnlBlank)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pnlMediaPlayer)).BeginInit();
            this.SuspendLayout();
            // 
            // m_wmplayer
            // 
            this.m_wmplayer.ContainingControl = this;
            this.m_wmplayer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_wmplayer.Enabled = true;
            this.m_wmplayer.Location = new System.Drawing.Point(0, 0);
            this.m_wmplayer.Name = "m_wmplayer";
            this.m_wmplayer.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("m_wmplayer.OcxState")));
            this.m_wmplayer.Size = new System.Drawing.Size(368, 224);
            this.m_wmplayer.TabIndex = 0;
            // 
            // m_lblProgress
            // 
            this.m_lblProgress.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.m_lblProgress.Location = new System.Drawing.Point(40, 32);
            this.m_lblProgress.Name = "m_lblProgress";
            this.m_lblProgress.Size = new System.Drawing.Size(72, 16);
            this.m_lblProgress.TabIndex = 4;
            this.m_lblProgress.Text = "Downloading...";
            // 
            // m_progressBar
            // 
            this.m_progressBar.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.m_progressBar.Location = new System.Drawing.Point(40, 56);
            this.m_progressBar.Name = "m_progressBar";
            this.m_progressBar.Size = new System.Drawing.Size(272, 14);
            this.m_progressBar.TabIndex = 5;
            this.m_progressBar.TabStop = false;
            // 
            // m_pnlBlank
            // 
            this.m_pnlBlank.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_pnlBlank.Controls.Add(this.m_progressBar);
            this.m_pnlBlank.Controls.Add(this.m_lblProgress);
            this.m_pnlBlank.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pnlBlank.Location = new System.Drawing.Point(0, 0);
            this.m_pnlBlank.Name = "m_pnlBlank";
            this.m_pnlBlank.Size = new System.Drawing.Size(368, 224);
            this.m_pnlBlank.TabIndex = 6;
            // 
            // m_pnlMediaPlayer
            // 
            this.m_pnlMediaPlayer.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.m_pnlMediaPlayer.Controls.Add(this.m_wmplayer);
            this.m_pnlMediaPlayer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_pnlMediaPlayer.Location = new System.Drawing.Point(0, 0);
            this.m_pnlMediaPlayer.Name = "m_pnlMediaPlayer";
            this.m_pnlMediaPlayer.Size = new System.Drawing.Size(368, 224);
            this.m_pnlMediaPlayer.TabIndex = 7;
            // 
            // ctrlRecordingViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.m_pnlBlank);
            this.Controls.Add(this.m_pnlMediaPlayer);
            this.Name = "ctrlRecordingViewer";
            this.Size = new System.Drawing.Size(368, 224);
            ((System.ComponentModel.ISupportInitialize)(this.m_wmplayer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_progressBar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pnlBlank)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.m_pnlMediaPlayer)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        #region MediaPlayer events handle
        private void m_wmplayer_MediaError(object sender, AxWMPLib._WMPOCXEvents_MediaErrorEvent e)
        {
            // The localized message is filled with the player's current URL. The panels and the
            // playlist are left as they are.
            PELDEBEXMessageBox.Show(this, string.Format(LanguageService.GetString("Message.Recording.3"), this.m_wmplayer.URL));
        }

        private void m_wmplayer_PlayStateChange(object sender, AxWMPLib._WMPOCXEvents_PlayStateChangeEvent e)
        {
            // Only the change into the Playing state raises an event; every other state change is
            // ignored. newState arrives as an int, so the enum is cast for the comparison.
            if (e.newState == (int)WMPLib.WMPPlayState.wmppsPlaying)
            {
                this.RaiseSupportedEvent(
                    "Recording.Viewer.EventKeys.MediaPlaying",
                    this,
                    new MediaPlayingArgs(this.m_wmplayer.URL)
                    );
            }
        }

        #endregion
    }
}
