using System;

namespace LORVINOR.Products.Wizard
{
    /// <summary>
    /// Tells which info point of an OmniRichTextBox the user clicked.
    /// </summary>
    public class InfoPointHitEventArgs : EventArgs
    {
        /// <summary>
        /// Creates the arguments for the clicked word.
        /// </summary>
        /// <param name="infoPointWord">the word of the info point</param>
        public InfoPointHitEventArgs(string infoPointWord)
        {
            InfoPointWord = infoPointWord;
        }

        /// <summary>
        /// The word of the info point the user clicked
        /// </summary>
        public string InfoPointWord { get; private set; }
    }
}
