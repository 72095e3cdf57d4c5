using System;
using TelreRo.Common.Forms;

namespace TelreRo.TrainingManager.BLL
{
    /// <summary>Login, logoff and passwords of the program's users (Personnel rows with a LOGINNAME).</summary>
    public static class UserAccount
    {
        public static event EventHandler LoginCompleted;
        public static event EventHandler LogoffRequested;

        /// <summary>Upper-case hex SHA-256 of the UTF-8 password: the form PASSWORDHASH holds.</summary>
        public static string GetPasswordHash(string password) => SetPasswordForm.GetPasswordHash(password);

        public static bool Login(string loginName, string password) => LoginWithHash(loginName, GetPasswordHash(password));

        /// <summary>Makes the user current and raises LoginCompleted when the login name exists and the hash matches; a person with no password set can't log in.</summary>
        public static bool LoginWithHash(string loginName, string passwordHash)
        {
            if (string.IsNullOrWhiteSpace(loginName) || string.IsNullOrEmpty(passwordHash))
                return false;
            var user = new TrainingManagerUser(loginName.Trim());
            if (user.RowCount == 0 || user.s_PASSWORDHASH != passwordHash)
                return false;
            Personnel.CurrentUser = user;
            LoginCompleted?.Invoke(user, EventArgs.Empty);
            return true;
        }

        public static void Logoff()
        {
            Personnel.CurrentUser = null;
            LogoffRequested?.Invoke(null, EventArgs.Empty);
        }

        /// <summary>Sets a new password for the current password's owner, or for anyone when a system administrator asks.</summary>
        public static void ChangePassword(string loginName, string newPassword, string currentPassword)
        {
            if (string.IsNullOrEmpty(loginName))
                throw new TrainingRecordAccessDeniedException();
            var user = new TrainingManagerUser(loginName);
            if (user.RowCount == 0 || (user.s_PASSWORDHASH != GetPasswordHash(currentPassword) && !Personnel.CurrentUser.IsSystemAdministrator))
                throw new TrainingRecordAccessDeniedException();
            user.PASSWORDHASH = GetPasswordHash(newPassword);
            user.Save();
        }
    }
}
