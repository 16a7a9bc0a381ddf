using PELDEBEX.Client.Language;

namespace PELDEBEX.Client.Recording
{
    partial class CtrlRecordingViewer
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private readonly System.ComponentModel.Container components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                LanguageService.LanguageChanged -= new LanguageChangedDlg(LanguageChanged);
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CtrlRecordingViewer));
            this.mediaPlayer = new AxWMPLib.AxWindowsMediaPlayer();
            this.lblLoadingProgress = new DevExpress.XtraEditors.LabelControl();
            this.pbarLoadingProgress = new DevExpress.XtraEditors.ProgressBarControl();
            this.pnlMediaPlayerDownload = new DevExpress.XtraEditors.PanelControl();
            this.pnlNormal = new DevExpress.XtraEditors.PanelControl();
            this.lblctrlRecordingViewerName = new DevExpress.XtraEditors.LabelControl();
            this.lblTitle = new DevExpress.XtraEditors.LabelControl();
            this.lblctrlRecordingViewerTo = new DevExpress.XtraEditors.LabelControl();
            this.lblTo = new DevExpress.XtraEditors.LabelControl();
            this.lblctrlRecordingViewerDuration = new DevExpress.XtraEditors.LabelControl();
            this.lblctrlRecordingViewerFrom = new DevExpress.XtraEditors.LabelControl();
            this.lblDuration = new DevExpress.XtraEditors.LabelControl();
            this.lblFrom = new DevExpress.XtraEditors.LabelControl();
            this.lblComment = new DevExpress.XtraEditors.LabelControl();
            this.SimpleEditor = new PELDEBEX.Library.FormLibrary.SimpleEditor();
            ((System.ComponentModel.ISupportInitialize)(this.mediaPlayer)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbarLoadingProgress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlMediaPlayerDownload)).BeginInit();
            this.pnlMediaPlayerDownload.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlNormal)).BeginInit();
            this.pnlNormal.SuspendLayout();
            this.SuspendLayout();
            // 
            // mediaPlayer
            // 
            this.mediaPlayer.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.mediaPlayer.Enabled = true;
            this.mediaPlayer.Location = new System.Drawing.Point(13, 68);
            this.mediaPlayer.Name = "mediaPlayer";
            this.mediaPlayer.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("mediaPlayer.OcxState")));
            this.mediaPlayer.Size = new System.Drawing.Size(747, 45);
            this.mediaPlayer.TabIndex = 0;
            // 
            // lblLoadingProgress
            // 
            this.lblLoadingProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lblLoadingProgress.Location = new System.Drawing.Point(40, 351);
            this.lblLoadingProgress.Name = "lblLoadingProgress";
            this.lblLoadingProgress.Size = new System.Drawing.Size(73, 13);
            this.lblLoadingProgress.TabIndex = 4;
            this.lblLoadingProgress.Text = "Downloading...";
            // 
            // pbarLoadingProgress
            // 
            this.pbarLoadingProgress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.pbarLoadingProgress.Location = new System.Drawing.Point(40, 375);
            this.pbarLoadingProgress.Name = "pbarLoadingProgress";
            this.pbarLoadingProgress.Size = new System.Drawing.Size(845, 14);
            this.pbarLoadingProgress.TabIndex = 5;
            // 
            // pnlMediaPlayerDownload
            // 
            this.pnlMediaPlayerDownload.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlMediaPlayerDownload.Controls.Add(this.pbarLoadingProgress);
            this.pnlMediaPlayerDownload.Controls.Add(this.lblLoadingProgress);
            this.pnlMediaPlayerDownload.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlMediaPlayerDownload.Location = new System.Drawing.Point(0, 0);
            this.pnlMediaPlayerDownload.Name = "pnlMediaPlayerDownload";
            this.pnlMediaPlayerDownload.Size = new System.Drawing.Size(773, 419);
            this.pnlMediaPlayerDownload.TabIndex = 6;
            // 
            // pnlNormal
            // 
            this.pnlNormal.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlNormal.Controls.Add(this.lblctrlRecordingViewerName);
            this.pnlNormal.Controls.Add(this.lblTitle);
            this.pnlNormal.Controls.Add(this.lblctrlRecordingViewerTo);
            this.pnlNormal.Controls.Add(this.lblTo);
            this.pnlNormal.Controls.Add(this.lblctrlRecordingViewerDuration);
            this.pnlNormal.Controls.Add(this.lblctrlRecordingViewerFrom);
            this.pnlNormal.Controls.Add(this.lblDuration);
            this.pnlNormal.Controls.Add(this.lblFrom);
            this.pnlNormal.Controls.Add(this.mediaPlayer);
            this.pnlNormal.Controls.Add(this.SimpleEditor);
            this.pnlNormal.Controls.Add(this.lblComment);
            this.pnlNormal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlNormal.Location = new System.Drawing.Point(0, 0);
            this.pnlNormal.Name = "pnlNormal";
            this.pnlNormal.Size = new System.Drawing.Size(773, 419);
            this.pnlNormal.TabIndex = 7;
            // 
            // lblctrlRecordingViewerName
            // 
            this.lblctrlRecordingViewerName.Location = new System.Drawing.Point(122, 9);
            this.lblctrlRecordingViewerName.Name = "lblctrlRecordingViewerName";
            this.lblctrlRecordingViewerName.Size = new System.Drawing.Size(58, 13);
            this.lblctrlRecordingViewerName.TabIndex = 37;
            this.lblctrlRecordingViewerName.Text = "Recording";
            // 
            // lblTitle
            // 
            this.lblTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblTitle.Appearance.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblTitle.Location = new System.Drawing.Point(12, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(46, 13);
            this.lblTitle.TabIndex = 35;
            this.lblTitle.Text = "Title:";
            // 
            // lblctrlRecordingViewerTo
            // 
            this.lblctrlRecordingViewerTo.Location = new System.Drawing.Point(360, 29);
            this.lblctrlRecordingViewerTo.Name = "lblctrlRecordingViewerTo";
            this.lblctrlRecordingViewerTo.Size = new System.Drawing.Size(99, 13);
            this.lblctrlRecordingViewerTo.TabIndex = 34;
            this.lblctrlRecordingViewerTo.Text = "01/01/2000 00:00";
            // 
            // lblTo
            // 
            this.lblTo.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblTo.Appearance.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblTo.Location = new System.Drawing.Point(250, 28);
            this.lblTo.Name = "lblTo";
            this.lblTo.Size = new System.Drawing.Size(54, 13);
            this.lblTo.TabIndex = 33;
            this.lblTo.Text = "To:";
            // 
            // lblctrlRecordingViewerDuration
            // 
            this.lblctrlRecordingViewerDuration.Location = new System.Drawing.Point(122, 49);
            this.lblctrlRecordingViewerDuration.Name = "lblctrlRecordingViewerDuration";
            this.lblctrlRecordingViewerDuration.Size = new System.Drawing.Size(92, 13);
            this.lblctrlRecordingViewerDuration.TabIndex = 32;
            this.lblctrlRecordingViewerDuration.Text = "00:00:00";
            // 
            // lblctrlRecordingViewerFrom
            // 
            this.lblctrlRecordingViewerFrom.Location = new System.Drawing.Point(122, 30);
            this.lblctrlRecordingViewerFrom.Name = "lblctrlRecordingViewerFrom";
            this.lblctrlRecordingViewerFrom.Size = new System.Drawing.Size(99, 13);
            this.lblctrlRecordingViewerFrom.TabIndex = 31;
            this.lblctrlRecordingViewerFrom.Text = "01/01/2000 00:00";
            // 
            // lblDuration
            // 
            this.lblDuration.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblDuration.Appearance.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblDuration.Location = new System.Drawing.Point(12, 48);
            this.lblDuration.Name = "lblDuration";
            this.lblDuration.Size = new System.Drawing.Size(52, 13);
            this.lblDuration.TabIndex = 30;
            this.lblDuration.Text = "Duration:";
            // 
            // lblFrom
            // 
            this.lblFrom.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblFrom.Appearance.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblFrom.Location = new System.Drawing.Point(12, 29);
            this.lblFrom.Name = "lblFrom";
            this.lblFrom.Size = new System.Drawing.Size(63, 13);
            this.lblFrom.TabIndex = 29;
            this.lblFrom.Text = "From:";
            // 
            // lblComment
            // 
            this.lblComment.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblComment.Appearance.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.lblComment.Enabled = false;
            this.lblComment.Location = new System.Drawing.Point(13, 121);
            this.lblComment.Name = "lblComment";
            this.lblComment.Size = new System.Drawing.Size(58, 13);
            this.lblComment.TabIndex = 41;
            this.lblComment.Text = "Comment:";
            // 
            // SimpleEditor
            // 
            this.SimpleEditor.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.SimpleEditor.Location = new System.Drawing.Point(12, 141);
            this.SimpleEditor.Name = "SimpleEditor";
            this.SimpleEditor.ReadOnly = true;
            this.SimpleEditor.Size = new System.Drawing.Size(747, 276);
            this.SimpleEditor.TabIndex = 43;
            // 
            // CtrlRecordingViewer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pnlNormal);
            this.Controls.Add(this.pnlMediaPlayerDownload);
            this.Name = "CtrlRecordingViewer";
            this.Size = new System.Drawing.Size(773, 419);
            ((System.ComponentModel.ISupportInitialize)(this.mediaPlayer)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pbarLoadingProgress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pnlMediaPlayerDownload)).EndInit();
            this.pnlMediaPlayerDownload.ResumeLayout(false);
            this.pnlMediaPlayerDownload.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pnlNormal)).EndInit();
            this.pnlNormal.ResumeLayout(false);
            this.pnlNormal.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private AxWMPLib.AxWindowsMediaPlayer mediaPlayer;
        private DevExpress.XtraEditors.LabelControl lblLoadingProgress;
        private DevExpress.XtraEditors.ProgressBarControl pbarLoadingProgress;
        private DevExpress.XtraEditors.PanelControl pnlMediaPlayerDownload;
        private DevExpress.XtraEditors.PanelControl pnlNormal;
        private DevExpress.XtraEditors.LabelControl lblctrlRecordingViewerName;
        private DevExpress.XtraEditors.LabelControl lblTitle;
        private DevExpress.XtraEditors.LabelControl lblctrlRecordingViewerTo;
        private DevExpress.XtraEditors.LabelControl lblTo;
        private DevExpress.XtraEditors.LabelControl lblctrlRecordingViewerDuration;
        private DevExpress.XtraEditors.LabelControl lblctrlRecordingViewerFrom;
        private DevExpress.XtraEditors.LabelControl lblDuration;
        private DevExpress.XtraEditors.LabelControl lblFrom;
        private DevExpress.XtraEditors.LabelControl lblComment;
        private PELDEBEX.Library.FormLibrary.SimpleEditor SimpleEditor;
    }
}
