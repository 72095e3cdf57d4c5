using System.IO;
using System.Windows.Forms;
using TelreRo.TrainingManager;
using TelreRo.TrainingManager.BLL;
using TelreRo.TrainingManager.UserControls;
using Xunit;
using static TrainingManager.Tests.Bll.BllFixture;
using static TrainingManager.Tests.PersonnelTab.PersonnelFixture;

namespace TrainingManager.Tests.ToolsTab
{
    [Collection("Bll")]
    public class ImportWizardTests : IClassFixture<PersonnelTab.PersonnelFixture>
    {
        public ImportWizardTests() => Program.MainView.Show();

        /// <summary>Runs the wizard as a user does: file, mapping of column i to labels[i], Import; returns the step-3 control.</summary>
        static ImportProcess Import(string recordType, string csv, params string[] labels)
        {
            // The form is disposed on return. Callers read only label texts from the returned
            // control.
            using var form = Open(recordType, csv, labels);
            form.importProcess1.Import();
            return form.importProcess1;
        }

        /// <summary>The wizard at its Import step: file chosen, column i mapped to labels[i].</summary>
        static ImportForm Open(string recordType, string csv, params string[] labels)
        {
            // A unique name keeps repeated runs from reading each other's file.
            var file = Path.Combine(Path.GetTempPath(), Unique("import") + ".csv");
            File.WriteAllText(file, csv);
            var form = new ImportForm(recordType);
            form.Show();
            var source = Field<ImportDataSource>(form, "importDataSource1");
            bool semicolons = csv.Contains(";");   // a ;-file is also read with the {none} text qualifier
            // A '|' anywhere in the text, even inside a value, selects the pipe. Otherwise ';'
            // wins over ','.
            source.FieldDelimiter = csv.Contains("|") ? '|' : semicolons ? ';' : ',';
            // '\0' means no qualifier, so quotes stay in the value: "Welding" basics is stored
            // with its quotes.
            source.TextQualifier = semicolons ? '\0' : '"';
            source.FileName = file;
            // The first Next goes from choosing the file to field mapping. DoEvents lets the
            // mapping list fill before its items are indexed.
            Raise(form, "buttonNext_Click");
            Application.DoEvents();
            var map = Field<ListView>(form.importFieldMapping1, "listViewFieldMap");
            // Only the first labels.Length columns are mapped, so Job in the first test stays
            // unmapped.
            for (int i = 0; i < labels.Length; i++) map.Items[i].SubItems[1].Text = labels[i];
            // The second Next reaches the Import step.
            Raise(form, "buttonNext_Click");
            Application.DoEvents();
            return form;
        }

        static string Label(ImportProcess p, string name) => Field<Label>(p, name).Text;

        [Fact]
        public void PersonnelImportReportsTheRowWithoutAName()
        {
            string n1 = Unique("P"), n2 = Unique("P");
            // The second row has no first or last name. It is skipped and logged as "Record 2".
            var p = Import("PersonnelView", $"Number,First,Last,Job\n{n1},Ann,Smith,Welder\n{n2},,,Welder\n", "Personnel Number", "First Name", "Last Name");
            Assert.Equal("Imported records: 1", Label(p, "labelImportedRecords"));
            Assert.Equal("Skipped records: 1", Label(p, "labelSkippedRecords"));
            Assert.Equal("Smith", Scalar($"select \"LastName\" from \"Personnel\" where \"PersonnelBarcode\" = '{n1}'"));
            Assert.Contains("Record 2 skipped (MissingFirstAndLastNameException)", File.ReadAllText(BusinessEntityImporterBase.ImportErrorLog.FullName));
        }

        [Fact]
        public void DelimiterTypedOutsideTheListSplitsTheColumns()
        {
            string n = Unique("P");
            var p = Import("PersonnelView", $"Number|First|Last\n{n}|Ann|Pipe\n", "Personnel Number", "First Name", "Last Name");
            Assert.Equal("Imported records: 1", Label(p, "labelImportedRecords"));
            Assert.Equal("Pipe", Scalar($"select \"LastName\" from \"Personnel\" where \"PersonnelBarcode\" = '{n}'"));
        }

        [Fact]
        public void SecondImportListsOnlyItsOwnSkippedRows()
        {
            using var form = Open("PersonnelView", $"Number,First,Last\n{Unique("P")},,\n", "Personnel Number", "First Name", "Last Name");
            File.Delete(BusinessEntityImporterBase.ImportErrorLog.FullName); // no skipped rows before this run's first import
            form.importProcess1.Import();
            // The same form imports twice. The log must then hold one line, so each run must start
            // the log afresh rather than append to it.
            form.importProcess1.Import();
            Assert.Single(File.ReadAllLines(BusinessEntityImporterBase.ImportErrorLog.FullName));
        }

        [Fact]
        public void CourseImportAddsCoursesWithTheirCategory()
        {
            string n = Unique("C"), cat = Unique("Cat ");
            var p = Import("CoursesView", $"Title;Number;Category\n\"Welding\" basics;{n};{cat}\n", "Course Title", "Course Number", "Course Category");
            Assert.Equal("Imported records: 1", Label(p, "labelImportedRecords"));
            Assert.Equal("\"Welding\" basics", Scalar($"select \"CourseTitle\" from \"Courses\" where \"CourseNumber\" = '{n}'"));
            Assert.Equal(cat, Scalar($"select g.\"CourseCategoryName\" from \"Courses\" c join \"CourseCategory\" g on g.\"CourseCategoryID\" = c.\"CourseCategory_ID\" where c.\"CourseNumber\" = '{n}'"));
        }

        [Fact]
        public void TrainingRecordImportFindsPersonAndCourse()
        {
            string pn = Unique("P"), cn = Unique("C");
            Import("PersonnelView", $"n,f,l\n{pn},Al,Bo\n", "Personnel Number", "First Name", "Last Name");
            Import("CoursesView", $"n,t\n{cn},Safety\n", "Course Number", "Course Title");
            // The person and the course are imported first, because the transcript row finds them
            // by their numbers.
            var p = Import("TranscriptView", $"who,what,when,score\n{pn},{cn},2024-03-04,88\n", "Personnel Number", "Course Number", "Begin Date", "Score");
            Assert.Equal("Imported records: 1", Label(p, "labelImportedRecords"));
            Assert.Equal(88m, System.Convert.ToDecimal(Scalar($"select t.\"Score\" from \"Transcript\" t join \"Personnel\" p on p.\"PersonnelID\" = t.\"Personnel_ID\" where p.\"PersonnelBarcode\" = '{pn}'")));
        }
    }
}
