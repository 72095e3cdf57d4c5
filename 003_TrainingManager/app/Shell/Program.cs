/*
 * Entry point and shared static state of the application. Main prepares WinForms and the exception
 * handlers, upgrades and saves the settings, shows a splash, connects the database and runs the
 * main window. MainView and the static presenter properties hold instances that other code reaches
 * through Program, and the helpers cover the database connection, the license check and the trial
 * record limit.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using TelreRo.Common;
using TelreRo.Common.DAL;
using TelreRo.Common.Forms;
using TelreRo.Common.Forms.Interfaces;
using TelreRo.Common.Services;
using TelreRo.TrainingManager.BLL;
using TelreRo.TrainingManager.Forms;
using TelreRo.TrainingManager.Presenters;

namespace TelreRo.TrainingManager
{
    internal static class Program
    {
        /// <summary>
        /// The most records of one type a trial may hold; the trial message quotes it too.
        /// </summary>
        internal const int TrialRecordLimit = 25;

        public static Main MainView { get; set; }
        public static CourseCatalogPresenter CourseCatalogPresenter { get; set; }
        public static CourseFormPresenter CourseFormPresenter { get; set; }
        public static PersonnelListPresenter PersonnelListPresenter { get; set; }
        public static PersonnelFormPresenter PersonnelFormPresenter { get; set; }
        public static ClassSessionFormPresenter ClassSessionFormPresenter { get; set; }
        public static ClassSessionListPresenter ClassSessionListPresenter { get; set; }
        public static AssignmentsListPresenter AssignmentsListPresenter { get; set; }
        public static AssignmentFormPresenter AssignmentFormPresenter { get; set; }

        public static string FullProductName => "Training Manager Enterprise Edition";

        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            // This must run before any window is created, so it comes ahead of the splash.
            Application.SetCompatibleTextRenderingDefault(false);
            Application.ThreadException += (s, e) => handleUnhandledException(e.Exception);
            // ExceptionObject need not be an Exception; when it isn't, the cast gives null and the
            // handler returns.
            AppDomain.CurrentDomain.UnhandledException += (s, e) => handleUnhandledException(e.ExceptionObject as Exception);

            var settings = AppSettings.Default;
            // ApplicationSettingsBase.Upgrade pulls in earlier stored values; clearing the flag
            // and saving below makes this happen only once.
            if (settings.UpgradeSettings)
            {
                settings.Upgrade();
                settings.UpgradeSettings = false;
            }
            if (string.IsNullOrEmpty(settings.ClientGUID))
                settings.ClientGUID = Guid.NewGuid().ToString();
            settings.Save();
            LicenseManager.ProductId = 13;

            var splash = new Form
            {
                FormBorderStyle = FormBorderStyle.None, StartPosition = FormStartPosition.CenterScreen, ShowInTaskbar = false,
                Size = new Size(400, 200), BackgroundImage = TrainingManagerWindows.Properties.Resources.TrainingManagerSplashScreen
            };
            splash.Show();
            // Lets the splash paint before the blocking database connection and the construction
            // of the main window.
            Application.DoEvents();

            ConnectDatabase();
            // The splash is passed on to the main window instead of being closed here.
            MainView = new Main(splash);
            Application.Run(MainView);
        }

        /// <summary>Points TelreRoDatabase at the database the settings name.</summary>
        public static void ConnectDatabase()
        {
            var s = AppSettings.Default;
            TelreRoDatabase.SetConnection(s.DBType, s.LocalDatabase, s.RemoteDatabase, s.DBName, s.DBPort, DatabasePassword);
        }

        /// <summary>The saved database password; none saved yet means the server's default.</summary>
        public static string DatabasePassword =>
            string.IsNullOrWhiteSpace(AppSettings.Default.DBPasswordHash) ? "masterkey" : Encryption64.Decrypt(AppSettings.Default.DBPasswordHash, "TrainingManager");

        public static bool IsLicensed()
        {
            License license = LicenseManager.CurrentLicense;
            // Only a Full license counts; no license, or any other type, leaves the trial link
            // showing.
            return license != null && license.Type == LicenseType.Full;
        }

        public static void CheckLicense()
        {
            // Does nothing before MainView is set.
            MainView?.ShowTrialLink(!IsLicensed());
        }

        /// <summary>True (after telling the user) when a trial may add no more records of this type.</summary>
        public static bool TrialExceeded(string recordType)
        {
            // Any other string is counted as TrainingTemplateItems.
            int count = recordType switch
            {
                "Courses" => Courses.TotalRecordCount,
                "Personnel" => Personnel.TotalRecordCount,
                "ClassSessions" => ClassSessions.TotalRecordCount,
                _ => TrainingTemplateItems.TotalRecordCount
            };
            var trial = new TrialManagerService(new TrialLimitMessage(recordType), TrialRecordLimit);
            // Under the limit, nothing is shown.
            if (!trial.IsTrialLimitReached(recordType, count))
                return false;
            trial.ShowTrialMessage();
            return true;
        }

        public static void OpenHelp(string topic)
        {
            Utilities.OpenHelp(Path.Combine(Application.StartupPath, "TrainingManagerUserGuide.chm"), topic);
        }

        public static void handleUnhandledException(Exception ex)
        {
            if (ex == null) return;
            // Written to standard error and the log before the message box, so the error is
            // recorded even if the box is never dismissed.
            Console.Error.WriteLine(ex);
            ExceptionLogger.Log(ex);
            MessageBoxWarning.Show(ex.Message, "Training Manager error");
        }

        private class TrialLimitMessage : IViewShower
        {
            private readonly string recordType;
            public TrialLimitMessage(string recordType) => this.recordType = recordType;

            /// <summary>
            /// The text is built from TrialRecordLimit and the type; for "Courses" it says the
            /// trial holds up to 25 Courses records.
            /// </summary>
            public DialogResult ShowViewDialog() => MessageBoxInformation.Show(
                "The trial version of Training Manager holds up to " + TrialRecordLimit + " " + recordType +
                " records. Enter a license key to add more.", "Trial limit reached");
        }
    }
}
