/*
 * Asks for a new password twice and closes with OK only when PasswordRules finds no problem; the
 * caller then reads PasswordHash. A problem message is shown as a warning and the dialog stays
 * open. GetPasswordHash is static, so the same hash can be computed without the form.
 */
using System.Drawing;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Krypton.Toolkit;

namespace TelreRo.Common.Forms
{
    public class SetPasswordForm : TwoPanelFormBase
    {
        private readonly KryptonTextBox textBoxNew = new KryptonTextBox { Name = "textBoxNew", UseSystemPasswordChar = true };
        private readonly KryptonTextBox textBoxConfirm = new KryptonTextBox { Name = "textBoxConfirm", UseSystemPasswordChar = true };

        public SetPasswordForm()
        {
            Text = "Set Password";
            ClientSize = new Size(420, 130);
            panelMiddle.AddRow("New password:", textBoxNew, 10);
            panelMiddle.AddRow("Confirm password:", textBoxConfirm, 40);
            buttonOk.DialogResult = DialogResult.None; // Mono closes a dialog once its result is set, even when set back
            buttonOk.Click += (s, e) =>
            {
                // The type pattern matches only a non-null string, so a null result from Check
                // means the input is valid.
                if (PasswordRules.Check(textBoxNew.Text, textBoxConfirm.Text) is string problem)
                    MessageBoxWarning.Show(problem, Text);
                else
                    DialogResult = DialogResult.OK;
            };
        }

        public string PasswordHash => GetPasswordHash(textBoxNew.Text);

        // The hash PASSWORDHASH holds, also the program's login: SHA-256 of the UTF-8 password, upper-case hex.
        public static string GetPasswordHash(string password)
        {
            using var sha = SHA256.Create();
            // Each byte becomes two upper-case hex digits, for example 10 becomes "0A", so the
            // 32-byte SHA-256 digest gives 64 characters.
            return string.Concat(sha.ComputeHash(Encoding.UTF8.GetBytes(password)).Select(b => b.ToString("X2")));
        }
    }

    internal static class PasswordRules
    {
        /// <summary>
        /// The empty check comes first, so an empty password reports a missing password even when
        /// the confirmation matches.
        /// </summary>
        public static string Check(string password, string confirmation) =>
            password.Length == 0 ? "Please enter a password." :
            password != confirmation ? "The passwords do not match." : null;
    }
}
