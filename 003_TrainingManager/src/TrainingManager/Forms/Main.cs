/*
 * Hosts the main window of the training application. A login screen sits over a tab control of
 * course, class session, personnel, assignment and report views, with File, Tools, View, Help and
 * trial menus around it. The constructor disables the menu items that need a user; the static
 * UserAccount login and logoff events then enable them by role and lazily create the shared
 * presenters kept on Program, or disable them again. Load restores the saved window and theme, and
 * Shown checks the license, closes the splash form, checks the license date, starts the login
 * screen and shows promotions. Closing shuts the other open forms and saves window state to
 * AppSettings.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Krypton.Toolkit;

using TelreRo.Common.Forms.Controls;
using TelreRo.Common;
using TelreRo.Common.DAL;
using TelreRo.Common.Forms;
using TelreRo.TrainingManager.BLL;

using TelreRo.Common.Presenters;
using TelreRo.TrainingManager.Presenters;
using TelreRo.TrainingManager.Reports;
using TelreRo.TrainingManager.UserControls;
using TelreRo.TrainingManager.UserControls.Curriculum;
using TelreRo.TrainingManager.UserControls.Personnel;

using TrainingManager;
using TrainingManager.FactoryModels.Promotions;

using LicenseManager = TelreRo.Common.LicenseManager;
using Utilities = TelreRo.Common.Utilities;


namespace TelreRo.TrainingManager.Forms;
/// <summary>
/// Top-level form. Other code reaches it through Program.MainView for status-bar updates, and
/// through the view properties below.
/// </summary>
public class Main : KryptonForm
{
    /// <summary>
    /// Splash form passed in by the caller. It stays open until Main_Shown closes it, so it remains
    /// visible during the license check that runs first there.
    /// </summary>
    private Form splashform;
    /// <summary>
    /// Theme menu created in code rather than by the designer. Its ThemeChanged event drives the
    /// KryptonPalette setter.
    /// </summary>
    private TelreRo.Common.Forms.Controls.KZViewMenu _kzViewMenu;

    /// <summary>
    /// Expects a splash form that may be null; Main_Shown only closes it when it is set.
    /// </summary>
    public Main(Form splashForm)
    {
        // Every control must exist before the menu items below can be disabled and the tab page
        // removed.
        InitializeComponent();
        // These items need a signed-in user. UserAccount_LoginCompleted enables them by role and
        // UserAccount_LogoffRequested disables the same set again.
        manageSelectionFieldsToolStripMenuItem.Enabled = false;
        reassignDirectReportsToolStripMenuItem.Enabled = false;
        restoreToolStripMenuItem.Enabled = false;
        importToolStripMenuItem.Enabled = false;
        exportToolStripMenuItem.Enabled = false;
        optionsToolStripMenuItem.Enabled = false;


        setMenuOptionsBasedOnEdition();

        // The splash form is closed when the main form finishes loadding. We assign the same splash form
        // reference to the main form so that we can close the splash form when we are finished
        // loading the main form.
        splashform = splashForm;

        SetWindowCaption();

        // The curriculum page is taken out of the tab control, but curriculumView1 is still built
        // and is still returned by CurriculumView.
        tabControlMain.TabPages.Remove(this.tabControlMain.TabPages["tabPageDesignCurriculum"]);

        // Only this handler runs on tab changes. UserAccount_LoginCompleted also calls it by hand
        // to refresh the status bar after sign-in.
        tabControlMain.Selected += tabControlMain_Selected;
        // These are static events, so the form is notified for every login and logoff for as long
        // as the subscription lasts.
        UserAccount.LoginCompleted += UserAccount_LoginCompleted;
        UserAccount.LogoffRequested += UserAccount_LogoffRequested;

        // KeyPreview makes the form see key presses before the focused child control, so
        // Main_KeyDown catches F1 wherever focus is.
        KeyPreview = true;
        KeyDown += Main_KeyDown;

        _kzViewMenu = new KZViewMenu(mainMenuStrip);
        _kzViewMenu.ThemeChanged += KzViewMenuOnThemeChanged;
        // Index 1 places the View menu after File and ahead of Tools, Help and the trial menu.
        mainMenuStrip.Items.Insert(1, _kzViewMenu);
    }

    /// <summary>
    /// Applying the palette through the property also checks the matching menu entry and saves the
    /// choice.
    /// </summary>
    private void KzViewMenuOnThemeChanged(Object sender, ThemeChangedEventArgs e)
    {
        KryptonPalette = e.PaletteMode;
    }
    /// <summary>
    /// Always shows the database connection item and hides the multi-user upgrade item; no edition
    /// is checked here.
    /// </summary>
    private void setMenuOptionsBasedOnEdition()
    {
        this.databaseConnectionToolStripMenuItem.Visible = true;
        this.multiUserUpgradeToolStripMenuItem.Visible = false;
    }

    /// <summary>
    /// Mirrors the constructor's disabled set and hides the user label and log-off link that login
    /// shows. The tab views themselves are not touched here.
    /// </summary>
    void UserAccount_LogoffRequested(Object sender, EventArgs e)
    {
        manageSelectionFieldsToolStripMenuItem.Enabled = false;
        reassignDirectReportsToolStripMenuItem.Enabled = false;
        importToolStripMenuItem.Enabled = false;
        exportToolStripMenuItem.Enabled = false;
        restoreToolStripMenuItem.Enabled = false;
        optionsToolStripMenuItem.Enabled = false;
        kryptonLabelUser.Visible = false;
        kryptonLinkLabelLogOff.Visible = false;
    }

    /// <summary>
    /// Runs after each successful login. The presenters are only created on the first one, because
    /// LoadApplicationPresenters skips any that are already set.
    /// </summary>
    void UserAccount_LoginCompleted(Object sender, EventArgs e)
    {
        //Construct application presenters depending on which ones need access to the server.
        LoadApplicationPresenters();

        manageSelectionFieldsToolStripMenuItem.Enabled = true;

        exportToolStripMenuItem.Enabled = true;

        // **The restore option is only needed by system administrators.**
        restoreToolStripMenuItem.Enabled = TelreRo.TrainingManager.BLL.Personnel.CurrentUser.IsSystemAdministrator;

        // **The import option in the File menu is currently only needed by system administrators or users who manage training records.**
        importToolStripMenuItem.Enabled = TelreRo.TrainingManager.BLL.Personnel.CurrentUser.IsTrainingRecordsAdministrator || TelreRo.TrainingManager.BLL.Personnel.CurrentUser.IsSystemAdministrator;
        // Uses the same role test as import: a training records administrator or a system
        // administrator.
        reassignDirectReportsToolStripMenuItem.Enabled = TelreRo.TrainingManager.BLL.Personnel.CurrentUser.IsTrainingRecordsAdministrator || TelreRo.TrainingManager.BLL.Personnel.CurrentUser.IsSystemAdministrator;

        // Only users that can restore or import are able to modify the options.
        optionsToolStripMenuItem.Enabled = restoreToolStripMenuItem.Enabled;

        // Produces text such as "First Last (login)  |"; the trailing bar separates it visually
        // from the Log Off link.
        kryptonLabelUser.Text = TelreRo.TrainingManager.BLL.Personnel.CurrentUser.s_FirstName + " " + TelreRo.TrainingManager.BLL.Personnel.CurrentUser.s_LastName + " (" + TelreRo.TrainingManager.BLL.Personnel.CurrentUser.LOGINNAME + ")  |";
        kryptonLabelUser.Visible = true;
        // The label grows with its text, so its left edge is recomputed so that its right edge
        // meets the log-off link.
        kryptonLabelUser.Left = kryptonLinkLabelLogOff.Left - kryptonLabelUser.Width;
        kryptonLinkLabelLogOff.Visible = true;
        // Fakes a Selected event for the current tab so the item count in the status bar matches
        // the data the user can now see.
        tabControlMain_Selected(tabControlMain, new TabControlEventArgs(SelectedTab, tabControlMain.SelectedIndex, TabControlAction.Selected));
    }

    /// <summary>
    /// Lists backup files with the .tbk extension under the common application data folder's
    /// TrainingManager directory, starting from the last used backup directory.
    /// </summary>
    private void restoreToolStripMenuItem_Click(Object sender, EventArgs e)
    {
        RestoreDatabase restoreDatabaseForm = new RestoreDatabase(Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData), "TrainingManager"), ".tbk")
        {
            DefaultDirectory = AppSettings.Default.DefaultBackupDirectory
        };

        restoreDatabaseForm.HelpRequested += restoreDatabaseForm_HelpRequested;
        restoreDatabaseForm.RestoreCompleted += restoreDatabaseForm_RestoreCompleted;
        // The warning is requested only when the connection type is a local database file.
        restoreDatabaseForm.DisplayWarning = AppSettings.Default.DBType == DatabaseType.Local; //true only for DBType == local

        restoreDatabaseForm.ShowDialog();
    }
    /// <summary>
    /// After a restore, every other form is closed and the application exits, so no open screen
    /// keeps working with data read before the restore.
    /// </summary>
    private void restoreDatabaseForm_RestoreCompleted(Object sender, EventArgs e)
    {
        CloseAllForms("Main");
        Utilities.ExitApplication();
    }
    private void restoreDatabaseForm_HelpRequested(Object sender, HelpEventArgs hlpevent)
    {
        Program.OpenHelp("Restore.htm");
    }
    /// <summary>
    /// Also reached from the update dialog's Backup button through updateform_BackupClicked, which
    /// passes null sender and args.
    /// </summary>
    private void backupToolStripMenuItem_Click(Object sender, EventArgs e)
    {
        BackupDatabase backupDatabaseForm = new BackupDatabase(@".tbk");

        backupDatabaseForm.DefaultDirectory = AppSettings.Default.DefaultBackupDirectory;

        backupDatabaseForm.HelpRequested += backupForm_HelpRequested;
        // The directory is remembered only on OK. It is not saved here; it is written when
        // AppSettings.Default.Save runs later, for example in SaveWindowState on close.
        if (backupDatabaseForm.ShowDialog() == DialogResult.OK)
        {
            //Store the directory so that is is re-used next time.
            AppSettings.Default.DefaultBackupDirectory = new FileInfo(backupDatabaseForm.BackupFilePath).DirectoryName;
        }
    }

    private void backupForm_HelpRequested(Object sender, HelpEventArgs hlpevent)
    {
        Program.OpenHelp("Backup.htm");
    }
    /// <summary>
    /// Closes every form except this one first, then exits through the shared utility.
    /// </summary>
    private void exitToolStripMenuItem_Click(Object sender, EventArgs e)
    {
        CloseAllForms("Main");
        Utilities.ExitApplication();
    }
    /// <summary>
    /// An empty topic makes OpenMainHelp pick the page from the login screen or the selected tab.
    /// </summary>
    private void contentsToolStripMenuItem_Click(Object sender, EventArgs e)
    {
        OpenMainHelp(string.Empty);
    }
    private void checkForUpdatesToolStripMenuItem_Click(Object sender, EventArgs e)
    {
        CheckForUpdatesForm checkForUpdatesDialog = new CheckForUpdatesForm(LicenseManager.ProductId);

        checkForUpdatesDialog.HelpRequested += updateform_HelpRequested;
        checkForUpdatesDialog.BackupClicked += updateform_BackupClicked;

        checkForUpdatesDialog.ShowDialog();
    }
    private void multiUserUpgradeToolStripMenuItem_Click(Object sender, EventArgs e)
    {
        Program.OpenHelp("Upgrade_to_multi_user.htm");
    }
    private void updateform_HelpRequested(Object sender, HelpEventArgs hlpevent)
    {
        Program.OpenHelp("Updating_The_Client_Software.htm");
    }
    private void updateform_BackupClicked(Object sender, EventArgs e)
    {
        backupToolStripMenuItem_Click(null, null);
    }

    /// <summary>
    /// The stored email address pre-fills the form, and whatever the form holds afterwards is
    /// written back whether or not it was sent.
    /// </summary>
    private void askAQuestionSendFeedbackToolStripMenuItem_Click(Object sender, EventArgs e)
    {
        using (FeedbackForm feedbackForm = new FeedbackForm())
        {
            feedbackForm.EmailAddress = AppSettings.Default.DefaultEmailAddress;

            feedbackForm.ShowDialog();

            AppSettings.Default.DefaultEmailAddress = feedbackForm.EmailAddress;
        }
    }
    /// <summary>
    /// The edition text is fixed; no setting or license is read to choose it.
    /// </summary>
    private void aboutTrainingManagerToolStripMenuItem_Click(Object sender, EventArgs e)
    {
        string appEdition = "Enterprise Edition";

        // If the configured local database file is missing, the setting is reset to its declared
        // default and saved before the About form shows it.
        if (!File.Exists(AppSettings.Default.LocalDatabase))
        {
            AppSettings.Default.LocalDatabase = (string)AppSettings.Default.Properties[nameof(AppSettings.LocalDatabase)].DefaultValue;
            AppSettings.Default.Save();
        }

        AboutForm aboutForm = new AboutForm(appEdition)
        {
            LocalDatabase = AppSettings.Default.LocalDatabase
        };
        aboutForm.pictureBoxHeader.Padding = new Padding(2);
        aboutForm.pictureBoxHeader.Image = TrainingManagerWindows.Properties.Resources.TrainingManagerSplashScreen;


        aboutForm.ShowExportButton();
        aboutForm.ExportClicked += aboutForm_ExportClicked;
        aboutForm.ValidationReportRequested += aboutForm_ValidationReportRequested;
        // The integration test runner opens modeless, so the About dialog stays usable while tests
        // run.
        aboutForm.IntegrationTestRunnerRequested += (o, args) => { OpenTestRunner(); };

        aboutForm.ShowDialog();
    }

    private static void OpenTestRunner()
    {
        new IntegrationTestRunner(new global::TrainingManager.IntegrationTests.IntegrationTestFactory().IntegrationTests).Show();
    }

    /// <summary>
    /// Writes a validation log, then one CSV per record type plus the attachments, into a folder
    /// the user picks. Cancelling the folder picker returns an empty path and nothing is written.
    /// </summary>
    private void aboutForm_ExportClicked(Object sender, EventArgs e)
    {
        string fullFolderPath = getFolderPath();
        if (string.IsNullOrEmpty(fullFolderPath))
        {
            return;
        }

        // Set cursor as hourglass.
        Cursor.Current = Cursors.WaitCursor;

        // There is no catch, so a failure skips the success message and browser and propagates;
        // the finally block still restores the cursor.
        try
        {
            // Log files go into a Logs subfolder of the chosen folder.
            var fileLabel = new FileInfo(Path.Combine(fullFolderPath, "Logs", "datavalidationlog.txt"));

            var dataValidation = new ValidationReporter(TelreRoDatabase.ConnectionString, fileLabel);

            dataValidation.CreateValidationReport();

            var fileLabelForExport = new FileInfo(Path.Combine(fullFolderPath, "Logs", "exportlog.txt"));

            // One ExportDataSource is reused. Each block sets SelectedRecordType, then GetData
            // refreshes DataSource for that type before it is saved.
            var exportData = new TelreRo.TrainingManager.BLL.ExportDataSource(TelreRoDatabase.ConnectionString, fileLabelForExport);

            exportData.SelectedRecordType = "CoursesForWebEdition";
            exportData.GetData();
            var dataCourses = exportData.DataSource;
            // saveData writes nothing for an empty table, so a record type with no rows leaves no
            // CSV file.
            saveData(dataCourses, Path.Combine(fullFolderPath, "CoursesForWebEdition.csv"));
            // The trailing separator marks the Files path as a directory for
            // ExportFileAttachments.
            exportData.ExportFileAttachments(Path.Combine(fullFolderPath, "Files") + Path.DirectorySeparatorChar);

            exportData.SelectedRecordType = "CourseVersionsForWebEdition";
            exportData.GetData();
            var dataCourseversions = exportData.DataSource;
            saveData(dataCourseversions, Path.Combine(fullFolderPath, "CourseVersionsForWebEdition.csv"));

            exportData.SelectedRecordType = "PersonnelForWebEdition";
            exportData.GetData();
            var dataPersonnel = exportData.DataSource;
            saveData(dataPersonnel, Path.Combine(fullFolderPath, "PersonnelForWebEdition.csv"));
            exportData.ExportFileAttachments(Path.Combine(fullFolderPath, "Files") + Path.DirectorySeparatorChar);

            exportData.SelectedRecordType = "ClassSessionsForWebEdition";
            exportData.GetData();
            var dataClasssessions = exportData.DataSource;
            saveData(dataClasssessions, Path.Combine(fullFolderPath, "ClassSessionsForWebEdition.csv"));
            exportData.ExportFileAttachments(Path.Combine(fullFolderPath, "Files") + Path.DirectorySeparatorChar);

            exportData.SelectedRecordType = "TrainingRecordsForWebEdition";
            exportData.GetData();
            var dataStaffrecords = exportData.DataSource;
            saveData(dataStaffrecords, Path.Combine(fullFolderPath, "TrainingRecordsForWebEdition.csv"));

            //the list in this file can contain curricula and non curricula group courses
            //and may or may not refer to groups assigned people will be in
            exportData.SelectedRecordType = "RequirementsForWebEdition";
            exportData.GetData();
            var dataRequirements = exportData.DataSource;
            saveData(dataRequirements, Path.Combine(fullFolderPath, "RequirementsForWebEdition.csv"));

            // For the logo no GetData call is made; only its attachments are written, into
            // Files/Logo.
            exportData.SelectedRecordType = "Logo";
            exportData.ExportFileAttachments(Path.Combine(fullFolderPath, "Files", "Logo") + Path.DirectorySeparatorChar);

            MessageBoxInformation.Show("Export operation completed.", "Success");
            // Opens the export folder so the user can see the written files.
            DefaultBrowser.Open(fullFolderPath);
        }
        finally
        {
            // Restore cursor to normal.
            Cursor.Current = Cursors.Default;
        }
    }

    private void aboutForm_ValidationReportRequested(Object sender, EventArgs e)
    {
        new UpdateDataForWebEdition().Show();
    }
    /// <summary>
    /// Returns the chosen folder on OK, and an empty string on any other result, which the caller
    /// treats as a cancel.
    /// </summary>
    private string getFolderPath()
    {
        var fbd = new FolderBrowserDialog
        {
            Description = @"Save export files to...",
            ShowNewFolderButton = true
        };
        if (fbd.ShowDialog() == DialogResult.OK)
        {
            return fbd.SelectedPath;
        }
        return string.Empty;
    }

    /// <summary>
    /// Despite its name, folderPath receives the full path of the CSV file to write.
    /// </summary>
    private void saveData(DataTable data, string folderPath)
    {
        // An empty table is skipped, so no header-only file is created.
        if (data.Rows.Count == 0)
        {
            return;
        }

        var exportFileCSV = new Export("Win");
        exportFileCSV.ExportDetails(data, Export.ExportFormat.formatCSV, folderPath);
    }


    private void logOffToolStripMenuItem_Click(Object sender, EventArgs e)
    {
        UserAccount.Logoff();
    }
    /// <summary>
    /// The dialog starts from the stored connection settings and the password held by Program.
    /// </summary>
    private void databaseConnectionToolStripMenuItem_Click(Object sender, EventArgs e)
    {
        using (DatabaseConnectionForm connectionForm = new DatabaseConnectionForm(
            AppSettings.Default.LocalDatabase,
            AppSettings.Default.RemoteDatabase,
            AppSettings.Default.DBName,
            AppSettings.Default.DBPort,
            AppSettings.Default.DBType,
            Program.DatabasePassword
            ))
        {
            connectionForm.HelpRequested += connectionForm_HelpRequested;

            // On OK every field is stored, the password is kept only in encrypted form, and
            // settings are saved. Then the application exits, because the new connection is only
            // used after a restart.
            if (connectionForm.ShowDialog() == DialogResult.OK)
            {
                AppSettings.Default.LocalDatabase = connectionForm.LocalDatabaseFilePath;
                AppSettings.Default.RemoteDatabase = connectionForm.DatabaseServerName;
                AppSettings.Default.DBPort = connectionForm.DatabasePort;
                AppSettings.Default.DBName = connectionForm.DatabaseAlias;
                AppSettings.Default.DBType = connectionForm.DatabaseType;
                AppSettings.Default.DBPasswordHash = Encryption64.Encrypt(connectionForm.DatabasePassword, "TrainingManager");
                AppSettings.Default.Save();
                ShowCurrentDatabaseName();

                MessageBoxInformation.Show("Your changes have been saved. Please restart Training Manager for your changes to take effect.", "Changes saved");
                Utilities.ExitApplication();
            }
        }
    }
    private void connectionForm_HelpRequested(Object sender, HelpEventArgs hlpevent)
    {
        Program.OpenHelp("Database_Connection.htm");
    }
    private void manageSelectionFieldsToolStripMenuItem_Click(Object sender, EventArgs e)
    {
        SelectionFieldsManager selectionFieldsManager = new SelectionFieldsManager();
        selectionFieldsManager.ShowDialog();
    }
    /// <summary>
    /// A null log file is passed here, unlike the About export, which passes exportlog.txt.
    /// </summary>
    private void exportToolStripMenuItem_Click(Object sender, EventArgs e)
    {
        // Who can access to this menu option?
        // Any rights tied. For now to any users who are able to view training records and or manage training records or to system administrators.

        var exportDataPresenter = new ExportDataPresenter(new TelreRo.TrainingManager.BLL.ExportDataSource(TelreRoDatabase.ConnectionString, null));
        exportDataPresenter.OpenForm();
    }
    /// <summary>
    /// Six required-training and overdue reports are filtered out of the report list before it
    /// loads the Course Catalog data, and the dialog opens on its reports tab.
    /// </summary>
    private void optionsToolStripMenuItem_Click(Object sender, EventArgs e)
    {
        Options optionsDialog = new Options();
        optionsDialog.reportOptions1.ReportFilter = "ReportName <> 'Required Training By Person'";
        optionsDialog.reportOptions1.ReportFilter += " AND REPORTNAME <> 'Required Training By Course'";
        optionsDialog.reportOptions1.ReportFilter += " AND REPORTNAME <> 'Required Training By Group'";
        optionsDialog.reportOptions1.ReportFilter += " AND REPORTNAME <> 'Required Training By Supervisor'";
        optionsDialog.reportOptions1.ReportFilter += " AND REPORTNAME <> 'Overdue And Upcoming By Group'";
        optionsDialog.reportOptions1.ReportFilter += " AND REPORTNAME <> 'Overdue And Upcoming By Supervisor'";
        optionsDialog.reportOptions1.LoadData("Course Catalog");
        optionsDialog.SelectTab("tabPageReports");

        // Changes are kept only when the dialog returns OK.
        if (optionsDialog.ShowDialog() == DialogResult.OK)
        {
            optionsDialog.SaveChanges();
        }
    }

    /// <summary>
    /// Each import item opens the same ImportForm; only the view name passed in selects what is
    /// imported.
    /// </summary>
    private void personnelToolStripMenuItem_Click(Object sender, EventArgs e)
    {
        ImportForm importForm = new ImportForm("PersonnelView");

        importForm.ShowDialog();
    }
    private void courseToolStripMenuItem_Click(Object sender, EventArgs e)
    {
        ImportForm importForm = new ImportForm("CoursesView");

        importForm.ShowDialog();
    }
    private void trainingRecordsToolStripMenuItem_Click(Object sender, EventArgs e)
    {
        ImportForm importForm = new ImportForm("TranscriptView");

        importForm.ShowDialog();
    }

    // Applicable to web edition only
    private void purchaseInformationToolStripMenuItem_Click(Object sender, EventArgs e)
    {
        DefaultBrowser.Open(AppSettings.Default.PurchaseURL);
    }
    /// <summary>
    /// Shared by both Enter License Key items. The license is checked again after the dialog
    /// closes, whatever its result.
    /// </summary>
    private void enterLicenseKeyToolStripMenuItem1_Click(Object sender, EventArgs e)
    {
        LicenseForm licenseForm = new LicenseForm(LicenseManager.ProductId)
        {
            PurchaseLink = AppSettings.Default.PurchaseURL
        };

        licenseForm.ShowDialog();
        Program.CheckLicense();
    }

    /// <summary>
    /// Keys on the tab page Name, so renaming a page in the designer silently routes it to the
    /// default branch.
    /// </summary>
    private void tabControlMain_Selected(Object sender, TabControlEventArgs e)
    {
        switch (e.TabPage.Name)
        {
            case "tabPagePersonnel":
                Program.MainView.SetCurrentRowCount(personnelView1.Grid.GridView.RowCount);
                break;
            case "tabPageCourseCatalog":
                Program.MainView.SetCurrentRowCount(courseCatalogView1.Grid.GridView.RowCount);
                break;
            case "tabPageClassSessions":
                Program.MainView.SetCurrentRowCount(classSessionsView1.Grid.GridView.RowCount);
                // Class Sessions and Assignments also clear a static Refreshed flag on their view
                // type when selected.
                TelreRo.TrainingManager.UserControls.ClassSessionsView.Refreshed = false;
                break;
            case "tabPageAssignTraining":
                Program.MainView.SetCurrentRowCount(assignmentsView1.Grid.GridView.RowCount);
                TelreRo.TrainingManager.UserControls.AssignTrainingView.Refreshed = false;
                break;
            // Reports and any other page have no grid, so the item count is blanked.
            default:
                ClearCurrentRowCount();
                break;
        }
    }

    /// <summary>
    /// Saved window state and theme are applied before the form is first shown, and the status bar
    /// shows the current database path.
    /// </summary>
    private void Main_Load(Object sender, EventArgs e)
    {
        ApplyUserSettings();
        ShowCurrentDatabaseName();
    }

    /// <summary>
    /// Runs once, after the form is first displayed. The license check comes before the splash form
    /// closes, and the login screen is only initialised after the license date check.
    /// </summary>
    private void Main_Shown(Object sender, EventArgs e)
    {
        //Show the license information dialog on startup.
        Program.CheckLicense();


        //Close the splash form when the main form is displayed.
        if (splashform != null)
        {
            splashform.Close();
        }

        checkForUpdates();
        loginScreen1.InitializeLoginScreen();
        ShowPromotions();
    }

    /// <summary>
    /// The edition string is passed both to the constructor and to the ApplicationEdition property.
    /// </summary>
    private void ShowPromotions()
    {
        string appEdition = "Enterprise Edition";

        PromotionsFactory promotionsFactory = new(AppSettings.Default, appEdition)
        {
            ApplicationEdition = appEdition
        };

        new Common.Services.PromotionsService.PromotionsManager(promotionsFactory, null).ShowPromotions();
    }


    /// <summary>
    /// Creates each shared presenter on Program only while it is null, so repeated logins reuse the
    /// instances built on the first one.
    /// </summary>
    private static void LoadApplicationPresenters()
    {
        // Construct an instance of each presenter used when the program starts up.

        if (Program.CourseCatalogPresenter == null)
        {
            Program.CourseCatalogPresenter = new CourseCatalogPresenter();
        }

        // CourseFormPresenter is used in the Curriculum CourseCatalogView.
        if (Program.CourseFormPresenter == null)
        {
            Program.CourseFormPresenter = new CourseFormPresenter();
        }

        if (Program.PersonnelListPresenter == null)
        {
            Program.PersonnelListPresenter = new PersonnelListPresenter();
        }

        if (Program.PersonnelFormPresenter == null)
        {
            Program.PersonnelFormPresenter = new PersonnelFormPresenter();
        }

        if (Program.ClassSessionFormPresenter == null)
        {
            Program.ClassSessionFormPresenter = new ClassSessionFormPresenter();
        }

        if (Program.ClassSessionListPresenter == null)
        {
            Program.ClassSessionListPresenter = new ClassSessionListPresenter();
        }

        if (Program.AssignmentsListPresenter == null)
        {
            Program.AssignmentsListPresenter = new AssignmentsListPresenter();
        }

        if (Program.AssignmentFormPresenter == null)
        {
            Program.AssignmentFormPresenter = new AssignmentFormPresenter();
        }
    }

    /// <summary>
    /// Closes child forms, saves window state and removes temporary files. Any exception is
    /// swallowed so the close is not blocked.
    /// </summary>
    private void Main_FormClosing(Object sender, FormClosingEventArgs e)
    {
        try
        {
            // Closing the main form should cause the application to close cleanly. Close any open child forms.

            CloseAllForms("Main");
            SaveWindowState();

            // Clear any leftover temporary files.
            TempFileManager.ClearFiles("*");

            // On the first run FirstRun is cleared and saved before the license test. That makes
            // the Close call below pass through this branch without stopping again.
            if (AppSettings.Default.FirstRun)
            {
                AppSettings.Default.FirstRun = false;
                AppSettings.Default.Save();

                // For an unlicensed first run: cancel this close, hide the window, show the
                // evaluation form, then call Close again. The second pass sees FirstRun false and
                // closes normally.
                if (!Program.IsLicensed())
                {
                    //Cancel this form close.
                    e.Cancel = true;

                    //Hide the main form.
                    Visible = false;

                    //Show the evalution thank you form and exit the application.
                    EvaluationForm evaluationForm = new EvaluationForm
                    {
                        PrimaryHeader = "Thank you for evaluating Training Manager software"
                    };

                    evaluationForm.ShowDialog();

                    //Close the main form now that a specific close request was initiated with this cancel flag.
                    Close();
                }
            }


        }
        catch
        {
            //No big deal if we can't close all of the child forms.
        }
    }

    private void changePasswordToolStripMenuItem_Click(Object sender, EventArgs e)
    {
        ShowChangePasswordForm();
    }

    private void kryptonLinkLabelLogOff_LinkClicked(Object sender, EventArgs e)
    {
        UserAccount.Logoff();
    }

    /// <summary>
    /// BindSelectionFields runs before the dialog opens and the cursor is reset afterwards.
    /// </summary>
    private void reassignDirectReportsToolStripMenuItem_Click(Object sender, EventArgs e)
    {
        using (ReassignDirectReportsForm reassignRecordsForm = new ReassignDirectReportsForm())
        {
            reassignRecordsForm.BindSelectionFields(); //this also builds the selection criteria
            Cursor.Current = Cursors.Default; //reigns in the hourglass

            // OK reassigns from the selected "from" supervisor to the "to" supervisor. Any other
            // result reports a cancel only when the form's Cancelled flag is set; otherwise
            // nothing is shown.
            if (reassignRecordsForm.ShowDialog() == DialogResult.OK)
            {
                TelreRo.TrainingManager.BLL.Personnel.ReassignDirectReports(reassignRecordsForm.SelectedSupervisorFrom, reassignRecordsForm.SelectedSupervisorTo);

                MessageBoxInformation.Show("The direct reports have been reassigned.", "Reassignment complete.");
            }

            else if (reassignRecordsForm.Cancelled)
            {
                MessageBoxInformation.Show("No changes have been made.", "Operation cancelled.");
            }
        }
    }

    /// <summary>
    /// Only F1 with no modifier matches, because KeyData includes the modifier keys.
    /// </summary>
    private void Main_KeyDown(Object sender, KeyEventArgs e)
    {
        // F1 = Help
        if (e.KeyData == Keys.F1)
        {
            OpenMainHelp(string.Empty);
        }
    }

    // Open a specific help file and page if the topic is known.
    public void OpenMainHelp(string helpTopicName)
    {

        string helpFile = string.Empty;

        if (helpTopicName != string.Empty)
        {
            helpFile = helpTopicName;
        }
        else
        {
            // Log off view
            if (loginScreen1.Visible)
            {
                helpFile = "Login.htm";
            }
            else
            {
                switch (SelectedTab.Name)
                {
                    case "tabPagePersonnel":
                        helpFile = "Personnel_List_View.htm";
                        break;
                    case "tabPageCourseCatalog":
                        helpFile = "Courses_List_View.htm";
                        break;
                    case "tabPageClassSessions":
                        helpFile = "Class_Sessions_List_View.htm";
                        break;
                    case "tabPageAssignTraining":
                        helpFile = "Assignments_List_View.htm";
                        break;
                    case "tabPageReports":
                        helpFile = "Reports.htm";
                        break;
                    default:
                        helpFile = string.Empty;
                        break;
                }
            }
        }

        // The help file is always the .chm next to the executable; only the page varies.
        Utilities.OpenHelp(Path.Combine(Application.StartupPath, "TrainingManagerUserGuide.chm"), helpFile);
    }

    #region Public Declarations

    /// <summary>
    /// The setter applies the palette globally, checks the matching View menu entry, repaints, and
    /// saves the setting at once. Because of that, ApplyUserSettings also writes settings back
    /// while it loads them.
    /// </summary>
    private PaletteMode KryptonPalette
    {
        get => kryptonManager.GlobalPaletteMode;
        set
        {
            kryptonManager.GlobalPaletteMode = value;
            this._kzViewMenu.CheckViewMenuOption(value);
            Refresh();

            AppSettings.Default.KryptonPalette = KryptonPalette;
            AppSettings.Default.Save();
        }
    }

    /// <summary>
    /// Hidden from designer serialization so the designer does not write a selected tab into
    /// InitializeComponent.
    /// </summary>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
    public TabPage SelectedTab
    {
        get => tabControlMain.SelectedTab;

        set => tabControlMain.SelectedTab = value;
    }

    public TelreRo.TrainingManager.UserControls.CourseCatalogView CourseCatalogView => courseCatalogView1;

    public TelreRo.TrainingManager.UserControls.Personnel.PersonnelView PersonnelView => personnelView1;

    /// <summary>
    /// AssignmentsView and AssignTrainingView return the same control.
    /// </summary>
    public TelreRo.TrainingManager.UserControls.AssignTrainingView AssignmentsView => assignmentsView1;

    public TelreRo.TrainingManager.UserControls.ClassSessionsView ClassSessionsView => classSessionsView1;

    public TelreRo.TrainingManager.UserControls.Curriculum.CurriculumView CurriculumView => curriculumView1;

    public TelreRo.TrainingManager.UserControls.AssignTrainingView AssignTrainingView => assignmentsView1;

    /// <summary>
    /// Shows or hides the whole trial menu, including its Purchase and Enter License Key items.
    /// </summary>
    public void ShowTrialLink(Boolean showTrial)
    {
        TrialModeToolStripMenuItem.Visible = showTrial;
    }

    #endregion

    #region Private and Protected Methods

    /// <summary>
    /// Size, location and window state are applied only when the saved location lies on an existing
    /// screen. StartPosition switches to Manual so the designer's CenterScreen does not override
    /// it. Any failure leaves the form as the designer built it.
    /// </summary>
    void ApplyUserSettings()
    {
        try
        {
            if (Utilities.ScreenLocationExists(AppSettings.Default.MainWindowLocation))
            {
                //Only adjust the window size and placement if the last saved location window location still exists
                //in the current screen area.
                WindowState = AppSettings.Default.MainWindowState;
                StartPosition = FormStartPosition.Manual;
                Location = AppSettings.Default.MainWindowLocation;
                Size = AppSettings.Default.MainWindowSize;
            }

            //Always apply these settings which are not affected by multiple screens.
            KryptonPalette = AppSettings.Default.KryptonPalette;
            // Selects the tab by its saved Name. An unknown name throws, and the catch then leaves
            // the current tab selected.
            tabControlMain.SelectTab(AppSettings.Default.MainWindowSelectedTab);
        }
        catch
        {
            //No problem if this fails as the user will simply see the main window in
            //its previous state.
        }
    }

    /// <summary>
    /// Position and size are skipped while minimized, so the next start does not reopen at the
    /// minimized bounds.
    /// </summary>
    void SaveWindowState()
    {
        // Only remember locations when the window is not minimized.
        if (WindowState != FormWindowState.Minimized)
        {
            AppSettings.Default.MainWindowLocation = Location;
            AppSettings.Default.MainWindowSize = Size;
            AppSettings.Default.MainWindowState = WindowState;
        }

        // Always preserve these settings.
        AppSettings.Default.KryptonPalette = KryptonPalette;
        // Stores the page Name, the form that ApplyUserSettings passes back to SelectTab.
        AppSettings.Default.MainWindowSelectedTab = SelectedTab.Name;
        AppSettings.Default.Save();
    }

    void SetWindowCaption()
    {
        Text = Program.FullProductName;
    }

    #endregion
    /// <summary>
    /// Static so other code can open it without this form. Only TrainingRecordAccessDeniedException
    /// is turned into a message; any other exception from ChangePassword propagates.
    /// </summary>
    public static void ShowChangePasswordForm()
    {
        using (ChangePasswordForm changePasswordForm = new ChangePasswordForm())
        {
            if (changePasswordForm.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    UserAccount.ChangePassword(changePasswordForm.LoginName, changePasswordForm.NewPassword, changePasswordForm.CurrentPassword);

                    MessageBoxInformation.Show("The password has been changed.", "Password changed");
                }
                catch (TrainingRecordAccessDeniedException)
                {
                    MessageBoxInformation.Show("You do not have access to change the password for the selected user.", "Access denied");
                }
            }
        }
    }

    public LoginScreen LoginControl => loginScreen1;

    #region Private and Protected Methods

    /// <summary>
    /// Walks the collection backwards because closing a form removes it from Application.OpenForms,
    /// and a forward walk would skip the entry after each one closed. Forms are matched by Name,
    /// and this form's Name is "Main".
    /// </summary>
    static void CloseAllForms(string formToExclude)
    {
        FormCollection openForms = Application.OpenForms;
        for (Int32 i = openForms.Count - 1; i >= 0; i--)
        {
            if (openForms[i].Name != formToExclude)
            {
                openForms[i].Close();
            }
        }
    }

    /// <summary>
    /// Runs only when the current license is not current. Each such start adds one to SkipCounter,
    /// which is saved later with the other settings. Any exception is written to the console and
    /// ignored.
    /// </summary>
    private void checkForUpdates()
    {
        try
        {
            LicenseManager.OldKeys = KeyData.EncryptedKeyDates;
            if (!LicenseManager.CurrentLicense.IsCurrent)
            {
                AppSettings.Default.SkipCounter++;

                // The first argument grows by one for every two skips. For example, if SkipCounter
                // becomes 5, floor(5 / 2) = 2 and 10 + 2 = 12 is passed. The product id selects
                // one of two purchase pages.
                var dialog = new UpdateLicenseKeyForm(
                    10 + Convert.ToInt32(Math.Floor((decimal)AppSettings.Default.SkipCounter / 2)),
                    LicenseManager.ProductId, LicenseManager.CurrentLicense.OldKeyPurchaseDate,
                    LicenseManager.ProductId == 12 ?
                    "https://www.softwarevendor.example/purchase/training-manager/standard-license-update.htm" :
                    "https://www.softwarevendor.example/purchase/training-manager/enterprise-license-update.htm",
                    AppSettings.Default.MoreInformationUrl,
                    AppSettings.Default.OldVersionsUrl);

                dialog.ShowDialog();
            }
        }
        catch (Exception ex)
        {
            Console.WriteLine(ex.ToString());
            //If the check for updates fails, we simply ignore this and show the form without that data.
        }
    }

    #endregion

    #region Public Methods

    /// <summary>
    /// For example, a row count of 42 shows "42 Items".
    /// </summary>
    public void SetCurrentRowCount(Int32 rowCount)
    {
        toolStripStatusLabelItemCount.Text = rowCount + " Items";
    }

    /// <summary>
    /// The status bar shows the path that TelreRoDatabase currently reports.
    /// </summary>
    public void ShowCurrentDatabaseName()
    {
        toolStripStatusLabelDatabaseName.Text = TelreRoDatabase.DatabasePath;
    }

    public void ClearCurrentRowCount()
    {
        toolStripStatusLabelItemCount.Text = string.Empty;
    }

    #endregion

    #region Windows Form Designer generated code

    /// <summary>
    /// Holds the components created with it (kryptonManager and imageList1) so Dispose releases
    /// them together.
    /// </summary>
    private System.ComponentModel.IContainer components;
    /// <summary>
    /// Its GlobalPaletteMode is the value read and written by KryptonPalette.
    /// </summary>
    private Krypton.Toolkit.KryptonManager kryptonManager;
    private System.Windows.Forms.StatusStrip mainStatusStrip;
    private Krypton.Toolkit.KryptonPanel kryptonPanel;
    private System.Windows.Forms.MenuStrip mainMenuStrip;
    private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
    private System.Windows.Forms.TabControl tabControlMain;
    private System.Windows.Forms.TabPage tabPagePersonnel;
    /// <summary>
    /// This page is removed from tabControlMain in the constructor, but the field still refers to
    /// it.
    /// </summary>
    private System.Windows.Forms.TabPage tabPageDesignCurriculum;
    private System.Windows.Forms.TabPage tabPageClassSessions;
    private System.Windows.Forms.TabPage tabPageAssignTraining;
    private System.Windows.Forms.TabPage tabPageReports;
    private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem toolsToolStripMenuItem;
    private System.Windows.Forms.TabPage tabPageCourseCatalog;
    private TelreRo.TrainingManager.UserControls.CourseCatalogView courseCatalogView1;
    private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelItemCount;
    private TelreRo.TrainingManager.UserControls.ClassSessionsView classSessionsView1;
    private TelreRo.TrainingManager.UserControls.AssignTrainingView assignmentsView1;
    private TelreRo.TrainingManager.UserControls.Personnel.PersonnelView personnelView1;
    private TelreRo.TrainingManager.UserControls.Reports.ReportUserControl reportUserControl1;
    private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabelDatabaseName;
    private TelreRo.TrainingManager.UserControls.Curriculum.CurriculumView curriculumView1;
    private System.Windows.Forms.ToolStripMenuItem aboutTrainingManagerToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem databaseConnectionToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem manageSelectionFieldsToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem contentsToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
    private System.Windows.Forms.ToolStripMenuItem checkForUpdatesToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem multiUserUpgradeToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem askAQuestionSendFeedbackToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
    /// <summary>
    /// Its Visible state is set from outside through ShowTrialLink.
    /// </summary>
    private System.Windows.Forms.ToolStripMenuItem TrialModeToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem purchaseInformationToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem enterLicenseKeyToolStripMenuItem1;
    private System.Windows.Forms.ToolStripMenuItem enterLicenseKeyToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem backupToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem restoreToolStripMenuItem;
    private System.Windows.Forms.ImageList imageList1;
    private TelreRo.TrainingManager.UserControls.LoginScreen loginScreen1;
    private System.Windows.Forms.ToolStripMenuItem logOffToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem changePasswordToolStripMenuItem;
    private Krypton.Toolkit.KryptonLinkLabel kryptonLinkLabelChangePassword;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
    private System.Windows.Forms.ToolStripMenuItem importToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem exportToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem personnelToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem courseToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem trainingRecordsToolStripMenuItem;
    private Krypton.Toolkit.KryptonLinkLabel kryptonLinkLabelLogOff;
    private Krypton.Toolkit.KryptonLabel kryptonLabelUser;
    private System.Windows.Forms.ToolStripMenuItem reassignDirectReportsToolStripMenuItem;
    private System.Windows.Forms.ToolStripMenuItem optionsToolStripMenuItem;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1a;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1b;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparator1c;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparatorFile1;
    private System.Windows.Forms.ToolStripSeparator toolStripSeparatorFile2;

    /// <summary>
    /// Releases the component container only on an explicit dispose, then lets the base form
    /// release its controls.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    /// <summary>
    /// Tab page names set here are used as string keys by tabControlMain_Selected, OpenMainHelp and
    /// the saved selected tab, so they must stay in step. loginScreen1 is added to the panel before
    /// tabControlMain, which puts it above the tabs in z-order while visible. Location and
    /// WindowState are seeded from AppSettings with CenterScreen; ApplyUserSettings refines them on
    /// load. Both Enter License Key items share one Click handler.
    /// </summary>
    private void InitializeComponent()
    {
        this.components = new System.ComponentModel.Container();
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Main));
        this.kryptonManager = new Krypton.Toolkit.KryptonManager(this.components);
        this.mainStatusStrip = new System.Windows.Forms.StatusStrip();
        this.toolStripStatusLabelDatabaseName = new System.Windows.Forms.ToolStripStatusLabel();
        this.toolStripStatusLabelItemCount = new System.Windows.Forms.ToolStripStatusLabel();
        this.kryptonPanel = new Krypton.Toolkit.KryptonPanel();
        this.kryptonLinkLabelLogOff = new Krypton.Toolkit.KryptonLinkLabel();
        this.kryptonLabelUser = new Krypton.Toolkit.KryptonLabel();
        this.loginScreen1 = new TelreRo.TrainingManager.UserControls.LoginScreen();
        this.tabControlMain = new System.Windows.Forms.TabControl();
        this.tabPageCourseCatalog = new System.Windows.Forms.TabPage();
        this.courseCatalogView1 = new TelreRo.TrainingManager.UserControls.CourseCatalogView();
        this.tabPageDesignCurriculum = new System.Windows.Forms.TabPage();
        this.curriculumView1 = new TelreRo.TrainingManager.UserControls.Curriculum.CurriculumView();
        this.tabPageClassSessions = new System.Windows.Forms.TabPage();
        this.classSessionsView1 = new TelreRo.TrainingManager.UserControls.ClassSessionsView();
        this.tabPagePersonnel = new System.Windows.Forms.TabPage();
        this.personnelView1 = new TelreRo.TrainingManager.UserControls.Personnel.PersonnelView();
        this.tabPageAssignTraining = new System.Windows.Forms.TabPage();
        this.assignmentsView1 = new TelreRo.TrainingManager.UserControls.AssignTrainingView();
        this.tabPageReports = new System.Windows.Forms.TabPage();
        this.reportUserControl1 = new TelreRo.TrainingManager.UserControls.Reports.ReportUserControl();
        this.imageList1 = new System.Windows.Forms.ImageList(this.components);
        this.mainMenuStrip = new System.Windows.Forms.MenuStrip();
        this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.backupToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.restoreToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toolsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.manageSelectionFieldsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.reassignDirectReportsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
        this.databaseConnectionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.importToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.personnelToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.courseToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.trainingRecordsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.exportToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
        this.changePasswordToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.logOffToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.optionsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.contentsToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
        this.toolStripSeparator1a = new System.Windows.Forms.ToolStripSeparator();
        this.toolStripSeparator1b = new System.Windows.Forms.ToolStripSeparator();
        this.toolStripSeparator1c = new System.Windows.Forms.ToolStripSeparator();
        this.toolStripSeparatorFile1 = new System.Windows.Forms.ToolStripSeparator();
        this.toolStripSeparatorFile2 = new System.Windows.Forms.ToolStripSeparator();
        this.checkForUpdatesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.multiUserUpgradeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.askAQuestionSendFeedbackToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
        this.aboutTrainingManagerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.TrialModeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.purchaseInformationToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.enterLicenseKeyToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
        this.enterLicenseKeyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
        this.kryptonLinkLabelChangePassword = new Krypton.Toolkit.KryptonLinkLabel();
        this.mainStatusStrip.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel)).BeginInit();
        this.kryptonPanel.SuspendLayout();
        this.tabControlMain.SuspendLayout();
        this.tabPageCourseCatalog.SuspendLayout();
        this.tabPageDesignCurriculum.SuspendLayout();
        this.tabPageClassSessions.SuspendLayout();
        this.tabPagePersonnel.SuspendLayout();
        this.tabPageAssignTraining.SuspendLayout();
        this.tabPageReports.SuspendLayout();
        this.mainMenuStrip.SuspendLayout();
        this.SuspendLayout();
        // 
        // mainStatusStrip
        // 
        this.mainStatusStrip.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
        this.mainStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.toolStripStatusLabelDatabaseName,
        this.toolStripStatusLabelItemCount});
        this.mainStatusStrip.Location = new System.Drawing.Point(0, 524);
        this.mainStatusStrip.Name = "mainStatusStrip";
        this.mainStatusStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.ManagerRenderMode;
        this.mainStatusStrip.Size = new System.Drawing.Size(772, 22);
        this.mainStatusStrip.TabIndex = 0;
        this.mainStatusStrip.Text = "statusStrip1";
        // 
        // toolStripStatusLabelDatabaseName
        // 
        this.toolStripStatusLabelDatabaseName.Name = "toolStripStatusLabelDatabaseName";
        this.toolStripStatusLabelDatabaseName.Size = new System.Drawing.Size(716, 17);
        this.toolStripStatusLabelDatabaseName.Spring = true;
        this.toolStripStatusLabelDatabaseName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
        // 
        // toolStripStatusLabelItemCount
        // 
        this.toolStripStatusLabelItemCount.Name = "toolStripStatusLabelItemCount";
        this.toolStripStatusLabelItemCount.Size = new System.Drawing.Size(41, 17);
        this.toolStripStatusLabelItemCount.Text = "0 Items";
        // 
        // kryptonPanel
        // 
        this.kryptonPanel.Controls.Add(this.kryptonLinkLabelLogOff);
        this.kryptonPanel.Controls.Add(this.kryptonLabelUser);
        this.kryptonPanel.Controls.Add(this.loginScreen1);
        this.kryptonPanel.Controls.Add(this.tabControlMain);
        this.kryptonPanel.Controls.Add(this.mainStatusStrip);
        this.kryptonPanel.Controls.Add(this.mainMenuStrip);
        this.kryptonPanel.Dock = System.Windows.Forms.DockStyle.Fill;
        this.kryptonPanel.Location = new System.Drawing.Point(0, 0);
        this.kryptonPanel.Name = "kryptonPanel";
        this.kryptonPanel.Size = new System.Drawing.Size(772, 546);
        this.kryptonPanel.TabIndex = 0;
        // 
        // kryptonLinkLabelLogOff
        // 
        this.kryptonLinkLabelLogOff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.kryptonLinkLabelLogOff.LinkBehavior = Krypton.Toolkit.KryptonLinkBehavior.HoverUnderline;
        this.kryptonLinkLabelLogOff.Location = new System.Drawing.Point(721, 3);
        this.kryptonLinkLabelLogOff.Name = "kryptonLinkLabelLogOff";
        this.kryptonLinkLabelLogOff.Size = new System.Drawing.Size(47, 16);
        this.kryptonLinkLabelLogOff.TabIndex = 4;
        this.kryptonLinkLabelLogOff.Text = "Log Off";
        this.kryptonLinkLabelLogOff.Values.ExtraText = "";
        this.kryptonLinkLabelLogOff.Values.Image = null;
        this.kryptonLinkLabelLogOff.Values.Text = "Log Off";
        this.kryptonLinkLabelLogOff.Visible = false;
        this.kryptonLinkLabelLogOff.LinkClicked += new System.EventHandler(this.kryptonLinkLabelLogOff_LinkClicked);
        // 
        // kryptonLabelUser
        // 
        this.kryptonLabelUser.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        this.kryptonLabelUser.Location = new System.Drawing.Point(643, 3);
        this.kryptonLabelUser.Name = "kryptonLabelUser";
        this.kryptonLabelUser.Size = new System.Drawing.Size(80, 16);
        this.kryptonLabelUser.TabIndex = 5;
        this.kryptonLabelUser.Text = "Login Name  |";
        this.kryptonLabelUser.Values.ExtraText = "";
        this.kryptonLabelUser.Values.Image = null;
        this.kryptonLabelUser.Values.Text = "Login Name  |";
        this.kryptonLabelUser.Visible = false;
        // 
        // loginScreen1
        // 
        this.loginScreen1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.loginScreen1.Location = new System.Drawing.Point(0, 24);
        this.loginScreen1.Name = "loginScreen1";
        this.loginScreen1.Size = new System.Drawing.Size(772, 500);
        this.loginScreen1.TabIndex = 3;
        // 
        // tabControlMain
        // 
        this.tabControlMain.Controls.Add(this.tabPageCourseCatalog);
        this.tabControlMain.Controls.Add(this.tabPageDesignCurriculum);
        this.tabControlMain.Controls.Add(this.tabPageClassSessions);
        this.tabControlMain.Controls.Add(this.tabPagePersonnel);
        this.tabControlMain.Controls.Add(this.tabPageAssignTraining);
        this.tabControlMain.Controls.Add(this.tabPageReports);
        this.tabControlMain.Dock = System.Windows.Forms.DockStyle.Fill;
        this.tabControlMain.ImageList = this.imageList1;
        this.tabControlMain.ItemSize = new System.Drawing.Size(59, 36);
        this.tabControlMain.Location = new System.Drawing.Point(0, 24);
        this.tabControlMain.Name = "tabControlMain";
        this.tabControlMain.SelectedIndex = 0;
        this.tabControlMain.Size = new System.Drawing.Size(772, 500);
        this.tabControlMain.TabIndex = 2;
        // 
        // tabPageCourseCatalog
        // 
        this.tabPageCourseCatalog.Controls.Add(this.courseCatalogView1);
        this.tabPageCourseCatalog.ImageIndex = 4;
        this.tabPageCourseCatalog.Location = new System.Drawing.Point(4, 40);
        this.tabPageCourseCatalog.Name = "tabPageCourseCatalog";
        this.tabPageCourseCatalog.Padding = new System.Windows.Forms.Padding(3);
        this.tabPageCourseCatalog.Size = new System.Drawing.Size(764, 456);
        this.tabPageCourseCatalog.TabIndex = 1;
        this.tabPageCourseCatalog.Text = "Course Catalog";
        this.tabPageCourseCatalog.UseVisualStyleBackColor = true;
        // 
        // courseCatalogView1
        // 
        this.courseCatalogView1.AllowDrop = true;
        this.courseCatalogView1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.courseCatalogView1.InstructionText = "";
        this.courseCatalogView1.Location = new System.Drawing.Point(3, 3);
        this.courseCatalogView1.Name = "courseCatalogView1";
        this.courseCatalogView1.Size = new System.Drawing.Size(758, 450);
        this.courseCatalogView1.TabIndex = 0;
        // 
        // tabPageDesignCurriculum
        // 
        this.tabPageDesignCurriculum.Controls.Add(this.curriculumView1);
        this.tabPageDesignCurriculum.Location = new System.Drawing.Point(4, 40);
        this.tabPageDesignCurriculum.Name = "tabPageDesignCurriculum";
        this.tabPageDesignCurriculum.Padding = new System.Windows.Forms.Padding(3);
        this.tabPageDesignCurriculum.Size = new System.Drawing.Size(764, 456);
        this.tabPageDesignCurriculum.TabIndex = 2;
        this.tabPageDesignCurriculum.Text = "Curriculum";
        this.tabPageDesignCurriculum.UseVisualStyleBackColor = true;
        // 
        // curriculumView1
        // 
        this.curriculumView1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.curriculumView1.InstructionText = "Drag and drop courses from the right pane to the appropriate curriculum in the left pane.";
        this.curriculumView1.Location = new System.Drawing.Point(3, 3);
        this.curriculumView1.Name = "curriculumView1";
        this.curriculumView1.SearchBox = null;
        this.curriculumView1.Size = new System.Drawing.Size(758, 450);
        this.curriculumView1.TabIndex = 0;
        // 
        // tabPageClassSessions
        // 
        this.tabPageClassSessions.Controls.Add(this.classSessionsView1);
        this.tabPageClassSessions.ImageIndex = 3;
        this.tabPageClassSessions.Location = new System.Drawing.Point(4, 40);
        this.tabPageClassSessions.Name = "tabPageClassSessions";
        this.tabPageClassSessions.Padding = new System.Windows.Forms.Padding(3);
        this.tabPageClassSessions.Size = new System.Drawing.Size(764, 456);
        this.tabPageClassSessions.TabIndex = 3;
        this.tabPageClassSessions.Text = "Class Sessions";
        this.tabPageClassSessions.UseVisualStyleBackColor = true;
        // 
        // classSessionsView1
        // 
        this.classSessionsView1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.classSessionsView1.InstructionText = "";
        this.classSessionsView1.Location = new System.Drawing.Point(3, 3);
        this.classSessionsView1.Name = "classSessionsView1";
        this.classSessionsView1.Size = new System.Drawing.Size(758, 450);
        this.classSessionsView1.TabIndex = 0;
        // 
        // tabPagePersonnel
        // 
        this.tabPagePersonnel.Controls.Add(this.personnelView1);
        this.tabPagePersonnel.ImageIndex = 2;
        this.tabPagePersonnel.Location = new System.Drawing.Point(4, 40);
        this.tabPagePersonnel.Name = "tabPagePersonnel";
        this.tabPagePersonnel.Padding = new System.Windows.Forms.Padding(3);
        this.tabPagePersonnel.Size = new System.Drawing.Size(764, 456);
        this.tabPagePersonnel.TabIndex = 0;
        this.tabPagePersonnel.Text = "Personnel";
        this.tabPagePersonnel.UseVisualStyleBackColor = true;
        // 
        // personnelView1
        // 
        this.personnelView1.AllowDrop = true;
        this.personnelView1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.personnelView1.InstructionText = "";
        this.personnelView1.Location = new System.Drawing.Point(3, 3);
        this.personnelView1.Name = "personnelView1";
        this.personnelView1.Size = new System.Drawing.Size(758, 450);
        this.personnelView1.TabIndex = 0;
        // 
        // tabPageAssignTraining
        // 
        this.tabPageAssignTraining.Controls.Add(this.assignmentsView1);
        this.tabPageAssignTraining.ImageIndex = 5;
        this.tabPageAssignTraining.Location = new System.Drawing.Point(4, 40);
        this.tabPageAssignTraining.Name = "tabPageAssignTraining";
        this.tabPageAssignTraining.Padding = new System.Windows.Forms.Padding(3);
        this.tabPageAssignTraining.Size = new System.Drawing.Size(764, 456);
        this.tabPageAssignTraining.TabIndex = 4;
        this.tabPageAssignTraining.Text = "Assignments";
        this.tabPageAssignTraining.UseVisualStyleBackColor = true;
        // 
        // assignmentsView1
        // 
        this.assignmentsView1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.assignmentsView1.InstructionText = "";
        this.assignmentsView1.Location = new System.Drawing.Point(3, 3);
        this.assignmentsView1.Name = "assignmentsView1";
        this.assignmentsView1.SearchBox = null;
        this.assignmentsView1.Size = new System.Drawing.Size(758, 450);
        this.assignmentsView1.TabIndex = 0;
        // 
        // tabPageReports
        // 
        this.tabPageReports.Controls.Add(this.reportUserControl1);
        this.tabPageReports.ImageIndex = 1;
        this.tabPageReports.Location = new System.Drawing.Point(4, 40);
        this.tabPageReports.Name = "tabPageReports";
        this.tabPageReports.Padding = new System.Windows.Forms.Padding(3);
        this.tabPageReports.Size = new System.Drawing.Size(764, 456);
        this.tabPageReports.TabIndex = 7;
        this.tabPageReports.Text = "Reports";
        this.tabPageReports.UseVisualStyleBackColor = true;
        // 
        // reportUserControl1
        // 
        this.reportUserControl1.AllowDrop = true;
        this.reportUserControl1.CurrentRangeType = TelreRo.TrainingManager.Reports.ReportDateRangeType.All;
        this.reportUserControl1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.reportUserControl1.Location = new System.Drawing.Point(3, 3);
        this.reportUserControl1.Name = "reportUserControl1";
        this.reportUserControl1.SelectedDateRange = null;
        this.reportUserControl1.Size = new System.Drawing.Size(758, 450);
        this.reportUserControl1.TabIndex = 0;
        // 
        // imageList1
        // 
        this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
        this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
        this.imageList1.Images.SetKeyName(0, "kpresenter32.png");
        this.imageList1.Images.SetKeyName(1, "fileprint32.png");
        this.imageList1.Images.SetKeyName(2, "identity32a.png");
        this.imageList1.Images.SetKeyName(3, "karm32.png");
        this.imageList1.Images.SetKeyName(4, "contents32.png");
        this.imageList1.Images.SetKeyName(5, "korganizer_todo32.png");
        // 
        // mainMenuStrip
        // 
        this.mainMenuStrip.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
        this.mainMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.fileToolStripMenuItem,
        this.toolsToolStripMenuItem,
        this.helpToolStripMenuItem,
        this.TrialModeToolStripMenuItem});
        this.mainMenuStrip.Location = new System.Drawing.Point(0, 0);
        this.mainMenuStrip.Name = "mainMenuStrip";
        this.mainMenuStrip.Size = new System.Drawing.Size(772, 24);
        this.mainMenuStrip.TabIndex = 1;
        this.mainMenuStrip.Text = "menuStrip1";
        // 
        // fileToolStripMenuItem
        // 
        this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.backupToolStripMenuItem,
        this.restoreToolStripMenuItem,
        this.toolStripSeparatorFile1,
        this.changePasswordToolStripMenuItem,
        this.logOffToolStripMenuItem,
        this.toolStripSeparatorFile2,
        this.exitToolStripMenuItem});
        this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
        this.fileToolStripMenuItem.Size = new System.Drawing.Size(35, 20);
        this.fileToolStripMenuItem.Text = "&File";
        // 
        // backupToolStripMenuItem
        // 
        this.backupToolStripMenuItem.Image = TrainingManagerWindows.Properties.Resources.filesave16;
        this.backupToolStripMenuItem.Name = "backupToolStripMenuItem";
        this.backupToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
        this.backupToolStripMenuItem.Text = "&Backup";
        this.backupToolStripMenuItem.Click += new System.EventHandler(this.backupToolStripMenuItem_Click);
        // 
        // restoreToolStripMenuItem
        // 
        this.restoreToolStripMenuItem.Image = TrainingManagerWindows.Properties.Resources.restore;
        this.restoreToolStripMenuItem.Name = "restoreToolStripMenuItem";
        this.restoreToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
        this.restoreToolStripMenuItem.Text = "&Restore";
        this.restoreToolStripMenuItem.Click += new System.EventHandler(this.restoreToolStripMenuItem_Click);
        // 
        // exitToolStripMenuItem
        // 
        this.exitToolStripMenuItem.Image = TrainingManagerWindows.Properties.Resources.exit16;
        this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
        this.exitToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
        this.exitToolStripMenuItem.Text = "&Exit";
        this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
        // 
        // toolsToolStripMenuItem
        // 
        this.toolsToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.manageSelectionFieldsToolStripMenuItem,
        this.reassignDirectReportsToolStripMenuItem,
        this.toolStripSeparator3,
        this.databaseConnectionToolStripMenuItem,
        this.importToolStripMenuItem,
        this.exportToolStripMenuItem,
        this.toolStripSeparator4,
        this.optionsToolStripMenuItem});
        this.toolsToolStripMenuItem.Name = "toolsToolStripMenuItem";
        this.toolsToolStripMenuItem.Size = new System.Drawing.Size(45, 20);
        this.toolsToolStripMenuItem.Text = "&Tools";
        // 
        // manageSelectionFieldsToolStripMenuItem
        // 
        this.manageSelectionFieldsToolStripMenuItem.Image = TrainingManagerWindows.Properties.Resources.view_text16;
        this.manageSelectionFieldsToolStripMenuItem.Name = "manageSelectionFieldsToolStripMenuItem";
        this.manageSelectionFieldsToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
        this.manageSelectionFieldsToolStripMenuItem.Text = "Manage Selection Fields";
        this.manageSelectionFieldsToolStripMenuItem.Click += new System.EventHandler(this.manageSelectionFieldsToolStripMenuItem_Click);
        // 
        // reassignDirectReportsToolStripMenuItem
        // 
        this.reassignDirectReportsToolStripMenuItem.Image = TrainingManagerWindows.Properties.Resources.rebuild;
        this.reassignDirectReportsToolStripMenuItem.Name = "reassignDirectReportsToolStripMenuItem";
        this.reassignDirectReportsToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
        this.reassignDirectReportsToolStripMenuItem.Text = "Reassign Direct Reports";
        this.reassignDirectReportsToolStripMenuItem.Click += new System.EventHandler(this.reassignDirectReportsToolStripMenuItem_Click);
        // 
        // toolStripSeparator3
        // 
        this.toolStripSeparator3.Name = "toolStripSeparator3";
        this.toolStripSeparator3.Size = new System.Drawing.Size(190, 6);
        // 
        // databaseConnectionToolStripMenuItem
        // 
        this.databaseConnectionToolStripMenuItem.Image = TrainingManagerWindows.Properties.Resources.db16;
        this.databaseConnectionToolStripMenuItem.Name = "databaseConnectionToolStripMenuItem";
        this.databaseConnectionToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
        this.databaseConnectionToolStripMenuItem.Text = "Database Connection";
        this.databaseConnectionToolStripMenuItem.Click += new System.EventHandler(this.databaseConnectionToolStripMenuItem_Click);
        // 
        // importToolStripMenuItem
        // 
        this.importToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.courseToolStripMenuItem,
        this.personnelToolStripMenuItem,
        this.trainingRecordsToolStripMenuItem});
        this.importToolStripMenuItem.Image = TrainingManagerWindows.Properties.Resources.import;
        this.importToolStripMenuItem.Name = "importToolStripMenuItem";
        this.importToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
        this.importToolStripMenuItem.Text = "Import";
        // 
        // personnelToolStripMenuItem
        // 
        this.personnelToolStripMenuItem.Image = TrainingManagerWindows.Properties.Resources.personal16;
        this.personnelToolStripMenuItem.Name = "personnelToolStripMenuItem";
        this.personnelToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
        this.personnelToolStripMenuItem.Text = "Personnel";
        this.personnelToolStripMenuItem.Click += new System.EventHandler(this.personnelToolStripMenuItem_Click);
        // 
        // courseToolStripMenuItem
        // 
        this.courseToolStripMenuItem.Image = TrainingManagerWindows.Properties.Resources.contents16;
        this.courseToolStripMenuItem.Name = "courseToolStripMenuItem";
        this.courseToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
        this.courseToolStripMenuItem.Text = "Courses";
        this.courseToolStripMenuItem.Click += new System.EventHandler(this.courseToolStripMenuItem_Click);
        // 
        // trainingRecordsToolStripMenuItem
        // 
        this.trainingRecordsToolStripMenuItem.Image = TrainingManagerWindows.Properties.Resources.karm16;
        this.trainingRecordsToolStripMenuItem.Name = "trainingRecordsToolStripMenuItem";
        this.trainingRecordsToolStripMenuItem.Size = new System.Drawing.Size(124, 22);
        this.trainingRecordsToolStripMenuItem.Text = "Training Records";
        this.trainingRecordsToolStripMenuItem.Click += new System.EventHandler(this.trainingRecordsToolStripMenuItem_Click);
        // 
        // exportToolStripMenuItem
        // 
        this.exportToolStripMenuItem.Image = TrainingManagerWindows.Properties.Resources.Export22a;
        this.exportToolStripMenuItem.Name = "exportToolStripMenuItem";
        this.exportToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
        this.exportToolStripMenuItem.Text = "Export";
        this.exportToolStripMenuItem.Click += new System.EventHandler(this.exportToolStripMenuItem_Click);
        // 
        // optionsToolStripMenuItem
        // 
        this.optionsToolStripMenuItem.Image = TrainingManagerWindows.Properties.Resources.misc;
        this.optionsToolStripMenuItem.Name = "optionsToolStripMenuItem";
        this.optionsToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
        this.optionsToolStripMenuItem.Text = "Options";
        this.optionsToolStripMenuItem.Click += new System.EventHandler(this.optionsToolStripMenuItem_Click);
        // 
        // toolStripSeparator4
        // 
        this.toolStripSeparator4.Name = "toolStripSeparator4";
        this.toolStripSeparator4.Size = new System.Drawing.Size(190, 6);
        // 
        // changePasswordToolStripMenuItem
        // 
        this.changePasswordToolStripMenuItem.Image = TrainingManagerWindows.Properties.Resources.kgpg16;
        this.changePasswordToolStripMenuItem.Name = "changePasswordToolStripMenuItem";
        this.changePasswordToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
        this.changePasswordToolStripMenuItem.Text = "Change Password";
        this.changePasswordToolStripMenuItem.Click += new System.EventHandler(this.changePasswordToolStripMenuItem_Click);
        // 
        // logOffToolStripMenuItem
        // 
        this.logOffToolStripMenuItem.Image = TrainingManagerWindows.Properties.Resources.fileclose;
        this.logOffToolStripMenuItem.Name = "logOffToolStripMenuItem";
        this.logOffToolStripMenuItem.Size = new System.Drawing.Size(193, 22);
        this.logOffToolStripMenuItem.Text = "Log Off";
        this.logOffToolStripMenuItem.Click += new System.EventHandler(this.logOffToolStripMenuItem_Click);
        // 
        // helpToolStripMenuItem
        // 
        this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.contentsToolStripMenuItem,
        this.toolStripSeparator1,
        this.multiUserUpgradeToolStripMenuItem,
        this.checkForUpdatesToolStripMenuItem,
        this.askAQuestionSendFeedbackToolStripMenuItem,
        this.toolStripSeparator2,
        this.aboutTrainingManagerToolStripMenuItem,
        this.enterLicenseKeyToolStripMenuItem});
        this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
        this.helpToolStripMenuItem.Size = new System.Drawing.Size(94, 20);
        this.helpToolStripMenuItem.Text = "&Help";
        // 
        // contentsToolStripMenuItem
        // 
        this.contentsToolStripMenuItem.Image = TrainingManagerWindows.Properties.Resources.help16;
        this.contentsToolStripMenuItem.Name = "contentsToolStripMenuItem";
        this.contentsToolStripMenuItem.ShortcutKeyDisplayString = "F1";
        this.contentsToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
        this.contentsToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
        this.contentsToolStripMenuItem.Text = "Contents";
        this.contentsToolStripMenuItem.Click += new System.EventHandler(this.contentsToolStripMenuItem_Click);
        // 
        // toolStripSeparator1
        // 
        this.toolStripSeparator1.Name = "toolStripSeparator1";
        this.toolStripSeparator1.Size = new System.Drawing.Size(222, 6);
        // 
        // multiUserUpgradeToolStripMenuItem
        // 
        this.multiUserUpgradeToolStripMenuItem.Image = TrainingManagerWindows.Properties.Resources.upgrade16;
        this.multiUserUpgradeToolStripMenuItem.Name = "multiUserUpgradeToolStripMenuItem";
        this.multiUserUpgradeToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
        this.multiUserUpgradeToolStripMenuItem.Text = "Multi-user upgrade";
        this.multiUserUpgradeToolStripMenuItem.Visible = false;
        this.multiUserUpgradeToolStripMenuItem.Click += new System.EventHandler(this.multiUserUpgradeToolStripMenuItem_Click);
        // 
        // checkForUpdatesToolStripMenuItem
        // 
        this.checkForUpdatesToolStripMenuItem.Image = TrainingManagerWindows.Properties.Resources.browser1;
        this.checkForUpdatesToolStripMenuItem.Name = "checkForUpdatesToolStripMenuItem";
        this.checkForUpdatesToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
        this.checkForUpdatesToolStripMenuItem.Text = "Check for updates";
        this.checkForUpdatesToolStripMenuItem.Click += new System.EventHandler(this.checkForUpdatesToolStripMenuItem_Click);
        // 
        // askAQuestionSendFeedbackToolStripMenuItem
        // 
        this.askAQuestionSendFeedbackToolStripMenuItem.Image = TrainingManagerWindows.Properties.Resources.mail_send16;
        this.askAQuestionSendFeedbackToolStripMenuItem.Name = "askAQuestionSendFeedbackToolStripMenuItem";
        this.askAQuestionSendFeedbackToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
        this.askAQuestionSendFeedbackToolStripMenuItem.Text = "Ask a question/Send feedback";
        this.askAQuestionSendFeedbackToolStripMenuItem.Click += new System.EventHandler(this.askAQuestionSendFeedbackToolStripMenuItem_Click);
        // 
        // toolStripSeparator2
        // 
        this.toolStripSeparator2.Name = "toolStripSeparator2";
        this.toolStripSeparator2.Size = new System.Drawing.Size(222, 6);
        // 
        // aboutTrainingManagerToolStripMenuItem
        // 
        this.aboutTrainingManagerToolStripMenuItem.Image = TrainingManagerWindows.Properties.Resources.messagebox_info;
        this.aboutTrainingManagerToolStripMenuItem.Name = "aboutTrainingManagerToolStripMenuItem";
        this.aboutTrainingManagerToolStripMenuItem.Size = new System.Drawing.Size(225, 22);
        this.aboutTrainingManagerToolStripMenuItem.Text = "About Training Manager";
        this.aboutTrainingManagerToolStripMenuItem.Click += new System.EventHandler(this.aboutTrainingManagerToolStripMenuItem_Click);
        // 
        // TrialModeToolStripMenuItem
        // 
        this.TrialModeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
        this.purchaseInformationToolStripMenuItem,
        this.enterLicenseKeyToolStripMenuItem1});
        this.TrialModeToolStripMenuItem.ForeColor = System.Drawing.Color.Red;
        this.TrialModeToolStripMenuItem.Name = "TrialModeToolStripMenuItem";
        this.TrialModeToolStripMenuItem.Size = new System.Drawing.Size(129, 20);
        this.TrialModeToolStripMenuItem.Text = "***Unlock Trial mode***";
        // 
        // purchaseInformationToolStripMenuItem
        // 
        this.purchaseInformationToolStripMenuItem.Name = "purchaseInformationToolStripMenuItem";
        this.purchaseInformationToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
        this.purchaseInformationToolStripMenuItem.Text = "Purchase";
        this.purchaseInformationToolStripMenuItem.Click += new System.EventHandler(this.purchaseInformationToolStripMenuItem_Click);
        // 
        // enterLicenseKeyToolStripMenuItem1
        // 
        this.enterLicenseKeyToolStripMenuItem1.Image = TrainingManagerWindows.Properties.Resources.key16;
        this.enterLicenseKeyToolStripMenuItem1.Name = "enterLicenseKeyToolStripMenuItem1";
        this.enterLicenseKeyToolStripMenuItem1.Size = new System.Drawing.Size(163, 22);
        this.enterLicenseKeyToolStripMenuItem1.Text = "Enter License Key";
        this.enterLicenseKeyToolStripMenuItem1.Click += new System.EventHandler(this.enterLicenseKeyToolStripMenuItem1_Click);
        // 
        // enterLicenseKeyToolStripMenuItem
        // 
        this.enterLicenseKeyToolStripMenuItem.Image = TrainingManagerWindows.Properties.Resources.key16;
        this.enterLicenseKeyToolStripMenuItem.Name = "enterLicenseKeyToolStripMenuItem";
        this.enterLicenseKeyToolStripMenuItem.Size = new System.Drawing.Size(163, 22);
        this.enterLicenseKeyToolStripMenuItem.Text = "Enter License Key";
        this.enterLicenseKeyToolStripMenuItem.Click += new System.EventHandler(this.enterLicenseKeyToolStripMenuItem1_Click);
        // 
        // kryptonLinkLabelChangePassword
        // 
        this.kryptonLinkLabelChangePassword.LinkVisited = true;
        this.kryptonLinkLabelChangePassword.Location = new System.Drawing.Point(483, 306);
        this.kryptonLinkLabelChangePassword.Name = "kryptonLinkLabelChangePassword";
        this.kryptonLinkLabelChangePassword.Size = new System.Drawing.Size(102, 16);
        this.kryptonLinkLabelChangePassword.TabIndex = 0;
        this.kryptonLinkLabelChangePassword.Text = "Change Password...";
        this.kryptonLinkLabelChangePassword.Values.ExtraText = "";
        this.kryptonLinkLabelChangePassword.Values.Image = null;
        this.kryptonLinkLabelChangePassword.Values.Text = "Change Password...";
        // 
        // Main
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.ClientSize = new System.Drawing.Size(772, 546);
        this.Controls.Add(this.kryptonPanel);
        this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
        this.Location = TelreRo.Common.AppSettings.Default.MainWindowLocation;
        this.MainMenuStrip = this.mainMenuStrip;
        this.Name = "Main";
        this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
        this.Text = "Training Manager";
        this.WindowState = TelreRo.Common.AppSettings.Default.MainWindowState;
        this.Load += new System.EventHandler(this.Main_Load);
        this.Shown += new System.EventHandler(this.Main_Shown);
        this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Main_FormClosing);
        this.mainStatusStrip.ResumeLayout(false);
        this.mainStatusStrip.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel)).EndInit();
        this.kryptonPanel.ResumeLayout(false);
        this.kryptonPanel.PerformLayout();
        this.tabControlMain.ResumeLayout(false);
        this.tabPageCourseCatalog.ResumeLayout(false);
        this.tabPageDesignCurriculum.ResumeLayout(false);
        this.tabPageClassSessions.ResumeLayout(false);
        this.tabPagePersonnel.ResumeLayout(false);
        this.tabPageAssignTraining.ResumeLayout(false);
        this.tabPageReports.ResumeLayout(false);
        this.mainMenuStrip.ResumeLayout(false);
        this.mainMenuStrip.PerformLayout();
        this.ResumeLayout(false);
    }

    #endregion

}
