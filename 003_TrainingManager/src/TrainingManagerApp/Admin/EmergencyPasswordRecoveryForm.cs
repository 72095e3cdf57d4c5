/*
 * Resets the login name and password of a personnel account picked from a list sorted by display
 * name, and grants or removes system roles 19 and 20 according to the Administrator checkbox. The
 * constructor binds the account list, and choosing an account fills in its current login name.
 * Saving runs in order: the password confirmation check, the empty login check, a duplicate login
 * lookup, the RESETPASSWORD stored procedure with the hashed password, both role updates and a
 * system log entry. The changedSinceSave flag links every edit handler to FormClosing, which
 * offers to save before the form closes.
 */
using FirebirdSql.Data.FirebirdClient;
using Krypton.Toolkit;
using TelreRo.Common.Forms;
using TelreRo.TrainingManager.BLL;
using System;
using System.Collections.Specialized;
using System.Windows.Forms;

namespace TelreRo.TrainingManager.Forms
{
    public partial class EmergencyPasswordRecoveryForm : KryptonForm
    {
        public EmergencyPasswordRecoveryForm()
        {
            InitializeComponent();

            bindPersonnel();

            // Binding the data source can raise SelectedIndexChanged, which sets the flag, so it
            // is cleared here to let an untouched form close without a prompt.
            changedSinceSave = false;
        }

        /// <summary>
        /// True after any account selection, text edit or checkbox change, and false after a
        /// successful save or when the user declines to save on closing.
        /// </summary>
        bool changedSinceSave;

        private void kryptonButtonSaveChanges_Click(object sender, EventArgs e)
        {
            saveChanges();
        }

        private void kryptonButtonViewLog_Click(object sender, EventArgs e)
        {
            viewLog();
        }

        private void comboBoxAccount_SelectedIndexChanged(object sender, EventArgs e)
        {
            loadPersonnelData();

            textBoxNewPassword.Focus();
            changedSinceSave = true;
        }

        private void textBox_TextChanged(object sender, EventArgs e)
        {
            changedSinceSave = true;
        }

        private void kryptonCheckBoxAdministrator_CheckedChanged(object sender, EventArgs e)
        {
            // Answering No re-checks the box, which runs this handler again with Checked true, so
            // the prompt is not shown a second time.
            if (!kryptonCheckBoxAdministrator.Checked)
            {
                string caption = "Remove Administrator?";
                string message = "This user will not be able to administer accounts if you remove administrator priviliges." +
                    Environment.NewLine + Environment.NewLine +
                    "Are you sure you want to remove Administrator priviliges?";

                DialogResult answer = MessageBoxYesNoQuestion.Show(message, caption);
                if (answer == System.Windows.Forms.DialogResult.No)
                {
                    kryptonCheckBoxAdministrator.Checked = true;
                }
            }

            // Set even when the user answered No and the box went back to checked.
            changedSinceSave = true;
        }

        private void EmergencyPasswordRecoveryForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (changedSinceSave)
            {
                // Closing is cancelled first. On Yes, saveChanges runs but the form stays open, so
                // the user closes it again once the flag is clear. Only declining lets this close
                // go ahead.
                e.Cancel = true;
                string caption = "Save Changes?";
                string message = "The form has changed since it was last saved. Do you want to save your changes?";

                DialogResult answer =
                    MessageBoxYesNoQuestion.Show(message, caption);

                if (answer == DialogResult.Yes)
                {
                    saveChanges();
                }
                else
                {
                    changedSinceSave = false;
                    e.Cancel = false;
                }
            }
        }

        private void bindPersonnel()
        {
            // Only the display name and id columns are loaded, because the combo box needs nothing
            // else.
            PersonnelDataView personnel = new PersonnelDataView();
            personnel.Query.AddResultColumn("DISPLAYNAME");
            personnel.Query.AddResultColumn("PERSONNELID");
            personnel.Query.Load();

            personnel.Sort = "DISPLAYNAME";

            this.comboBoxAccount.DisplayMember = "DISPLAYNAME";
            this.comboBoxAccount.ValueMember = "PERSONNELID";
            // DisplayMember and ValueMember are set before DataSource, so SelectedValue yields
            // PERSONNELID as soon as the list is bound.
            this.comboBoxAccount.DataSource = personnel.DefaultView;
        }

        private void loadPersonnelData()
        {
            // SelectedValue is null when the list is empty, and then the login box is left
            // unchanged.
            if (comboBoxAccount.SelectedValue != null)
            {
                PersonnelDataView personnel = new PersonnelDataView(SelectedPersonnelID);

                textBoxLogin.Text = personnel.LOGINNAME;
            }
        }

        private int SelectedPersonnelID
        {
            get
            {
                // Returns -1 when nothing is selected. Otherwise the bound PERSONNELID value is
                // converted to int.
                int personnelID = -1;

                if (comboBoxAccount.SelectedValue != null)
                {
                    personnelID = Convert.ToInt32(comboBoxAccount.SelectedValue);
                }

                return personnelID;
            }
        }

        private bool passwordsMatch()
        {
            // The strings are compared exactly, so two empty boxes count as a match.
            if (textBoxNewPassword.Text != textBoxConfirmNewPassword.Text)
            {
                string message = "The password confirmation failed.  Please enter the new password and then confirm it.";
                string caption = "Password confirmation failed";
                MessageBoxWarning.Show(message, caption);

                // Both boxes are cleared so the password is typed again from scratch. These edits
                // also raise TextChanged and set changedSinceSave.
                textBoxConfirmNewPassword.Text = string.Empty;
                textBoxNewPassword.Text = string.Empty;

                textBoxNewPassword.Focus();

                return false;
            }

            return true;
        }

        private bool loginNameIsEmpty()
        {
            // Only a zero-length login is rejected here. A login of spaces passes on to checkLogin
            // and the stored procedure.
            if (textBoxLogin.Text.Length == 0)
            {
                string caption = "Missing login name";
                MessageBoxWarning.Show("Please enter a login name to continue.", caption);

                textBoxLogin.Focus();
                return true;
            }
            return false;
        }

        private void saveChanges()
        {
            try
            {
                // Each validation shows its own warning and then returns without saving.
                if (!passwordsMatch())
                {
                    return;
                }

                if (loginNameIsEmpty())
                {
                    return;
                }

                checkLogin();

                ListDictionary parameters = new ListDictionary();
                // The VarChar sizes of 50 match the MaxLength of the text boxes, and 255 sizes the
                // hashed password.
                parameters.Add(new FbParameter("PersonnelID", FbDbType.Integer, 0), SelectedPersonnelID);
                parameters.Add(new FbParameter("LoginName", FbDbType.VarChar, 50), textBoxLogin.Text);
                parameters.Add(new FbParameter("PasswordHash", FbDbType.VarChar, 255), UserAccount.GetPasswordHash(textBoxNewPassword.Text));

                SchemaVersion.ExecuteStoredProc("RESETPASSWORD", parameters);

                // Both role ids follow the same checkbox, so they are granted or removed together.
                saveSystemRole(SelectedPersonnelID, 19);
                saveSystemRole(SelectedPersonnelID, 20);

                changedSinceSave = false;

                addLogEntry("Emergency Password Recovery operation performed on login account, '" + textBoxLogin.Text + "' .");

                string caption = "Account updated";
                string message = "Account, '" + textBoxLogin.Text + " ' has been updated.";

                MessageBoxInformation.Show(message, caption);
            }
            catch (DuplicateLoginNameException)
            {
                string caption = "Duplicate login name";
                string message = "The changes could not be saved.  The login name, '" + textBoxLogin.Text + "' is already in use.";
                MessageBoxWarning.Show(message, caption);
            }
            catch (InvalidLoginNameException)
            {
                string caption = "Invalid login name";
                string message = "The changes could not be saved.  The login name is not valid.";
                MessageBoxWarning.Show(message, caption);
            }
            catch
            {
                string caption = "Failed to save the changes";
                string message = "The changes could not be saved.";
                MessageBoxWarning.Show(message, caption);
                throw;
            }
        }

        private void saveSystemRole(int personnelID, int systemRoleID)
        {
            // Loads the rows that match both the personnel id and the role id.
            PersonnelSystemRoles systemRole = new PersonnelSystemRoles();
            systemRole.Where.Personnel_ID.Value = personnelID;
            systemRole.Where.Personnel_ID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
            systemRole.Where.SystemRole_ID.Value = systemRoleID;
            systemRole.Where.SystemRole_ID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
            systemRole.Where.SystemRole_ID.Conjuction = MyGeneration.dOOdads.WhereParameter.Conj.And;
            systemRole.Query.Load();

            // A row is added only if none exists and the box is checked, and all matching rows are
            // deleted only if some exist and the box is unchecked. In every other case nothing is
            // written, so saving repeatedly never duplicates a role row.
            if (systemRole.RowCount == 0 && kryptonCheckBoxAdministrator.Checked)
            {
                systemRole.AddNew();

                systemRole.Personnel_ID = personnelID;
                systemRole.SystemRole_ID = systemRoleID;
                systemRole.Save();
            }
            else if (systemRole.RowCount > 0 && !kryptonCheckBoxAdministrator.Checked)
            {
                systemRole.DeleteAll();
                systemRole.Save();
            }
        }

        private void viewLog()
        {
            SystemLogViewer viewer = new SystemLogViewer();
            viewer.ShowDialog();
        }

        private void addLogEntry(string logEntry)
        {
            // The default application user is set to "sysadmin" before the message is written
            // under the "Emergency Recovery" category.
            TelreRo.Common.BLL.SystemLog.SetDefaultAppUser("sysadmin");
            TelreRo.Common.BLL.SystemLog.LogMessage("Emergency Recovery", logEntry);
        }

        private void checkLogin()
        {
            // The id is -1 when no account is selected, so any login that already exists then
            // counts as a duplicate.
            int personnelID = SelectedPersonnelID;

            Personnel personnel = new Personnel();

            personnel.Query.AddResultColumn("PersonnelID");
            personnel.Query.AddResultColumn("LOGINNAME");

            personnel.Where.LOGINNAME.Value = textBoxLogin.Text;
            personnel.Where.LOGINNAME.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;

            // Looks for a row whose LOGINNAME equals the entered text exactly. Keeping the
            // selected account's own login passes, and only the id of the loaded current row is
            // compared.
            if (personnel.Query.Load())
            {
                if (personnel.PersonnelID != personnelID)
                {
                    throw new DuplicateLoginNameException("Duplicate Login");
                }
            }
        }
    }
}
