/*
 * Static helpers that show a MessageBox with a fixed button set and icon and return the user's
 * DialogResult. Each class has a private constructor, so they are used only through Show.
 */
using System;
using System.Windows;
using System.Windows.Forms;

namespace TelreRo.Common.Forms
{
    // Wrapper around MessageBox
    [Obsolete]
    public sealed class MessageBoxInformation
    {
        private MessageBoxInformation() { }

        public static DialogResult Show(string message, string caption)
        {
            return MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }

    public sealed class MessageBoxWarning
    {
        private MessageBoxWarning() { }

        public static DialogResult Show(string message, string caption)
        {
            return MessageBox.Show(message, caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

    }

    public sealed class MessageBoxYesNoQuestion {

        private MessageBoxYesNoQuestion() { }

        public static DialogResult Show(string message, string caption) {
            // Yes and No are the only buttons, so the result is DialogResult.Yes or
            // DialogResult.No.
            return MessageBox.Show(message, caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

    }

}
