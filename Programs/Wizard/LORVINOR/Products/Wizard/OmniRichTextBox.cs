using System;
using System.IO;
using System.Windows.Forms;

namespace LORVINOR.Products.Wizard
{
    /// <summary>
    /// Read-only help text of a wizard page, loaded from an RTF file. Its info points are the
    /// underlined words of the text: a click on one raises InfoPointClicked with the word.
    /// </summary>
    public class OmniRichTextBox : RichTextBox
    {
        private string _filePath;

        /// <summary>
        /// Raised when the user clicks an info point (an underlined word).
        /// </summary>
        public event EventHandler<InfoPointHitEventArgs> InfoPointClicked;

        /// <summary>
        /// Gets or sets the RTF file the text is loaded from, relative to the program's folder;
        /// the text stays as it is when there is no such file.
        /// </summary>
        public string FilePath
        {
            get { return _filePath; }
            set
            {
                _filePath = value;
                if (string.IsNullOrEmpty(value))
                    return;
                string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, value.Replace('\\', Path.DirectorySeparatorChar));
                if (File.Exists(file))
                    LoadFile(file, RichTextBoxStreamType.RichText);
            }
        }

        /// <summary>
        /// Loads the file again once the control is made: Mono puts the control's font on the
        /// whole text when it makes the handle, which drops the underlines of the info points.
        /// </summary>
        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            FilePath = _filePath;
        }

        /// <summary>
        /// Raises InfoPointClicked when the click hit an underlined word.
        /// </summary>
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            int index = GetCharIndexFromPosition(e.Location);
            if (index < 0 || index >= TextLength || char.IsWhiteSpace(Text[index]))
                return;
            int start = index;
            while (start > 0 && char.IsLetterOrDigit(Text[start - 1]))
                start--;
            int end = index;
            while (end < TextLength && char.IsLetterOrDigit(Text[end]))
                end++;
            if (end <= start)
                return;
            Select(start, end - start);
            bool underlined = SelectionFont != null && SelectionFont.Underline;
            string word = SelectedText;
            Select(index, 0);
            if (underlined && InfoPointClicked != null)
                InfoPointClicked(this, new InfoPointHitEventArgs(word));
        }
    }
}
