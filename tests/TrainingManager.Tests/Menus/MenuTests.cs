/*
 * Drives the main window's menus end to end, clicking File, Tools and Help items and answering the
 * modal dialogs they open. Run starts a 50 ms WinForms timer before the action. While a modal
 * dialog blocks the action's call, the timer's ticks find newly shown modal forms. They record and
 * accept message boxes into the shared static Messages list and pass other dialogs to a test's
 * answer callback. Click reuses one main window through MainView, and tests then check Messages,
 * saved settings and database contents.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using FirebirdSql.Data.FirebirdClient;
using Krypton.Toolkit;
using TelreRo.Common;
using TelreRo.Common.DAL;
using TelreRo.Common.Forms;
using TelreRo.Common.Services.IntegrationTests;
using TelreRo.TrainingManager;
using TelreRo.TrainingManager.Forms;
using Xunit;

namespace TrainingManager.Tests.Menus
{
    public class MenuTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so this runs before each one: it re-creates
        /// the Bll fixture, then blocks in a throwaway modal form.
        /// </summary>
        public MenuTests()
        {
            new Bll.BllFixture();
            // a dialog answer another test left waiting takes this dialog, not the menus' dialogs
            using var sink = new Form { ShowInTaskbar = false };
            // The 400 ms timer closes the sink from inside the message loop that ShowDialog runs,
            // so ShowDialog returns after about that long.
            using var t = new Timer { Interval = 400 };
            t.Tick += (s, e) => sink.Close();
            t.Start();
            sink.ShowDialog();
        }

        /// <summary>
        /// Static, so it keeps every message box text from all tests in the order shown; assertions
        /// read its newest entries or search it with Contains.
        /// </summary>
        static readonly List<string> Messages = new List<string>();

        /// <summary>
        /// Reads a private instance field by name through reflection; if the name is wrong GetField
        /// returns null and the call throws NullReferenceException.
        /// </summary>
        static T Field<T>(object o, string name) =>
            (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        /// <summary>Runs act; each modal dialog it opens goes to answer, message boxes get their first button (OK/Yes), others are closed.</summary>
        static void Run(Action act, Action<Form> answer)
        {
            // HashSet.Add returns false for a form already handled, so a dialog that stays open
            // across ticks is dealt with only once.
            var seen = new HashSet<Form>();
            // Keeps only the first exception an answer throws (set through ??=), rethrown once act
            // has returned.
            Exception error = null;
            // The ticks are raised on the UI thread by the message loop of whatever modal dialog
            // is open, which is how dialogs opened inside act are reached while act is blocked.
            using var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                try
                {
                    // ToList snapshots the matching forms; if OpenForms changes during the
                    // enumeration the catch below drops that tick and the next one tries again.
                    // BeginInvoke lets the tick return before the dialog is handled.
                    foreach (var f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible && seen.Add(f)).ToList())
                        f.BeginInvoke((Action)(() =>
                        {
                            // Message boxes are matched by type name; their text and buttons come
                            // from the private fields msgbox_text and buttons, and button 0 is
                            // clicked.
                            if (f.GetType().Name == "MessageBoxForm")
                            {
                                // The text is recorded before the click, because the click closes
                                // the box.
                                Messages.Add(Field<string>(f, "msgbox_text"));
                                Field<Button[]>(f, "buttons")[0].PerformClick();
                            }
                            else if (answer == null || f is EvaluationForm) f.Close();
                            else try { answer(f); } catch (Exception x) { error ??= x; f.Close(); } // fails the test, leaves no dialog open
                        }));
                }
                catch (InvalidOperationException) { }
            };
            // Started before act, so it is already ticking when the first dialog opens.
            timer.Start();
            act();
            // Rethrown here so the test fails on its own call stack rather than inside a dialog's
            // message loop.
            if (error != null) throw new InvalidOperationException("A dialog's answer failed", error);
        }

        static Main MainView
        {
            get
            {
                // A window is built only when none exists or the last was disposed; with a null
                // answer, Run closes any non-message dialog the constructor opens.
                if (!(Program.MainView is { IsDisposed: false })) Run(() => Program.MainView = new Main(new Form()), null);
                return Program.MainView;
            }
        }

        /// <summary>Clicks menu › item of the main window as a user would.</summary>
        static Main Click(string menu, string item, Action<Form> answer)
        {
            // Both Click and MainView fetch the same shared window, so state left by one test is
            // seen by the next.
            var main = MainView;
            Run(() =>
            {
                main.Show();
                // Ampersands are stripped so "&File" matches "File"; First throws if the menu or
                // item is not found.
                var top = main.MainMenuStrip.Items.OfType<ToolStripMenuItem>().First(i => i.Text.Replace("&", "") == menu);
                top.DropDownItems.OfType<ToolStripMenuItem>().First(i => i.Text.Replace("&", "") == item).PerformClick();
            }, answer);
            // Returned so a test can inspect the window's private fields after the click.
            return main;
        }

        static void Wait(Func<bool> done)
        {
            // Pumps messages with DoEvents until done is true or 60 seconds pass; it does not
            // throw on timeout, so callers assert the condition afterwards.
            var clock = Stopwatch.StartNew();
            while (!done() && clock.Elapsed.TotalSeconds < 60) Application.DoEvents();
        }

        [Fact]
        public void BackupThenRestoreTheDatabase()
        {
            // A new GUID name in the temp folder keeps each run's backup file apart.
            string backup = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".tbk");
            string copy = Path.Combine(Path.GetDirectoryName(TestDatabase.TrainingManagerPath), "menus_restored.fdb");
            // The connection must point at the test database before File › Backup runs, since the
            // backup is taken from it.
            TelreRoDatabase.SetConnection(DatabaseType.Local, TestDatabase.TrainingManagerPath, "localhost", "", 3050, "masterkey");
            // The backup dialog gets the file path and OK; the outcome message box is recorded by
            // Run.
            Click("File", "Backup", f =>
            {
                Field<KryptonTextBox>(f, "textBoxFile").Text = backup;
                Field<KryptonButton>(f, "buttonOk").PerformClick();
            });
            Assert.Contains("backed up", Messages.Last());
            // A successful backup stores the chosen file's folder as the default backup directory.
            Assert.Equal(Path.GetDirectoryName(backup), AppSettings.Default.DefaultBackupDirectory);

            // Switched to the copy's path so the restore writes into the copy, not into the test
            // database.
            TelreRoDatabase.SetConnection(DatabaseType.Local, copy, "localhost", "", 3050, "masterkey");
            // The restore form is shown non-modally, so the test fills its fields itself;
            // RestoreCompleted sets done.
            var restore = new RestoreDatabase(Path.GetTempPath(), ".tbk");
            bool done = false;
            restore.RestoreCompleted += (s, e) => done = true;
            try
            {
                // Wait runs inside Run so message boxes the restore shows are answered while
                // messages are pumped.
                Run(() =>
                {
                    restore.Show();
                    Field<TextBox>(restore, "textBoxBackupFile").Text = backup;
                    Field<KryptonButton>(restore, "buttonOk").PerformClick();
                    Wait(() => done);
                }, null);
                Assert.True(done);
                // The copy must hold as many Personnel rows as the source, and its newest
                // SystemLog row, ordered by the first column, must be the restore notice.
                Assert.Equal(Bll.BllFixture.Scalar("SELECT COUNT(*) FROM \"Personnel\""), Scalar(copy, "SELECT COUNT(*) FROM \"Personnel\""));
                Assert.Equal("The database has been restored from a backup.", Scalar(copy, "SELECT FIRST 1 \"LogValue\" FROM \"SystemLog\" ORDER BY 1 DESC"));
            }
            finally
            {
                restore.Close();
                File.Delete(backup);
                // Pooled connections would keep the copy open, so they are cleared before the
                // drop.
                FbConnection.ClearAllPools();
                // The copy is dropped only if its file exists or the restore reported completion.
                if (File.Exists(copy) || done) FbConnection.DropDatabase(TestDatabase.ConnectionString(copy));
                // Points the program back at the shared test database for later tests.
                TelreRoDatabase.ConnectionString = TestDatabase.TrainingManager;
            }
        }

        /// <summary>
        /// Opens its own connection to the given database file; the using closes it when the method
        /// returns.
        /// </summary>
        static object Scalar(string db, string sql)
        {
            using var c = new FbConnection(TestDatabase.ConnectionString(db));
            c.Open();
            return new FbCommand(sql, c).ExecuteScalar();
        }

        [Fact]
        public void ConnectionSettingsAreSavedAndReadBack()
        {
            var s = AppSettings.Default;
            // The five settings are saved as a tuple so the finally block can write them back.
            var old = (s.DBType, s.RemoteDatabase, s.DBName, s.DBPort, s.DBPasswordHash);
            string shown = null;
            s.FirstRun = false;
            FormClosingEventHandler stay = (o, e) => e.Cancel = true; // the program exits after the change: not the tests
            MainView.FormClosing += stay;
            try
            {
                // The password the dialog shows is captured before the fields are changed to a
                // remote connection.
                Click("Tools", "Database Connection", f =>
                {
                    shown = Field<KryptonTextBox>(f, "textBoxPassword").Text;
                    Field<KryptonComboBox>(f, "comboBoxType").SelectedItem = DatabaseType.Remote;
                    Field<KryptonTextBox>(f, "textBoxServer").Text = "dbhost";
                    Field<KryptonTextBox>(f, "textBoxAlias").Text = "tm";
                    Field<NumericUpDown>(f, "numericPort").Value = 3051;
                    Field<KryptonTextBox>(f, "textBoxPassword").Text = "secret";
                    Field<KryptonButton>(f, "buttonOk").PerformClick();
                });
                // Lets work posted during the OK handling run before the settings are checked.
                Application.DoEvents();
                // When no password hash had been saved, the dialog must show the default password;
                // otherwise the comparison holds by itself.
                Assert.Equal(old.DBPasswordHash == "" ? "masterkey" : shown, shown);
                // Reload rereads the stored settings, so the check covers what was persisted, not
                // only what is in memory.
                s.Reload();
                // The password is checked through Program.DatabasePassword rather than the stored
                // hash field.
                Assert.Equal((DatabaseType.Remote, "dbhost", "tm", 3051, "secret"), (s.DBType, s.RemoteDatabase, s.DBName, s.DBPort, Program.DatabasePassword));
                Program.ConnectDatabase();
                // The alias becomes Database and the server becomes DataSource in the string
                // ConnectDatabase builds from the reloaded settings.
                Assert.Equal("User=SYSDBA;Password=secret;Database=tm;DataSource=dbhost;Port=3051;Dialect=3;Charset=UTF8", TelreRoDatabase.ConnectionString);
            }
            finally
            {
                // Program.MainView is the same window that received the handler through MainView.
                Program.MainView.FormClosing -= stay;
                (s.DBType, s.RemoteDatabase, s.DBName, s.DBPort, s.DBPasswordHash) = old;
                // Saving here puts the settings file back to its earlier values.
                s.Save();
                TelreRoDatabase.ConnectionString = TestDatabase.TrainingManager;
            }
        }

        [Fact]
        public void PasswordChangeNeedsTheConfirmationAndHelpSaysItsFileIsMissing()
        {
            // Two OK clicks in one answer: the first, with a mismatched confirmation, must show an
            // error and leave the dialog open for the second.
            Click("File", "Change Password", f =>
            {
                foreach (var box in new[] { "textBoxLogin", "textBoxCurrent", "textBoxNew" }) Field<KryptonTextBox>(f, box).Text = "admin";
                Field<KryptonTextBox>(f, "textBoxConfirm").Text = "other";
                Field<KryptonButton>(f, "buttonOk").PerformClick();
                Field<KryptonTextBox>(f, "textBoxConfirm").Text = "admin";
                Field<KryptonButton>(f, "buttonOk").PerformClick();
            });
            // The last two messages must be the mismatch error and then the success notice, in
            // that order.
            Assert.Equal(new[] { "The passwords do not match.", "The password has been changed." }, Messages.Skip(Messages.Count - 2));
            // A null answer closes any non-message dialog; only the message box about the help
            // file is expected.
            Click("Help", "Contents", null);
            Assert.Equal("The help file TrainingManagerUserGuide.chm is not installed.", Messages.Last());
        }

        [Fact]
        public void FailedBackupKeepsItsDialogOpen()
        {
            bool open = false;
            Click("File", "Backup", f =>
            {
                Field<KryptonTextBox>(f, "textBoxFile").Text = "/nonexistent/x.tbk";
                Field<KryptonButton>(f, "buttonOk").PerformClick();
                // Posted so the check runs after OK's handling: a failed backup must leave the
                // dialog visible; Cancel then closes it so Run can return.
                f.BeginInvoke((Action)(() => { open = f.Visible; f.DialogResult = DialogResult.Cancel; }));
            });
            Assert.True(open);
        }

        [Fact]
        public void PasswordChangeWithNoLoginNameIsRefused()
        {
            Click("File", "Change Password", f =>
            {
                // Every field but the login name is filled, which must be refused with an access
                // message.
                foreach (var box in new[] { "textBoxCurrent", "textBoxNew", "textBoxConfirm" }) Field<KryptonTextBox>(f, box).Text = "admin";
                Field<KryptonButton>(f, "buttonOk").PerformClick();
            });
            Assert.Equal("You do not have access to change the password for the selected user.", Messages.Last());
        }

        [Fact]
        public void LicenceFormRefusesAKeyAndTheTrialGoesOn()
        {
            bool enabled = true;
            var main = Click("Help", "Enter License Key", f =>
            {
                Field<TextBox>(f, "textBoxLicenseKey").Text = "130000001";
                // Read right after the key is typed; the button must stay disabled for this key.
                enabled = Field<KryptonButton>(f, "buttonEnterLicenseKey").Enabled;
                f.Close();
            });
            Assert.False(enabled);
            Assert.False(Program.IsLicensed());
            // The trial-mode menu item still shows after the refused key.
            Assert.True(Field<ToolStripMenuItem>(main, "TrialModeToolStripMenuItem").Available);
        }

        [Fact]
        public void AboutOpensTheFolderOfTheUserSettingsFile()
        {
            // Saving makes the user settings file exist in the folder the link opens.
            AppSettings.Default.Save();
            // The folder string XdgOpen returns for the link is checked for user.config.
            string folder = Tests.Bll.BllFixture.XdgOpen(() => Click("Help", "About Training Manager", f =>
            {
                // The link's private click handler is invoked with a null sender and empty
                // arguments.
                f.GetType().GetMethod("kryptonLinkLabelConfigFileFolder_LinkClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { null, EventArgs.Empty });
                f.Close();
            }));
            Assert.True(File.Exists(Path.Combine(folder, "user.config")));
        }

        [Fact]
        public void AboutExportsTheWebEditionFilesAndRunsTheIntegrationTests()
        {
            // A fresh temp folder receives the exported files.
            var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"))).FullName;
            Click("Help", "About Training Manager", f =>
            {
                // This answer gets the About form first and the folder picker opened by Export
                // afterwards.
                if (f is AboutForm)
                {
                    Field<KryptonButton>(f, "kryptonButtonExport").PerformClick();
                    // Alt+T is sent through Control.OnKeyDown; the test then expects an
                    // IntegrationTestRunner window to be open.
                    typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(f, new object[] { new KeyEventArgs(Keys.Alt | Keys.T) });
                    f.Close();
                    return;
                }
                // The folder picker's form holds its FolderBrowserDialog in a private field named
                // owner; the temp folder is set there and the form closed with OK.
                Field<FolderBrowserDialog>(f, "owner").SelectedPath = dir;
                f.DialogResult = DialogResult.OK;
            });
            Assert.Contains("Export operation completed.", Messages);
            // The export must also write a validation log under Logs, and the personnel file must
            // list the admin user.
            Assert.True(File.Exists(Path.Combine(dir, "Logs", "datavalidationlog.txt")));
            Assert.Contains("admin", File.ReadAllText(Path.Combine(dir, "PersonnelForWebEdition.csv")));
            Assert.True(File.Exists(Path.Combine(dir, "CoursesForWebEdition.csv")));
            var runner = Application.OpenForms.OfType<IntegrationTestRunner>().Last();
            // Every integration test in the runner's list must show Passed.
            Assert.All(Field<ListBox>(runner, "list").Items.Cast<IIntegrationTest>(), t => Assert.Equal("Passed", t.DisplayResult));
            runner.Close();
        }
    }
}
