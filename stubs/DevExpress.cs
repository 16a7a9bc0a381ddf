// Stand-in for the DevExpress.XtraEditors controls the viewer uses (DevExpress is not served here):
// LabelControl, ProgressBarControl and PanelControl on the Windows Forms label, progress bar and panel,
// with only the members the viewer calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>A label that sizes to its text; Appearance.Font and ForeColor apply to it.</summary>
    public class LabelControl : Label
    {
        public LabelControl()
        {
            AutoSize = true;
            Appearance = new AppearanceObject(this);
        }

        public AppearanceObject Appearance { get; private set; }
    }

    /// <summary>The font and colour of a control.</summary>
    public class AppearanceObject
    {
        private readonly Control owner;

        internal AppearanceObject(Control owner)
        {
            this.owner = owner;
        }

        public Font Font { get { return owner.Font; } set { owner.Font = value; } }

        public Color ForeColor { get { return owner.ForeColor; } set { owner.ForeColor = value; } }
    }

    /// <summary>A progress bar whose range is set through Properties and whose value is EditValue.</summary>
    public class ProgressBarControl : ProgressBar
    {
        public ProgressBarControl()
        {
            Properties = new RepositoryItemProgressBar(this);
        }

        public RepositoryItemProgressBar Properties { get; private set; }

        public object EditValue { get { return Value; } set { Value = Convert.ToInt32(value); } }
    }

    /// <summary>A panel with a border unless BorderStyle is NoBorder.</summary>
    public class PanelControl : Panel, ISupportInitialize
    {
        private BorderStyles borderStyle;

        public PanelControl()
        {
            base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        }

        public new BorderStyles BorderStyle
        {
            get { return borderStyle; }
            set
            {
                borderStyle = value;
                base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        public void BeginInit() { }

        public void EndInit() { }
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles
    {
        Default,
        NoBorder
    }
}

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>The range of a ProgressBarControl.</summary>
    public class RepositoryItemProgressBar : ISupportInitialize
    {
        private readonly ProgressBar owner;

        internal RepositoryItemProgressBar(ProgressBar owner)
        {
            this.owner = owner;
        }

        public int Minimum { get { return owner.Minimum; } set { owner.Minimum = value; } }

        public int Maximum { get { return owner.Maximum; } set { owner.Maximum = value; } }

        public void BeginInit() { }

        public void EndInit() { }
    }
}
