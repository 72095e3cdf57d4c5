/*
 * Dialog for choosing how to reach the database. It offers a connection type of Local, Remote or
 * FirebirdEmbedded, plus a local database file, a server name, a database name, a port and a
 * password. The constructor fills the fields with the caller's current values, and the read-only
 * properties return whatever the user left in them for the caller to apply. All fields stay
 * visible and editable whichever type is chosen.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Krypton.Toolkit;
using TelreRo.Common.DAL;

namespace TelreRo.Common.Forms
{
    public class DatabaseConnectionForm : TwoPanelFormBase
    {
        private readonly KryptonComboBox comboBoxType = new KryptonComboBox { Name = "comboBoxType", DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly KryptonTextBox textBoxLocal = new KryptonTextBox { Name = "textBoxLocal" };
        private readonly KryptonTextBox textBoxServer = new KryptonTextBox { Name = "textBoxServer" };
        private readonly KryptonTextBox textBoxAlias = new KryptonTextBox { Name = "textBoxAlias" };
        /// <summary>
        /// Minimum stays at the NumericUpDown default of 0, so ports run from 0 to 65535, and the
        /// constructor's assignment throws ArgumentOutOfRangeException for a dbPort outside that
        /// range.
        /// </summary>
        private readonly NumericUpDown numericPort = new NumericUpDown { Name = "numericPort", Maximum = 65535 };
        private readonly KryptonTextBox textBoxPassword = new KryptonTextBox { Name = "textBoxPassword", UseSystemPasswordChar = true };

        public DatabaseConnectionForm(string localDatabase, string remoteDatabase, string dbName, int dbPort, DatabaseType dbType, string password)
        {
            Text = "Database Connection";
            ClientSize = new Size(460, 250);
            comboBoxType.Items.AddRange(new object[] { DatabaseType.Local, DatabaseType.Remote, DatabaseType.FirebirdEmbedded });
            panelMiddle.AddRow("Connection type:", comboBoxType, 10);
            panelMiddle.AddRow("Local database file:", textBoxLocal, 40, 240);
            panelMiddle.AddRow("Database server:", textBoxServer, 70);
            panelMiddle.AddRow("Database name:", textBoxAlias, 100);
            panelMiddle.AddRow("Port:", numericPort, 130, 80);
            panelMiddle.AddRow("Password:", textBoxPassword, 160);
            var browse = new KryptonButton { Text = "...", Location = new Point(390, 39), Size = new Size(30, 23) };
            browse.Click += (s, e) =>
            {
                // The dialog starts from the path already typed; cancelling it leaves the text box
                // unchanged.
                using var dialog = new OpenFileDialog { Filter = "Database files (*.fdb;*.tdb)|*.fdb;*.tdb|All files (*.*)|*.*", FileName = textBoxLocal.Text };
                if (dialog.ShowDialog(this) == DialogResult.OK) textBoxLocal.Text = dialog.FileName;
            };
            panelMiddle.Controls.Add(browse);
            AddHelpButton();
            // The items are the enum values themselves, so SelectedItem matches dbType by value.
            comboBoxType.SelectedItem = dbType;
            textBoxLocal.Text = localDatabase;
            textBoxServer.Text = remoteDatabase;
            textBoxAlias.Text = dbName;
            numericPort.Value = dbPort;
            textBoxPassword.Text = password;
        }

        /// <summary>
        /// If no item is selected, the type reads as Local.
        /// </summary>
        public DatabaseType DatabaseType => comboBoxType.SelectedItem is DatabaseType type ? type : DatabaseType.Local;
        public string LocalDatabaseFilePath => textBoxLocal.Text;
        public string DatabaseServerName => textBoxServer.Text;
        public string DatabaseAlias => textBoxAlias.Text;
        /// <summary>
        /// Value is a decimal limited to 0 to 65535, so the int cast cannot overflow.
        /// </summary>
        public int DatabasePort => (int)numericPort.Value;
        public string DatabasePassword => textBoxPassword.Text;
    }
}
