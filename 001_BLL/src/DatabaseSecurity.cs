using TelreRo.Common.Forms;
using System;
using System.Windows.Forms;
using MyGeneration.dOOdads;

namespace AssetManager.BLL
{
    /// <summary>
    /// Process-wide access state. It starts read-only until Initialize or an authentication handler
    /// sets Mode.
    /// </summary>
    public static class DatabaseSecurity
    {
        public delegate void AuthenticateUserHandler(object sender, AuthenticateUserEventArgs e);
        public static event AuthenticateUserHandler AuthenticateUser;
        public static event EventHandler ModeChanged;

        private static SecurityMode mode = SecurityMode.ReadOnly;

        #region Public Methods
        public static void Initialize()
        {
            // Without a password configured, full access is granted with no prompt.
            if (!PasswordRequired())
            {
                Mode = SecurityMode.Modify;
                return;
            }

            // The mode changes only if a handler sets Mode. With no subscriber it stays read-only.
            if (AuthenticateUser != null)
                AuthenticateUser(null, new BLL.AuthenticateUserEventArgs(true));
        }

        public static bool CheckAuthorizationToModify()
        {
            if (Mode == SecurityMode.Modify)
                return true;
            else
            {
                string message = "You are currently accessing " + Application.ProductName + " in Read-Only mode." + Environment.NewLine +
                    "You must enter a password to perform this operation." + Environment.NewLine + Environment.NewLine +
                    "Do you want to enter the password now?";

                // The handler is expected to set Mode, which is read again afterwards. Choosing
                // No, or having no handler, leaves the check failing.
                if (MessageBoxYesNoQuestion.Show(message, "Read-Only Mode") == DialogResult.Yes &&
                    AuthenticateUser != null)
                {
                    AuthenticateUser(null, new BLL.AuthenticateUserEventArgs(false));
                }
            }

            return Mode == SecurityMode.Modify;
        }

        #endregion
        #region Properties

        public static bool CheckInRequiresAuthorization
        {
            get
            {
                var param = new SystemParams();
                param.Where.ParameterKey.Value = "AllowCheckIn";
                param.Where.ParameterKey.Operator = WhereParameter.Operand.Equal;
                param.Query.Load();
                // Only the exact stored text "false" requires authorization.
                return (param.ParameterValue == "false");
            }
        }

        public static bool CheckOutRequiresAuthorization
        {
            get
            {
                var param = new SystemParams();
                param.Where.ParameterKey.Value = "AllowCheckOut";
                param.Where.ParameterKey.Operator = WhereParameter.Operand.Equal;
                param.Query.Load();
                return (param.ParameterValue == "false");
            }
        }

        /// <summary>
        /// The security mode, unless overridden by an authorization check
        /// </summary>
        public static SecurityMode Mode
        {
            set
            {
                // ModeChanged fires only on a real change, with null sender and null args.
                bool modeChanged = (mode != value);
                mode = value;

                if (modeChanged && ModeChanged != null)
                {
                    ModeChanged(null, null);
                }
            }
            get
            {
                return (mode);
            }
        }
        #endregion

        #region Private methods
        private static bool PasswordRequired()
        {
            var param = new SystemParams();
            param.Where.ParameterKey.Value = "PasswordToModify";
            param.Where.ParameterKey.Operator = WhereParameter.Operand.Equal;
            param.Query.Load();
            // No row, or a null value, means no password is required.
            if (param.RowCount == 0)
                return false;

            return (!param.IsColumnNull("ParameterValue"));
        }

        /// <summary>
        /// Indicates whether the user changed to Read-Only mode or is at the login screen entering
        /// a new password.  This method is called if we know the user wants to change his password.
        /// </summary>
        /// <param name="newPasswordHash">The hash of the new password.</param>
        /// <returns>Whether the password has changed</returns>      
        public static bool PasswordChanged(string newPasswordHash)
        {
            // If we are changing to Read-Only mode, then the passwords will be the same.
            // If we are for some reason changing modes without having changed the password, 
            // then the passwords will be the same
            // If we are logging in, then the passwords will be different
            var param = new SystemParams();
            param.Where.ParameterKey.Value = "PasswordToModify";
            param.Where.ParameterKey.Operator = WhereParameter.Operand.Equal;
            param.Query.Load();
            // A first password, meaning no stored row and a non-empty hash, counts as changed.
            if ((param.RowCount == 0) && (newPasswordHash.Length > 0))
            {
                return true;
            }

            return (param.ParameterValue != newPasswordHash);
        }
        #endregion
    }

    public class AuthenticateUserEventArgs : EventArgs
    {
        public AuthenticateUserEventArgs(bool autoLoginEnabled)
        {
            AutoLoginEnabled = autoLoginEnabled;
        }

        public bool AutoLoginEnabled { get; set; }
    }

    public class AuthorizationFailedException : ApplicationException
    {
        public AuthorizationFailedException()
        {
        }

        public AuthorizationFailedException(string s)
            : base(s)
        {
        }

        public AuthorizationFailedException(string s, Exception ex)
            : base(s, ex)
        {
        }
    }
}
