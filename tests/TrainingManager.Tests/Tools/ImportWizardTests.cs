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
        /// <summary>Runs the wizard as a user does: file, mapping of column i to labels[i], Import; returns the step-3 control.</summary>
        static ImportProcess Import(string recordType, string csv, params string[] labels)
        {
            var file = Path.Combine(Path.GetTempPath(), Unique("import") + ".csv");
            File.WriteAllText(file, csv);
            using var form = new ImportForm(recordType);
            form.Show();
            Field<ImportDataSource>(form, "importDataSource1").FileName = file;
            Raise(form, "buttonNext_Click");
            Application.DoEvents();
            var map = Field<ListView>(form.importFieldMapping1, "listViewFieldMap");
            for (int i = 0; i < labels.Length; i++) map.Items[i].SubItems[1].Text = labels[i];
            Raise(form, "buttonNext_Click");
            Application.DoEvents();
            form.importProcess1.Import();
            return form.importProcess1;
        }

        static string Label(ImportProcess p, string name) => Field<Label>(p, name).Text;

        [Fact]
        public void PersonnelImportReportsTheRowWithoutAName()
        {
            string n1 = Unique("P"), n2 = Unique("P");
            var p = Import("PersonnelView", $"Number,First,Last,Job\n{n1},Ann,Smith,Welder\n{n2},,,Welder\n", "Personnel Number", "First Name", "Last Name");
            Assert.Equal("Imported records: 1", Label(p, "labelImportedRecords"));
            Assert.Equal("Skipped records: 1", Label(p, "labelSkippedRecords"));
            Assert.Equal("Smith", Scalar($"select \"LastName\" from \"Personnel\" where \"PersonnelBarcode\" = '{n1}'"));
            Assert.Contains("name", File.ReadAllText(BusinessEntityImporterBase.ImportErrorLog.FullName));
        }
    }
}
