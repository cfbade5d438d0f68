/*
 * Defines a TextBox that intercepts Ctrl+V and Shift+Insert and raises Pasted with the clipboard
 * text, together with the event args that carry that text.
 */
using System;
using System.Windows.Forms;

namespace YouTube_Downloader.Controls
{
    public class ClipboardEventArgs : EventArgs
    {
        public string ClipBoardText { get; private set; }

        public ClipboardEventArgs(string clipBoardText)
        {
            ClipBoardText = clipBoardText;
        }
    }

    /// <summary>
    /// A TextBox that hands a paste to its Pasted handlers instead of pasting it.
    /// </summary>
    public class MyTextBox : TextBox
    {
        public event EventHandler<ClipboardEventArgs> Pasted;

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == (Keys.Control | Keys.V) || keyData == (Keys.Shift | Keys.Insert))
            {
                // The keystroke is consumed even when no handler is attached, so with no
                // subscriber those keys paste nothing.
                if (Pasted != null)
                    Pasted(this, new ClipboardEventArgs(Clipboard.GetText()));
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
