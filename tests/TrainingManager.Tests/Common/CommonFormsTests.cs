using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Krypton.Toolkit;
using TelreRo.Common;
using TelreRo.Common.BLL;
using TelreRo.Common.DAL;
using TelreRo.Common.Forms;
using TelreRo.Common.Forms.Controls;
using Xunit;

namespace TrainingManager.Tests.Common
{
    public class CommonFormsTests
    {
        public CommonFormsTests() => TelreRoDatabase.ConnectionString = TestDatabase.TrainingManager;

        static T Field<T>(object o, string name) =>
            (T)o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);

        [Fact]
        public void TreeViewFillsFromSelfReferencingTable()
        {
            var t = new DataTable();
            t.Columns.Add("ID", typeof(int));
            t.Columns.Add("PARENTID", typeof(int));
            t.Columns.Add("NAME");
            t.Rows.Add(1, 0, "Safety");
            t.Rows.Add(2, 1, "Fire");
            t.Rows.Add(3, 0, "HR");
            var tree = new KZTreeView();
            tree.Nodes.Add("0", "All");
            tree.FillRecursiveTreeView(t, null, 0, "PARENTID", "ID", "NAME", true);
            Assert.Equal(new[] { "HR", "Safety" }, tree.Nodes[0].Nodes.Cast<TreeNode>().Select(n => n.Text));
            Assert.Equal("Fire", tree.Nodes[0].Nodes["1"].Nodes[0].Text);
        }

        [Fact]
        public void MessageFormShowsYesNoWarning()
        {
            using var form = new KZMessageForm(KZMessageForm.KZDialogType.CriticalWarning) { HeaderText = "Delete?", ResultType = KZDialogResultType.YesNo };
            form.Show();
            var yes = Field<KryptonButton>(form, "buttonOk");
            Assert.True(form.Visible);
            Assert.Equal(("Yes", DialogResult.Yes), (yes.Text, yes.DialogResult));
        }

        class Source : ExportDataSourceBase
        {
            public Source(DataTable data) : base(TestDatabase.TrainingManager) { DataSource = data; SelectedRecordType = "T" + Guid.NewGuid().ToString("N"); }
            public override void GetData() { }
        }

        [Fact]
        public void TemplateFormSavesChosenColumns()
        {
            var data = new DataTable();
            data.Columns.Add("A");
            data.Columns.Add("B");
            data.Columns.Add("C");
            data.Columns.Add("D");
            var source = new Source(data);
            using var form = new ExportTemplateForm(source);
            form.Show();
            var fields = Field<DataTable>(form, "fields");
            fields.Rows[0]["Export"] = false;
            fields.Rows[2]["Header"] = "Cee";
            fields.Rows[3]["Header"] = DBNull.Value; // a cleared cell
            Field<KryptonButton>(form, "buttonOk").PerformClick();
            var saved = new ExportTemplates(TestDatabase.TrainingManager);
            saved.Where.RECORDTYPE.Value = source.SelectedRecordType;
            Assert.True(saved.Query.Load());
            Assert.Equal("NEW", saved.TEMPLATENAME);
            Assert.Equal(new[] { "B", "C=Cee", "D=" }, saved.s_FIELDLIST.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries));
        }
        [Fact]
        public void ReportOptionsListsFilteredReportsAndSavesLogoChoice()
        {
            var name = "UI " + Guid.NewGuid().ToString("N");
            var report = new Reports(TestDatabase.TrainingManager);
            report.AddNew();
            report.REPORTNAME = name;
            report.SHOWLOGO = 1;
            report.PAGEBREAK = 0;
            report.Save();
            using var form = new Form();
            using var cleanup = new Cleanup(() => Bll.BllFixture.Scalar($"delete from REPORTS where REPORTNAME = '{name}'")); // the Reports tab lists every row
            var options = new ReportOptions { ReportFilter = "REPORTNAME <> 'Course Catalog'" };
            form.Controls.Add(options);
            form.Show();
            options.LoadData(name);
            var names = Field<KryptonListBox>(options, "kryptonListBoxReports").Items.Cast<DataRowView>().Select(r => ((string)r["REPORTNAME"]).Trim()).ToList();
            Assert.Contains(name, names);
            Assert.DoesNotContain("Course Catalog", names);
            options.ShowLogo = false;
            var saved = new Reports(TestDatabase.TrainingManager);
            saved.Where.REPORTNAME.Value = name;
            saved.Query.Load();
            Assert.Equal(0, saved.SHOWLOGO);
        }
    }
    sealed class Cleanup : IDisposable { readonly Action a; public Cleanup(Action a) => this.a = a; public void Dispose() => a(); }
}
