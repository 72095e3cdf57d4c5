/*
 * Wraps the WinForms MessageBox and fixes the buttons and icon for each kind of message, so
 * callers can depend on IMessageBoxService instead of the static API. The information, warning and
 * error calls show only an OK button and return nothing. The yes/no and yes/no/cancel calls return
 * the DialogResult the user picked.
 */
using System.Windows.Forms;
using TelreRo.Common.Forms.Interfaces;

namespace TelreRo.Common.Services;

public class MessageBoxService : IMessageBoxService
{
    public void ShowInformation(string message, string title)
    {
        MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Information);
    }

    public void ShowWarning(string message, string title)
    {
        MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Warning);
    }

    public void ShowError(string message, string title)
    {
        MessageBox.Show(message, title, MessageBoxButtons.OK, MessageBoxIcon.Error);
    }

    public DialogResult ShowYesNoQuestion(string message, string title)
    {
        return MessageBox.Show(message, title, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
    }

    public DialogResult ShowYesNoWarning(string message, string title)
    {
        return MessageBox.Show(message, title, MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
    }

    public DialogResult ShowYesNoCancelQuestion(string message, string title)
    {
        return MessageBox.Show(message, title, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
    }
}
