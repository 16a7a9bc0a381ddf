using System;
using System.Windows.Forms;

namespace PELDEBEX.Library.CommonLibrary
{
    /// <summary>
    /// Layout helpers for controls.
    /// </summary>
    public static class Common
    {
        /// <summary>
        /// Moves each control whose right edge passes its parent's client width left, so that it ends
        /// there, but never past 0.
        /// </summary>
        public static void adjustToLeft(Control[] controls)
        {
            foreach (Control control in controls)
            {
                int width = control.Parent.ClientSize.Width;
                if (control.Right > width)
                    control.Left = Math.Max(0, width - control.Width);
            }
        }
    }
}
