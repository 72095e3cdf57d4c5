/*
 * Collects a login name, the current password and a new password typed twice. The form closes with
 * OK only when PasswordRules.Check accepts the new password and its confirmation. The caller reads
 * the three properties afterwards; the login and current password are not checked here.
 */
using System.Drawing;
using System.Windows.Forms;
using Krypton.Toolkit;

namespace TelreRo.Common.Forms
{
    public class ChangePasswordForm : TwoPanelFormBase
    {
        private readonly KryptonTextBox textBoxLogin = new KryptonTextBox { Name = "textBoxLogin" };
        private readonly KryptonTextBox textBoxCurrent = new KryptonTextBox { Name = "textBoxCurrent", UseSystemPasswordChar = true };
        private readonly KryptonTextBox textBoxNew = new KryptonTextBox { Name = "textBoxNew", UseSystemPasswordChar = true };
        private readonly KryptonTextBox textBoxConfirm = new KryptonTextBox { Name = "textBoxConfirm", UseSystemPasswordChar = true };

        public ChangePasswordForm()
        {
            Text = "Change Password";
            ClientSize = new Size(420, 190);
            panelMiddle.AddRow("Login name:", textBoxLogin, 10);
            panelMiddle.AddRow("Current password:", textBoxCurrent, 40);
            panelMiddle.AddRow("New password:", textBoxNew, 70);
            panelMiddle.AddRow("Confirm password:", textBoxConfirm, 100);
            buttonOk.DialogResult = DialogResult.None; // Mono closes a dialog once its result is set, even when set back
            buttonOk.Click += (s, e) =>
            {
                // A non-null string from Check is shown as a warning and the form stays open; a
                // null result sets DialogResult to OK, which closes it.
                if (PasswordRules.Check(NewPassword, textBoxConfirm.Text) is string problem)
                    MessageBoxWarning.Show(problem, Text);
                else
                    DialogResult = DialogResult.OK;
            };
        }

        public string LoginName => textBoxLogin.Text;
        public string CurrentPassword => textBoxCurrent.Text;
        public string NewPassword => textBoxNew.Text;
    }
}
