using System.Data;
using System.IO;
using System.Linq;
using System.Xml;
using TelreRo.Common.BLL;
using TelreRo.Common.Export;
using MyGeneration.dOOdads;
using Xunit;

namespace TrainingManager.Tests.Core
{
    public class ExportTests
    {
        static DataTable Table()
        {
            var t = new DataTable("Courses");
            t.Columns.Add("CourseNumber");
            t.Columns.Add("Title");
            t.Columns.Add("Credits", typeof(decimal));
            t.Rows.Add("CRS1", "Safety, \"basic\"", 1.5m);
            return t;
        }

        [Fact]
        public void WritesEachFormat()
        {
            var file = Path.GetTempFileName();
            var export = new Export("Win");
            Assert.True(export.ExportDetails(Table(), ExportFormat.CSV, file));
            Assert.Equal(new[] { "CourseNumber,Title,Credits", "CRS1,\"Safety, \"\"basic\"\"\",1.5" }, File.ReadAllLines(file));

            Assert.True(export.ExportDetails(Table(), ExportFormat.Excel, file));
            var xls = new XmlDocument();
            xls.Load(file);
            var ns = new XmlNamespaceManager(xls.NameTable);
            ns.AddNamespace("ss", "urn:schemas-microsoft-com:office:spreadsheet");
            Assert.Equal("Courses", xls.SelectSingleNode("//ss:Worksheet/@ss:Name", ns).Value);
            Assert.Equal("Number", xls.SelectSingleNode("//ss:Row[2]/ss:Cell[3]/ss:Data/@ss:Type", ns).Value);

            Assert.True(export.ExportDetails(Table(), ExportFormat.XML, file));
            var read = new DataSet();
            read.ReadXml(file);
            Assert.Equal("Safety, \"basic\"", read.Tables["Courses"].Rows[0]["Title"]);

        }

        [Fact]
        public void TransformerAppliesSavedTemplate()
        {
            var template = new ExportTemplates(TestDatabase.AssetManager);
            template.AddNew();
            template.RECORDTYPE = "Courses";
            template.TEMPLATENAME = "T" + System.Guid.NewGuid().ToString("N").Substring(0, 8);
            template.s_FIELDLIST = "Title=Course Title\nMissing\nCourseNumber";
            template.Save();
            var loaded = new ExportTemplates(TestDatabase.AssetManager);
            loaded.Where.TEMPLATENAME.Value = template.TEMPLATENAME;
            loaded.Where.TEMPLATENAME.Operator = WhereParameter.Operand.Equal;
            Assert.True(loaded.Query.Load());

            var t = new ExportDataTransformer { SourceData = Table(), ExportTemplate = loaded };
            t.Transform();
            Assert.Equal(new[] { "Course Title", "CourseNumber" }, t.SourceData.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
            Assert.Equal("CRS1", t.SourceData.Rows[0][1]);

            var empty = new ExportTemplates(TestDatabase.AssetManager);
            empty.AddNew();
            t = new ExportDataTransformer { SourceData = Table(), ExportTemplate = empty };
            t.Transform();
            Assert.Equal(3, t.SourceData.Columns.Count);
        }

        [Fact]
        public void ExportsAssetManagerPersonnelWithSeededTemplate()
        {
            TelreRo.Common.DAL.TelreRoDatabase.ConnectionString = TestDatabase.AssetManager;
            var source = new AssetManager.BLL.AMExportDataSource(TestDatabase.AssetManager);
            Assert.Contains("Personnel", source.RecordTypes.Cast<string>());
            source.SelectedRecordType = "Personnel";
            source.GetData();
            var template = new ExportTemplates(TestDatabase.AssetManager);
            template.Where.TEMPLATENAME.Value = "Personnel list";
            template.Where.TEMPLATENAME.Operator = WhereParameter.Operand.Equal;
            Assert.True(template.Query.Load());
            var t = new ExportDataTransformer { SourceData = source.DataSource, ExportTemplate = template };
            t.Transform();
            var file = Path.GetTempFileName();
            Assert.True(new Export("Win").ExportDetails(t.SourceData, ExportFormat.CSV, file));
            Assert.Equal("Personnel Number,Last Name,First Name,E-mail", File.ReadLines(file).First());
        }

        [Fact]
        public void ExportsTrainingManagerCourses()
        {
            TelreRo.Common.DAL.TelreRoDatabase.ConnectionString = TestDatabase.TrainingManager;
            var source = new TelreRo.TrainingManager.BLL.ExportDataSource(TestDatabase.TrainingManager) { SelectedRecordType = "Courses" };
            source.GetData();
            var template = new ExportTemplates(TestDatabase.TrainingManager);
            template.AddNew();
            template.s_FIELDLIST = "COURSENUMBER=Course Number\nCOURSETITLE=Title\nDATECREATED";
            var t = new ExportDataTransformer { SourceData = source.DataSource, ExportTemplate = template };
            t.Transform();
            var file = Path.GetTempFileName();
            Assert.True(new TelreRo.Common.Forms.Export("Win").ExportDetails(t.SourceData, TelreRo.Common.Forms.Export.ExportFormat.formatExcel, file));
            Assert.Contains("<Data ss:Type=\"String\">Course Number</Data>", File.ReadAllText(file));
            Assert.Equal(typeof(string), t.SourceData.Columns["DATECREATED"].DataType);
        }
    }
}
