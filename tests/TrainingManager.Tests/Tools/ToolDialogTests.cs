/*
 * Exercises the Tools dialogs: data export, report and email-template options, and the pick-list
 * manager. Their dialogs are modal and block the test thread, so Replies is called first. It
 * queues one action per expected dialog, and a timer then polls the open forms and applies each
 * action in turn as the next modal form appears. Private click handlers are run through Raise, and
 * private controls are reached through Field.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TelreRo.Common.DAL;
using TelreRo.Common.Forms;
using TelreRo.Common.Presenters;
using TelreRo.TrainingManager.BLL;
using TelreRo.TrainingManager.Forms;
using TelreRo.TrainingManager.UserControls;
using Xunit;
using static TrainingManager.Tests.Bll.BllFixture;
using static TrainingManager.Tests.PersonnelTab.PersonnelFixture;

namespace TrainingManager.Tests.ToolsTab
{
    [Collection("Bll")]
    public class ToolDialogTests : Answering, IClassFixture<PersonnelTab.PersonnelFixture>
    {
        /// <summary>Answers the coming modal dialogs in turn, each by its action.</summary>
        static void Replies(params Action<Form>[] acts)
        {
            var queue = new Queue<Action<Form>>(acts);
            Form last = null;
            var timer = Scoped(new Timer { Interval = 50 });
            timer.Tick += (s, e) =>
            {
                // This picks the most recently opened form that is both modal and visible.
                var f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal && x.Visible && x != last);
                if (f == null) return;
                queue.Dequeue()(f);
                // Once the last action has run, the timer is disposed so it stops polling.
                if (queue.Count == 0) timer.Dispose();
            };
            timer.Start();
        }

        /// <summary>
        /// Setting DialogResult closes a modal form with that result.
        /// </summary>
        static Action<Form> Say(DialogResult r) => f => f.DialogResult = r;

        [Theory]
        [InlineData(0, "Course Title\nIndependent Study")]
        [InlineData(1, "<Data ss:Type=\"String\">Course Title</Data>")]
        [InlineData(2, "<Course_x0020_Title>")]
        public void ExportWritesTheChosenRecordTypeInEachFormat(int format, string expected)
        {
            var file = Path.Combine(Path.GetTempPath(), Unique("export"));
            // The field list limits the export to the course title, under the caption each format
            // is checked for.
            Scalar("update EXPORTTEMPLATES set FIELDLIST = 'COURSETITLE=Course Title' where RECORDTYPE = 'Courses'");
            var presenter = new ExportDataPresenter(new ExportDataSource(TelreRoDatabase.ConnectionString));
            Exception error = null;
            Replies(f =>
            {
                Field<ComboBox>(f, "comboBoxFormat").SelectedIndex = format;
                Field<TextBox>(f, "textBoxFile").Text = file;
                // BeginInvoke lets the tick handler return before the export runs, so the
                // follow-up dialog can be answered on a later tick. Any exception is kept and the
                // form closed, so OpenForm returns and the test fails on it.
                f.BeginInvoke((Action)(() => { try { Raise(f, "buttonOk_Click"); } catch (Exception ex) { error = ex; f.Close(); } }));   // the Export button
            }, Say(DialogResult.No));
            presenter.OpenForm("Courses");
            Assert.Null(error);
            // The format index chooses the extension: 0 gives .csv, 1 gives .xls and 2 gives .xml.
            Assert.Contains(expected, File.ReadAllText(Path.ChangeExtension(file, new[] { ".csv", ".xls", ".xml" }[format])));
        }

        [Fact]
        public void OptionsChangesAreSavedAndReadBack()
        {
            using var options = new Options();
            // The filter is set before LoadData, so Audit Trail must be missing from the list.
            options.reportOptions1.ReportFilter = "REPORTNAME <> 'Audit Trail'";
            options.reportOptions1.LoadData("Course Catalog");
            options.Show();
            Assert.DoesNotContain("Audit Trail", Field<ListBox>(options.reportOptions1, "kryptonListBoxReports").Items.Cast<System.Data.DataRowView>().Select(r => r["REPORTNAME"]));
            string header = Unique("ACME ");
            Replies(f => { ((EditText)f).ValueText = header; f.DialogResult = DialogResult.OK; });
            Raise(options.reportOptions1, "kryptonButtonNewHeader_Click");
            options.reportOptions1.ShowLogo = false;
            // ShowLogo is saved as soon as it is set, so the row is expected to read back as the
            // new header followed by "|0".
            Assert.Equal(header + "|0", Scalar("select HEADER || '|' || SHOWLOGO from REPORTS where REPORTNAME = 'Course Catalog'"));
            options.reportOptions1.ShowLogo = true;

            options.SelectTab("tabPageEmailTemplate");
            var mail = Field<EmailTemplateControl>(options, "emailTemplate1");
            mail.LoadData();
            mail.Subject = header;
            options.SaveChanges();
            Assert.Equal(header, Scalar("select \"Subject\" from \"EmailTemplates\" where \"TemplateName\" = 'Training Notification'"));
        }

        [Fact]
        public void PickListValueIsAddedRenamedAndKeptWhileInUse()
        {
            using var manager = new SelectionFieldsManager();
            manager.Show();
            foreach (ListViewItem i in Field<ListView>(manager, "listViewPickLists").Items) i.Selected = i.Text == "5";   // Training Location
            var values = Field<ListView>(manager, "listViewSelectionValues");
            // Rows are matched on the third column's text.
            ListViewItem Item(string text) => values.Items.Cast<ListViewItem>().SingleOrDefault(i => i.SubItems[2].Text == text);
            void Select(string text) { foreach (ListViewItem i in values.Items) i.Selected = i.SubItems[2].Text == text; }
            string name = Unique("Room ");
            Replies(f => { ((SelectionFieldValue)f).SelectionFieldValueText = name; f.DialogResult = DialogResult.OK; });
            Raise(manager, "buttonAddSelectionValue_Click");
            Select(name);
            // The second reply answers the confirmation that follows the rename.
            Replies(f => { ((SelectionFieldValue)f).SelectionFieldValueText = name + "B"; f.DialogResult = DialogResult.OK; }, Say(DialogResult.Yes));
            Raise(manager, "buttonEditSelectionValue_Click");
            int id = Convert.ToInt32(Item(name + "B").Text);

            // A course now uses the value as its default location, so deleting the value must be
            // refused.
            int c = (int)Scalar($"insert into \"Courses\" (\"CourseTitle\", \"Status_ID\", \"DefaultLocation_ID\", \"DateCreated\", \"DateUpdated\") values ('{name}', 15, {id}, 'now', 'now') returning \"CourseID\"");
            Scalar($"insert into \"CourseVersionHistory\" (\"Course_ID\", \"CourseVersion\", \"EffectiveDate\", \"RetrainingRequired\") values ({c}, 1, '2020-01-01', 1)");
            Select(name + "B");
            string warning = null;
            Replies(f => { warning = ((ConfirmRecordDelete)f).HeaderText; f.DialogResult = DialogResult.Cancel; });
            Raise(manager, "buttonDeleteSelectionValue_Click");
            // The warning counts the one course that refers to the value, and the value stays in
            // the list.
            Assert.StartsWith("There are 1 course or class session records", warning);
            Assert.NotNull(Item(name + "B"));
        }
    }
}
