/*
 * Runs a modal dialog that restores the connected database from a backup file on a
 * BackgroundWorker, so the window keeps painting during the restore. The user picks a file by
 * typing it or through Browse, then confirms the overwrite. The worker chooses the Firebird
 * services API or gbak by database type and the RestoreViaServiceApi flag. The completion handler
 * re-enables the form and raises RestoreCompleted only for a true result. Success and failure
 * messages come from static FirebirdDatabase events, which the constructor subscribes to and
 * FormClosing unsubscribes from.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using TelreRo.Common.BLL;
using TelreRo.Common.DAL;


namespace TelreRo.Common.Forms
{
    /// <summary>
    /// A popup dialog that allows you to restore the currently connected WELTEREN Software database from backup.
    /// </summary>
    public class RestoreDatabase : ThreePanelFormBase
    {
        #region fields
        /// <summary>
        /// Carried to the worker in RestoreDatabaseArgs; only the client-server gbak call uses it.
        /// </summary>
        private string tempdirectory;
        /// <summary>
        /// Left empty until the DefaultDirectory getter fills it in.
        /// </summary>
        private string defaultDirectory;
        /// <summary>
        /// Used both as the dialog's DefaultExt and in its filter; for ".bak" the filter becomes
        /// "Backup files (*.bak)|*.bak".
        /// </summary>
        private string defaultExtension;
        #endregion fields

        #region events
        /// <summary>
        /// Raised with null sender and null args, and only when the worker's result is true.
        /// </summary>
        public event System.EventHandler RestoreCompleted;
        #endregion events

        #region constructors
        /// <summary>
        /// Creates an instance of the restore dialog.
        /// </summary>
        /// <param name="tempDirectory">The database access layer passes in the temp path to the dialog.</param>
        /// <param name="defaultExt">The file extension to show on the dialog when opened.</param>
        public RestoreDatabase(string tempDirectory, string defaultExt) : base()
        {
            InitializeComponent();
            this.tempdirectory = tempDirectory;
            this.defaultExtension = defaultExt;
            // Runs after InitializeComponent, which sets Text to a single space; setting the title
            // earlier would be overwritten.
            this.Text = Application.ProductName;
            
            // These are static events, so the handlers stay attached until FormClosing removes
            // them; until then this form instance stays reachable.
            FirebirdDatabase.GbakFailed += this.FirebirdDatabase_GbakRestoreFailed;
            FirebirdDatabase.GbakSucceeded += this.FirebirdDatabase_GbakRestoreSucceeded;

            this.FormClosing += RestoreDatabase_FormClosing;
        }
        #endregion constructors

        #region event handlers
        /// <summary>
        /// When the Restore button is clicked, it handles running the restore process. It creates an instance of the RestoreDatabaseArgs class that 
        /// stores the file path of the backup file that the user selected and the path to the system temp directory. These arguments are stored to pass
        /// into the background worker to perform the restore in the background. This will close the database connection at the database access layer
        /// before passing the file path and temp path to the restore methods.
        /// </summary>
        private void buttonOk_Click(object sender, System.EventArgs e)
        {
            // Only an explicit No stops the restore; any other result goes on.
            string message = "This process will overwrite your existing database with the data in the backup file. Do you want to continue?";
            string caption = "Overwite database?";
            DialogResult result;
            result = MessageBoxYesNoQuestion.Show(message, caption);
            if (result == DialogResult.No)
                return;

            // Invalidate plus Update repaints the area under the closed message box before the
            // long restore begins.
            this.Invalidate();
            this.Update();
            // Disabling the buttons prevents a second RunWorkerAsync while the worker is busy,
            // which BackgroundWorker rejects with an exception.
            enableForm(false);
            this.Cursor = Cursors.WaitCursor;

            // Restore via the background worker.
            RestoreDatabaseArgs args = new RestoreDatabaseArgs(this.tempdirectory, this.textBoxBackupFile.Text);
            // The path is read from the text box here, on the UI thread, and passed as the
            // argument, because DoWork runs on a worker thread.
            this.backgroundWorker1.RunWorkerAsync(args);
        }

        /// <summary>
        /// Enables or disables the controls of the form while the restore is running.
        /// </summary>
        private void enableForm(bool EnableChanges)
        {
            this.buttonOk.Enabled = EnableChanges;
            this.buttonBrowse.Enabled = EnableChanges;
            this.buttonCancel.Enabled = EnableChanges;
            this.textBoxBackupFile.Enabled = EnableChanges;
            // The "Restore in progress" label is shown exactly while the controls are disabled,
            // and hidden again when they are re-enabled.
            this.kzLabel1.Visible = !EnableChanges;
        }

        /// <summary>
        /// Handles the background worker DoWork event. Calls the restore method at the database access layer.
        /// </summary>
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            // Defaults to false, so any exception caught below leaves a false result and
            // RestoreCompleted is not raised.
            e.Result = false;

            try
            {
                // Get values of background worker function arguments
                RestoreDatabaseArgs args = (RestoreDatabaseArgs)e.Argument;

                // Only the embedded database can choose between the services API and gbak; any
                // other type always goes through gbak.
                if (TelreRoDatabase.DbType == DatabaseType.FirebirdEmbedded)
                {
                    if (this.RestoreViaServiceApi)
                        e.Result = FirebirdDatabase.RestoreViaService(args.BackupFilePath);
                    else
                        e.Result = FirebirdDatabase.RestoreViaGbak(args.BackupFilePath, TelreRoDatabase.DatabasePath);
                }
                else // assume client
                {
                    // The client-server case also passes the database name and the temp directory
                    // to gbak.
                    e.Result = FirebirdDatabase.RestoreViaGbak(args.BackupFilePath, TelreRoDatabase.DatabasePath, TelreRoDatabase.DatabaseName, args.TempDirectory);
                }
            }
            catch (System.IO.FileNotFoundException)
            {
                // Only these listed exception types are caught and reported here; any other
                // exception ends DoWork and reaches the completion handler as e.Error.
                MessageBoxWarning.Show("The file name was not found. Please enter a valid file name.", "Invalid file name");
            }
            catch (System.UnauthorizedAccessException)
            {
                MessageBoxWarning.Show("Windows has reported that access to this file name is denied.", "Unauthorized access");
            }
            catch (System.Security.SecurityException)
            {
                MessageBoxWarning.Show("Windows has reported that the caller does not have the required permission to this resource.", "Security exception");
            }
            catch (System.IO.PathTooLongException)
            {
                MessageBoxWarning.Show("The file path is too long. Please enter a valid file name.", "Invalid file name");
            }
            catch (System.NotSupportedException)
            {
                MessageBoxWarning.Show("Please enter a valid file name. Ensure the path does not contain a colon in the middle of the file name.", "Invalid file name");
            }
            catch (System.ArgumentException)
            {
                MessageBoxWarning.Show("The file name is empty, contains only white spaces, or contains invalid characters. Please enter a valid file name.", "Invalid file name");
            }
            catch (System.IO.DirectoryNotFoundException)
            {
                MessageBoxWarning.Show("Please enter a valid directory.", "Invalid directory");
            }
        }

        /// <summary>
        /// When the background worker completes the task that it is assigned, it reenables the form and displays a message box with relative information for
        /// the operation that was just performed.
        /// </summary>
        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread once the worker finishes, whether the restore succeeded,
            // returned false, or threw.
            this.TopMost = false;
            this.Cursor = Cursors.Default;

            enableForm(true);

            // Error must be checked first, because reading Result on RunWorkerCompletedEventArgs
            // throws when Error is set.
            if (e.Error != null)
                MessageBoxWarning.Show(e.Error.Message, "Restore Operation failed");
            else if ((bool)e.Result == true)
            {
                if (this.RestoreCompleted != null)
                    this.RestoreCompleted(null, null);
            }
        }

        /// <summary>
        /// Logs the successful restore to the system log table.
        /// </summary>
        private void FirebirdDatabase_GbakRestoreSucceeded(object sender, System.EventArgs e)
        {
            // Logs the change before telling the user to restart, since the restored database
            // needs a reconnect.
            SystemLog.LogMessage("Database Change", "The database has been restored from a backup.");
            System.Windows.Forms.MessageBox.Show("Restore succeeded. Restart " + System.Windows.Forms.Application.ProductName + " to reconnect to the database.");
        }

        /// <summary>
        /// Handles the failure of the restore operation, should this occur.
        /// </summary>
        private void FirebirdDatabase_GbakRestoreFailed(object sender, System.EventArgs e)
        {
            // The failure handler uses the sender's string form as the message text.
            MessageBoxWarning.Show(sender.ToString(), "Restore Operation failed");
        }

        #endregion event handlers

        #region event handlers

        /// <summary>
        /// Creates the dialog for the OpenFileDialog whose filter is set to backup files with the default file extension.
        /// 
        /// After the user chooses a file, the fileName text box in this dialog is populated with the file path to the user selected backup file.
        /// </summary>
        private void buttonBrowse_Click(object sender, System.EventArgs e)
        {
            using (OpenFileDialog dlg = new OpenFileDialog())
            {
                try
                {
                    // If this assignment throws ArgumentException, the dialog opens without a
                    // preset directory.
                    dlg.InitialDirectory = this.DefaultDirectory;
                }
                catch (ArgumentException)
                {
                }
                dlg.DefaultExt = this.defaultExtension;
                dlg.Filter = "Backup files (*" + this.defaultExtension + ")" + "|" + "*" + this.defaultExtension;
                dlg.Title = "Restore database from...";
                DialogResult result;
                try
                {
                    // On AccessViolationException the dialog is shown again with
                    // AutoUpgradeEnabled off, which selects the older dialog style.
                    result = dlg.ShowDialog();
                }                
                catch (System.AccessViolationException)
                {
                    dlg.AutoUpgradeEnabled = false;
                    result = dlg.ShowDialog();
                }

                // Cancelling leaves any path already in the text box unchanged.
                if (result == DialogResult.OK)
                {
                    this.textBoxBackupFile.Text = dlg.FileName;
                }
            }
        }

        /// <summary>
        /// Raises HelpRequested at the current mouse position.
        /// </summary>
        private void kryptonButtonHelp_Click(object sender, System.EventArgs e) => OnHelpRequested(new HelpEventArgs(MousePosition));

        private void RestoreDatabase_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Detaches the static handlers so a closed dialog no longer reacts to later gbak
            // results.
            FirebirdDatabase.GbakFailed -= FirebirdDatabase_GbakRestoreFailed;
            FirebirdDatabase.GbakSucceeded -= FirebirdDatabase_GbakRestoreSucceeded;
        }
        #endregion event handlers

        #region properties

        /// <summary>
        /// Display or hide the warning at the bottom of the screen.
        /// </summary>
        public bool DisplayWarning
        {
            // Maps directly to the visibility of the red warning label.
            get { return this.labelWarning.Visible; }
            set { this.labelWarning.Visible = value; }
        }

        /// <summary>
        /// The default directory to open the Browse dialog in.
        /// </summary>
        public string DefaultDirectory
        {
            get
            {
                // A null or empty value becomes My Documents and is stored, so setting an empty
                // string resets to that folder on the next read.
                if (string.IsNullOrEmpty(this.defaultDirectory))
                    this.defaultDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments);
                return this.defaultDirectory;
            }
            set { this.defaultDirectory = value; }
        }

        /// <summary>
        /// (Optional, default false) If true, the restore uses Firebird services API to
        /// restore the database. If false, gbak.exe is executed.
        /// </summary>
        public bool RestoreViaServiceApi { get; set; }
        #endregion properties

        /// <summary>
        /// This section contains the members that are required to use Visual Studio Designer. It is required by Visual Studio for the designer
        /// to remove unused inits.
        /// </summary>
        #region designer support

        private System.ComponentModel.IContainer components;

        private Krypton.Toolkit.KryptonPanel kryptonPanel;
        private Krypton.Toolkit.KryptonButton kryptonButtonBrowse;
        private Krypton.Toolkit.KryptonPanel kryptonPanel1;
        private Krypton.Toolkit.KryptonBorderEdge kryptonBorderEdge1;
        private System.Windows.Forms.ProgressBar progressBarBackup;
        private Krypton.Toolkit.KryptonButton kryptonButtonCancel;
        private Krypton.Toolkit.KryptonButton kryptonButtonRestore;
        private Krypton.Toolkit.KryptonLabel kryptonLabel2;
        private System.Windows.Forms.TextBox textBoxBackupFile;
        private Krypton.Toolkit.KryptonButton buttonBrowse;
        private System.Windows.Forms.Label labelWarning;
        /// <summary>
        /// Its DoWork and RunWorkerCompleted handlers are wired in InitializeComponent.
        /// </summary>
        private BackgroundWorker backgroundWorker1;
        private Forms.Controls.KZLabel kzLabel1;
        private Krypton.Toolkit.KryptonButton kryptonButtonHelp;
        
        /// <summary>
        /// Disposes the designer container only on explicit disposal, then lets the base form
        /// release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets buttonOk's DialogResult to None so the Restore button does not close the dialog by
        /// itself, and wires the click handlers for Restore, Browse and Help.
        /// </summary>
        private void InitializeComponent() 
		{
			this.kryptonPanel = new Krypton.Toolkit.KryptonPanel();
			this.kryptonPanel1 = new Krypton.Toolkit.KryptonPanel();
			this.kryptonButtonCancel = new Krypton.Toolkit.KryptonButton();
			this.kryptonButtonRestore = new Krypton.Toolkit.KryptonButton();
			this.kryptonBorderEdge1 = new Krypton.Toolkit.KryptonBorderEdge();
			this.kryptonButtonBrowse = new Krypton.Toolkit.KryptonButton();
			this.progressBarBackup = new System.Windows.Forms.ProgressBar();
			this.kryptonLabel2 = new Krypton.Toolkit.KryptonLabel();
			this.textBoxBackupFile = new System.Windows.Forms.TextBox();
			this.buttonBrowse = new Krypton.Toolkit.KryptonButton();
			this.labelWarning = new System.Windows.Forms.Label();
			this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
			this.kzLabel1 = new TelreRo.Common.Forms.Controls.KZLabel();
			this.kryptonButtonHelp = new Krypton.Toolkit.KryptonButton();
			((System.ComponentModel.ISupportInitialize)(this.panelMiddle)).BeginInit();
			this.panelMiddle.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelBottomLeft)).BeginInit();
			this.panelBottomLeft.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.kryptonPanel)).BeginInit();
			this.kryptonPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
			this.kryptonPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelTitle
			// 
			this.labelTitle.Size = new System.Drawing.Size(384, 50);
			this.labelTitle.Values.Text = "This is a long text title in the example.  This is a long text title in the examp" +
    "le.  ";
			// 
			// buttonCancel
			// 
			this.buttonCancel.Values.Text = "Cancel";
			// 
			// buttonOk
			// 
			this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.None;
			this.buttonOk.Values.Text = "Restore";
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			// 
			// kryptonHeader1
			// 
			this.kryptonHeader1.HeaderStyle = Krypton.Toolkit.HeaderStyle.Primary;
			this.kryptonHeader1.Size = new System.Drawing.Size(384, 50);
			this.kryptonHeader1.Values.Description = " ";
			this.kryptonHeader1.Values.Heading = "Restore from backup file";
			this.kryptonHeader1.Values.Image = global::TelreRo.Common.Properties.Resources.restore32;
			// 
			// panelMiddle
			// 
			this.panelMiddle.Controls.Add(this.labelWarning);
			this.panelMiddle.Controls.Add(this.kryptonLabel2);
			this.panelMiddle.Controls.Add(this.textBoxBackupFile);
			this.panelMiddle.Controls.Add(this.buttonBrowse);
			this.panelMiddle.Size = new System.Drawing.Size(384, 123);
			// 
			// panelBottomLeft
			// 
			this.panelBottomLeft.Controls.Add(this.kryptonButtonHelp);
			this.panelBottomLeft.Controls.Add(this.kzLabel1);
			this.panelBottomLeft.Size = new System.Drawing.Size(206, 48);
			// 
			// panel1
			// 
			this.panel1.Location = new System.Drawing.Point(206, 2);
			// 
			// kryptonPanel
			// 
			this.kryptonPanel.Controls.Add(this.kryptonPanel1);
			this.kryptonPanel.Controls.Add(this.kryptonButtonBrowse);
			this.kryptonPanel.Controls.Add(this.progressBarBackup);
			this.kryptonPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.kryptonPanel.Location = new System.Drawing.Point(0, 50);
			this.kryptonPanel.Name = "kryptonPanel";
			this.kryptonPanel.Size = new System.Drawing.Size(384, 123);
			this.kryptonPanel.TabIndex = 0;
			// 
			// kryptonPanel1
			// 
			this.kryptonPanel1.Controls.Add(this.kryptonButtonCancel);
			this.kryptonPanel1.Controls.Add(this.kryptonButtonRestore);
			this.kryptonPanel1.Controls.Add(this.kryptonBorderEdge1);
			this.kryptonPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.kryptonPanel1.Location = new System.Drawing.Point(0, 75);
			this.kryptonPanel1.Name = "kryptonPanel1";
			this.kryptonPanel1.Size = new System.Drawing.Size(384, 48);
			this.kryptonPanel1.TabIndex = 4;
			// 
			// kryptonButtonCancel
			// 
			this.kryptonButtonCancel.AutoSize = true;
			this.kryptonButtonCancel.Location = new System.Drawing.Point(302, 13);
			this.kryptonButtonCancel.Name = "kryptonButtonCancel";
			this.kryptonButtonCancel.Size = new System.Drawing.Size(69, 23);
			this.kryptonButtonCancel.TabIndex = 6;
			this.kryptonButtonCancel.Values.Text = "Cancel";
			// 
			// kryptonButtonRestore
			// 
			this.kryptonButtonRestore.AutoSize = true;
			this.kryptonButtonRestore.Location = new System.Drawing.Point(227, 13);
			this.kryptonButtonRestore.Name = "kryptonButtonRestore";
			this.kryptonButtonRestore.Size = new System.Drawing.Size(69, 23);
			this.kryptonButtonRestore.TabIndex = 5;
			this.kryptonButtonRestore.Values.Text = "Restore";
			// 
			// kryptonBorderEdge1
			// 
			this.kryptonBorderEdge1.Dock = System.Windows.Forms.DockStyle.Top;
			this.kryptonBorderEdge1.Location = new System.Drawing.Point(0, 0);
			this.kryptonBorderEdge1.Name = "kryptonBorderEdge1";
			this.kryptonBorderEdge1.Size = new System.Drawing.Size(384, 1);
			this.kryptonBorderEdge1.Text = "kryptonBorderEdge1";
			// 
			// kryptonButtonBrowse
			// 
			this.kryptonButtonBrowse.AutoSize = true;
			this.kryptonButtonBrowse.Location = new System.Drawing.Point(302, 52);
			this.kryptonButtonBrowse.Name = "kryptonButtonBrowse";
			this.kryptonButtonBrowse.Size = new System.Drawing.Size(69, 23);
			this.kryptonButtonBrowse.TabIndex = 1;
			this.kryptonButtonBrowse.Values.Text = "Browse...";
			// 
			// progressBarBackup
			// 
			this.progressBarBackup.Location = new System.Drawing.Point(13, 52);
			this.progressBarBackup.Name = "progressBarBackup";
			this.progressBarBackup.Size = new System.Drawing.Size(358, 23);
			this.progressBarBackup.TabIndex = 5;
			this.progressBarBackup.Visible = false;
			// 
			// kryptonLabel2
			// 
			this.kryptonLabel2.Location = new System.Drawing.Point(15, 15);
			this.kryptonLabel2.Name = "kryptonLabel2";
			this.kryptonLabel2.Size = new System.Drawing.Size(129, 20);
			this.kryptonLabel2.TabIndex = 5;
			this.kryptonLabel2.Values.Text = "Select the backup file:";
			// 
			// textBoxBackupFile
			// 
			this.textBoxBackupFile.Location = new System.Drawing.Point(18, 38);
			this.textBoxBackupFile.Name = "textBoxBackupFile";
			this.textBoxBackupFile.Size = new System.Drawing.Size(274, 23);
			this.textBoxBackupFile.TabIndex = 4;
			// 
			// buttonBrowse
			// 
			this.buttonBrowse.AutoSize = true;
			this.buttonBrowse.Location = new System.Drawing.Point(298, 38);
			this.buttonBrowse.Name = "buttonBrowse";
			this.buttonBrowse.Size = new System.Drawing.Size(75, 23);
			this.buttonBrowse.TabIndex = 3;
			this.buttonBrowse.Values.Text = "Browse...";
			this.buttonBrowse.Click += new System.EventHandler(this.buttonBrowse_Click);
			// 
			// labelWarning
			// 
			this.labelWarning.BackColor = System.Drawing.Color.Transparent;
			this.labelWarning.ForeColor = System.Drawing.Color.Red;
			this.labelWarning.Location = new System.Drawing.Point(15, 70);
			this.labelWarning.Name = "labelWarning";
			this.labelWarning.Size = new System.Drawing.Size(356, 50);
			this.labelWarning.TabIndex = 6;
			this.labelWarning.Text = "Warning: To prevent database corruption, ensure that no other users are connected" +
    " to the database, and do not interrupt the process before it is completed.";
			// 
			// backgroundWorker1
			// 
			this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
			this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
			// 
			// kzLabel1
			// 
			this.kzLabel1.BackColor = System.Drawing.Color.Transparent;
			this.kzLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.kzLabel1.Location = new System.Drawing.Point(15, 7);
			this.kzLabel1.Name = "kzLabel1";
			this.kzLabel1.Size = new System.Drawing.Size(188, 32);
			this.kzLabel1.TabIndex = 0;
			this.kzLabel1.Text = "Restore in progress";
			this.kzLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.kzLabel1.UseAlternateForeColor = false;
			this.kzLabel1.Visible = false;
			// 
			// kryptonButtonHelp
			// 
			this.kryptonButtonHelp.ButtonStyle = Krypton.Toolkit.ButtonStyle.LowProfile;
			this.kryptonButtonHelp.Location = new System.Drawing.Point(8, 12);
			this.kryptonButtonHelp.Name = "kryptonButtonHelp";
			this.kryptonButtonHelp.Size = new System.Drawing.Size(34, 25);
			this.kryptonButtonHelp.TabIndex = 6;
			this.kryptonButtonHelp.Values.Image = global::TelreRo.Common.Properties.Resources.help16;
			this.kryptonButtonHelp.Values.Text = "";
			this.kryptonButtonHelp.Click += new System.EventHandler(this.kryptonButtonHelp_Click);
			// 
			// RestoreDatabase
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(384, 223);
			this.ControlBox = false;
			this.Controls.Add(this.kryptonPanel);
			this.Name = "RestoreDatabase";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = " ";
			this.Controls.SetChildIndex(this.kryptonPanel, 0);
			this.Controls.SetChildIndex(this.panelMiddle.Parent, 0);
			((System.ComponentModel.ISupportInitialize)(this.panelMiddle)).EndInit();
			this.panelMiddle.ResumeLayout(false);
			this.panelMiddle.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelBottomLeft)).EndInit();
			this.panelBottomLeft.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.kryptonPanel)).EndInit();
			this.kryptonPanel.ResumeLayout(false);
			this.kryptonPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
			this.kryptonPanel1.ResumeLayout(false);
			this.kryptonPanel1.PerformLayout();
			this.ResumeLayout(false);

		}		
		#endregion designer support
    }
}
