/*
 * A login panel that covers the main window until a login succeeds, then hides itself.
 * InitializeLoginScreen fills it from AppSettings and may log in at once with the remembered
 * password hash. LogIn checks what was typed through LoginWithHash and, on success, writes the
 * name, check boxes and hash back to AppSettings. A logoff request shows the panel again without
 * the automatic login.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using Krypton.Toolkit;
using TelreRo.Common;
using TelreRo.TrainingManager.BLL;
using TelreRo.TrainingManager.Forms;

namespace TelreRo.TrainingManager.UserControls
{
    /// <summary>The login panel that lies over the main window's tabs until a user logs in.</summary>
    public class LoginScreen : UserControl
    {
        private readonly KryptonTextBox textBoxLoginName = new() { Location = new Point(130, 60), Size = new Size(200, 22), TabIndex = 0 };
        private readonly KryptonTextBox textBoxPassword = new() { Location = new Point(130, 92), Size = new Size(200, 22), TabIndex = 1, PasswordChar = '*' };
        private readonly KryptonCheckBox checkBoxRememberPassword = new() { Location = new Point(130, 124), Size = new Size(200, 20), TabIndex = 2, Text = "Remember password" };
        private readonly KryptonCheckBox checkBoxLoginAutomatically = new() { Location = new Point(130, 148), Size = new Size(200, 20), TabIndex = 3, Text = "Log in automatically" };
        private readonly KryptonButton buttonLogin = new() { Location = new Point(130, 178), Size = new Size(90, 26), TabIndex = 4, Text = "Log In" };
        private readonly KryptonLinkLabel linkChangePassword = new() { Location = new Point(230, 182), Size = new Size(120, 20), TabIndex = 5, Text = "Change Password..." };
        private readonly KryptonLabel labelMessage = new() { Location = new Point(20, 212), Size = new Size(360, 20), Text = string.Empty };

        public LoginScreen()
        {
            var box = new KryptonPanel { Size = new Size(400, 260), Anchor = AnchorStyles.None };
            box.Controls.AddRange(new Control[]
            {
                new KryptonLabel { Location = new Point(20, 20), Size = new Size(360, 24), Text = "Log in to Training Manager" },
                new KryptonLabel { Location = new Point(20, 62), Size = new Size(100, 20), Text = "Login name:" },
                new KryptonLabel { Location = new Point(20, 94), Size = new Size(100, 20), Text = "Password:" },
                textBoxLoginName, textBoxPassword, checkBoxRememberPassword, checkBoxLoginAutomatically, buttonLogin, linkChangePassword, labelMessage
            });
            Controls.Add(box);
            // Keeps the box centred across and a third of the way down, never past the top-left:
            // in a 1000 by 780 control it sits at (300, 173).
            Resize += (s, e) => box.Location = new Point(Math.Max(0, (Width - box.Width) / 2), Math.Max(0, (Height - box.Height) / 3));
            buttonLogin.Click += (s, e) => LogIn();
            // Enter in the password box logs in, the same as the button.
            textBoxPassword.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) LogIn(); };
            linkChangePassword.LinkClicked += (s, e) => Main.ShowChangePasswordForm();
            // Automatic login needs a stored hash, so ticking it also ticks Remember password;
            // unticking it leaves that box as it is.
            checkBoxLoginAutomatically.CheckedChanged += (s, e) => { if (checkBoxLoginAutomatically.Checked) checkBoxRememberPassword.Checked = true; };
            // Passing false stops a logoff from logging straight back in with the saved hash.
            UserAccount.LogoffRequested += (s, e) => InitializeLoginScreen(false);
        }

        public void InitializeLoginScreen() => InitializeLoginScreen(true);

        private void InitializeLoginScreen(bool allowAutomaticLogin)
        {
            var settings = AppSettings.Default;
            Visible = true;
            BringToFront();
            textBoxLoginName.Text = settings.LoginName;
            checkBoxRememberPassword.Checked = settings.RememberPassword;
            checkBoxLoginAutomatically.Checked = settings.LoginAutomatically;
            // The password box is always emptied; a remembered password is never shown, since only
            // its hash is kept.
            textBoxPassword.Text = string.Empty;
            labelMessage.Text = string.Empty;
            // Automatic login needs the setting, a saved hash and a successful call. Its failure
            // text is empty, so a rejected hash shows nothing, while a database error still shows
            // its message.
            if (allowAutomaticLogin && settings.LoginAutomatically && !string.IsNullOrEmpty(settings.PasswordHash)
                && LoginWithHash(settings.LoginName, settings.PasswordHash, string.Empty))
            {
                Visible = false;
                return;
            }
            (textBoxLoginName.Text.Length == 0 ? (Control)textBoxLoginName : textBoxPassword).Focus();
        }

        /// <summary>Logs in with the name and password typed; the remembered password is used when none is typed.</summary>
        public bool LogIn()
        {
            var settings = AppSettings.Default;
            // The saved hash is reused only when the password box is empty, Remember password is
            // ticked and the name equals the saved one exactly; otherwise the typed text, even
            // empty, is hashed.
            string hash = textBoxPassword.Text.Length == 0 && settings.RememberPassword && textBoxLoginName.Text == settings.LoginName
                ? settings.PasswordHash : UserAccount.GetPasswordHash(textBoxPassword.Text);
            if (!LoginWithHash(textBoxLoginName.Text, hash, "The login name or password is not correct."))
            {
                // On failure the settings stay unchanged.
                textBoxPassword.Focus();
                return false;
            }
            settings.LoginName = textBoxLoginName.Text.Trim();
            settings.RememberPassword = checkBoxRememberPassword.Checked;
            settings.LoginAutomatically = checkBoxLoginAutomatically.Checked;
            // Without Remember password the saved hash is cleared, so a later empty-password login
            // hashes the empty text instead.
            settings.PasswordHash = checkBoxRememberPassword.Checked ? hash : string.Empty;
            settings.Save();
            textBoxPassword.Text = string.Empty;
            Visible = false;
            return true;
        }

        /// <summary>Logs in, or shows why not: the failure text, or that the database can't be opened.</summary>
        private bool LoginWithHash(string loginName, string hash, string failure)
        {
            try
            {
                // Errors from the Firebird client become a message; any other exception goes on to
                // the caller.
                if (UserAccount.LoginWithHash(loginName, hash))
                    return true;
                labelMessage.Text = failure;
            }
            catch (FbException)
            {
                labelMessage.Text = "The database can't be opened." + System.Environment.NewLine + "Choose it in Tools > Database Connection.";
            }
            return false;
        }

        public string LoginName { get => textBoxLoginName.Text; set => textBoxLoginName.Text = value; }
        /// <summary>
        /// Write-only, so the typed password can't be read back through this property.
        /// </summary>
        public string Password { set => textBoxPassword.Text = value; }
    }
}
