/*
 * A form that hosts one recording-viewer module, sizes itself to fit it, starts playback the first
 * time it is activated, and passes its Load action on to that module. The constructor order
 * matters: InitializeComponent sets the form defaults before InitControls replaces the size and
 * creates the module. Only then do the Activated handler and the Load handler exist, and both use
 * the module.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using PELDEBEX.Client.Framework;
using PELDEBEX.Client.Framework.Attributes;
using PELDEBEX.Library.CommonLibrary;
using PELDEBEX.Library.FormLibrary;
using WMPLib;
using PELDEBEX.Client.Framework.Recording.Viewer.EventArgs;
using PELDEBEX.Client.Language;

namespace PELDEBEX.Client.Recording.Viewer
{
	[Module("Recording.Viewer.Modules.frmRecordingViewer", AllowMultipleInstances = true)]
	public class frmRecordingViewer : BaseForm
	{
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Cleared on the first activation, so playback is requested only once and later
		/// activations of the window do nothing.
		/// </summary>
		private bool m_isFirst=true;

		/// <summary>
		/// The hosted viewer, created in InitControls before any handler that uses it is attached
		/// or registered.
		/// </summary>
		public IModule m_modViewer;

		public frmRecordingViewer()
		{
			InitializeComponent();

			this.InitControls();

			this.InitEvents();

			this.RegisterHandlers();
		}

		private void InitControls()
		{
			this.SuspendLayout();

			// The window's client area takes the module's designer size so the player opens at its
			// natural size rather than the form's default 284x262.
			this.m_modViewer = ModuleInfoCollection.InstanceOf()["Recording.Viewer.Modules.ctrlRecordingViewer"].CreateModule(this, false);
			this.ClientSize = ((Control)this.m_modViewer).Size;
            ((Control)this.m_modViewer).Dock = DockStyle.Fill;
			this.Controls.Add((Control)this.m_modViewer);

			this.ResumeLayout();
		}

		private void InitEvents()
		{
			this.Activated += new EventHandler(frmRecordingViewer_Activated);
		}

		#region Events Handlers
		private void frmRecordingViewer_Activated(object sender, EventArgs e)
		{
			// Activated fires every time the window regains focus, so this guard keeps that from
			// restarting playback.
			if (!this.m_isFirst)
			{
				return;
			}

			this.m_isFirst=false;

			this.m_modViewer.PerformAction("Recording.Viewer.SupportedKeys.Play",this,null);
		}
		#endregion

		#region Dispose
		protected override void Dispose( bool disposing )
		{
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
		}
		#endregion

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRecordingViewer));
			this.SuspendLayout();
			// 
			// frmRecordingViewer
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(284, 262);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmRecordingViewer";
			this.ResumeLayout(false);
		}
		#endregion

		#region Register handlers
        /// <summary>
        /// The form registers only Load, so a caller holding the form can load a recording without
        /// reaching the inner module.
        /// </summary>
        public override void RegisterHandlers()
		{
			base.RegisterHandlers();

			this.AddSupportedAction("Recording.Viewer.SupportedKeys.Load",new ActionModuleHandler(this.onLoad));
		}
		#endregion

		#region Handlers
		/// <summary>
		/// Passes the same key, sender and arguments on unchanged and returns whatever the module's
		/// handler returns.
		/// </summary>
		private EventArgs onLoad(string key,object sender,EventArgs e)
		{
			return this.m_modViewer.PerformAction(key,sender,e);
		}
		#endregion
	}
}
