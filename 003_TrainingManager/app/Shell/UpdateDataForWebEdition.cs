/*
 * Builds the data validation report as soon as the form is created. One Fetcher per record type
 * asks a shared ValidationReporter for that type's errors, and ValidationReporterService writes
 * them through a text file logger into a temp file. That file is then read back into ReportText
 * and a read-only text box. All of this runs synchronously in the constructor, so opening the form
 * waits for every check.
 */
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Krypton.Toolkit;
using TelreRo.Common.DAL;
using TelreRo.Common.Services;
using TelreRo.TrainingManager.BLL;

namespace TelreRo.TrainingManager.Forms
{
    /// <summary>About's Alt+F10: the data validation report to mend before a web edition export (ValidationReporterService).</summary>
    public class UpdateDataForWebEdition : KryptonForm
    {
        private static readonly string[] recordTypes =
            { "Courses", "CourseVersions", "Personnel", "Class Sessions", "Training Records", "Personnel Groups", "Course Categories", "Job Roles", "File Attachments" };

        public UpdateDataForWebEdition()
        {
            Text = "Data validation for the web edition";
            Size = new Size(700, 500);
            // The file name is fixed, so every opening of the form writes to and reads back the
            // same temp file.
            string file = Path.Combine(Path.GetTempPath(), "datavalidationlog.txt");
            var reporter = new ValidationReporter(TelreRoDatabase.ConnectionString, null);
            new ValidationReporterService(new TextFileLoggerService(new FileSystem(), file))
                .GenerateValidationReport(recordTypes.Select(t => (IDataFetcher)new Fetcher(reporter, t)).ToList());
            ReportText = File.ReadAllText(file);
            Controls.Add(new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill, Text = ReportText });
        }

        public string ReportText { get; }

        /// <summary>
        /// Adapts one record type to IDataFetcher; all fetchers share one reporter and differ only
        /// in TypeOfData.
        /// </summary>
        private class Fetcher : IDataFetcher
        {
            private readonly ValidationReporter reporter;
            public Fetcher(ValidationReporter reporter, string typeOfData) { this.reporter = reporter; TypeOfData = typeOfData; }
            public string TypeOfData { get; }
            public string GetDataValidationErrors() => reporter.GetDataValidationErrors(TypeOfData);
        }
    }
}
