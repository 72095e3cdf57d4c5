/*
 * Dialog that backs up the current Firebird database to a file through
 * FirebirdDatabase.BackupViaGbak. The path comes from the text box or, when that is empty, from a
 * save dialog. A failed backup shows a warning and leaves the dialog open; a successful one closes
 * it with OK. Failure text arrives through the static GbakFailed event and is kept in error for
 * the length of one click.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Krypton.Toolkit;
using TelreRo.Common.DAL;

namespace TelreRo.Common.Forms
{
    public class BackupDatabase : TwoPanelFormBase
    {
        /// <summary>
        /// Extension given by the caller, including its dot, since it is used in the filter
        /// pattern, as the default extension and at the end of the suggested file name.
        /// </summary>
        private readonly string defaultExtension;
        private readonly KryptonTextBox textBoxFile = new KryptonTextBox { Name = "textBoxFile" };
        private string error;

        public BackupDatabase(string defaultExt)
        {
            defaultExtension = defaultExt;
            Text = "Backup Database";
            ClientSize = new Size(460, 150);
            panelMiddle.AddRow("Backup file:", textBoxFile, 20, 240);
            var browse = new KryptonButton { Text = "...", Location = new Point(390, 19), Size = new Size(30, 23) };
            browse.Click += (s, e) => Browse();
            panelMiddle.Controls.Add(browse);
            buttonOk.Text = "Backup";
            buttonOk.DialogResult = DialogResult.None; // Mono closes a dialog once its result is set, even when set back
            buttonOk.Click += buttonOk_Click;
            AddHelpButton();
        }

        public string DefaultDirectory { get; set; }
        public string BackupFilePath => textBoxFile.Text;

        private bool Browse()
        {
            // Suggests the database file's name, an underscore, today's date as yyyyMMdd and the
            // extension, opening in DefaultDirectory. Returns false when the user cancels, leaving
            // the text box unchanged.
            using var dialog = new SaveFileDialog
            {
                Filter = $"Backup files (*{defaultExtension})|*{defaultExtension}",
                DefaultExt = defaultExtension,
                InitialDirectory = DefaultDirectory,
                FileName = Path.GetFileNameWithoutExtension(TelreRoDatabase.DatabasePath) + "_" + DateTime.Now.ToString("yyyyMMdd") + defaultExtension,
            };
            if (dialog.ShowDialog(this) != DialogResult.OK) return false;
            textBoxFile.Text = dialog.FileName;
            return true;
        }

        private void buttonOk_Click(object sender, EventArgs e)
        {
            // An empty path opens the save dialog; cancelling it ends the click with the form
            // still open and no backup attempted.
            if (BackupFilePath.Length == 0 && !Browse()) return;
            error = null;
            // The handler is attached just for this backup and removed in finally, so the static
            // event holds no reference to this form once the click is done.
            FirebirdDatabase.GbakFailed += OnGbakFailed;
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                if (FirebirdDatabase.BackupViaGbak(TelreRoDatabase.DatabasePath, BackupFilePath))
                {
                    MessageBoxInformation.Show("The database has been backed up to " + BackupFilePath, Text);
                    DialogResult = DialogResult.OK;
                }
                else MessageBoxWarning.Show("The backup failed. " + error, Text);
            }
            finally
            {
                FirebirdDatabase.GbakFailed -= OnGbakFailed;
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// The failure text is the sender passed by the raising code, converted with ToString; a
        /// null sender leaves error null.
        /// </summary>
        private void OnGbakFailed(object sender, EventArgs e) => error = sender?.ToString();
    }
}
