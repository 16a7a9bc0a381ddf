using System.Drawing;
using System.Globalization;
using System.Net;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace PELDEBEX.Library.FormLibrary
{
    /// <summary>
    /// Shows HTML as text: tags are dropped, line breaks kept and entities decoded.
    /// </summary>
    public class SimpleEditor : UserControl
    {
        private readonly RichTextBox textBox = new RichTextBox();
        private string html;

        public SimpleEditor()
        {
            textBox.Dock = DockStyle.Fill;
            Controls.Add(textBox);
        }

        /// <summary>
        /// The HTML shown; null shows nothing.
        /// </summary>
        public string Html
        {
            get { return html; }
            set
            {
                html = value;
                string text = Regex.Replace(value ?? "", @"<br\s*/?>|</p>|</div>", "\n", RegexOptions.IgnoreCase);
                textBox.Text = WebUtility.HtmlDecode(Regex.Replace(text, "<[^>]*>", ""));
            }
        }

        public bool ReadOnly { get { return textBox.ReadOnly; } set { textBox.ReadOnly = value; } }

        public string EditorFont { get { return textBox.Font.Name; } set { textBox.Font = new Font(value, textBox.Font.Size); } }

        public float EditorFontSize { get { return textBox.Font.Size; } set { textBox.Font = new Font(textBox.Font.FontFamily, value); } }

        /// <summary>
        /// The language to check spelling in; this editor has no spell checker.
        /// </summary>
        public CultureInfo EditorSpellingLanguage { get; set; }
    }
}
