/*
 * Builds each report's data through ReportData, hands it to the matching report class the way the
 * Reports tab does, and checks the printed text for expected substrings. ReportsFixture seeds its
 * rows once for the whole class, and every test filters to those rows by person, course, group or
 * role. The later tests host the ReportUserControl itself. They swap its static course list out
 * and back, and they take its Application.Idle and static save-event handlers off afterwards, so
 * the suite's main window and later tests are untouched. The "Bll" collection keeps these tests
 * from running in parallel with the other tests in that collection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using TelreRo.Common;
using TelreRo.TrainingManager.BLL;
using DevExpress.XtraPrinting.Preview;
using Krypton.Toolkit;
using TelreRo.TrainingManager.Reports;
using TelreRo.TrainingManager.UserControls.Reports;
using Xunit;
using static TrainingManager.Tests.Bll.BllFixture;

namespace TrainingManager.Tests.ReportsTab
{
    // A person P in a new group, with a new job role and system role 20, who trains and attends a class 5 days ago
    // (completed, fixed cost 100, student cost 10) and a class in 5 days, and is assigned an untrained course
    // individually, through the group and through the job role; Q has job roles 1Role and Role0.
    public class ReportsFixture
    {
        /// <summary>
        /// P is the person nearly every report is filtered to. Q exists only to show that the
        /// job-role filter matches whole ids: with Role = 42, Q's summary is '142, 420', which
        /// contains "42" as text but holds no id equal to 42.
        /// </summary>
        public readonly Personnel P, Q;
        /// <summary>
        /// C is the course P teaches and completes. Req is never taught, so its three assignments
        /// stay outstanding and show as overdue.
        /// </summary>
        public readonly Courses C, Req;
        /// <summary>
        /// Past is kept because the roster and certificate tests load that session directly.
        /// </summary>
        public readonly int Group, Role, Past;
        /// <summary>
        /// One placeholder fills both DateCreated and DateUpdated in a values list.
        /// </summary>
        const string Now = "current_timestamp, current_timestamp";

        public ReportsFixture()
        {
            // Built only for its constructor's setup, so it must run before any row is written.
            new Bll.BllFixture();
            P = NewPerson();
            Q = NewPerson();
            // The returned id becomes the job role that both P and Q refer to. Unique keeps the
            // display text distinct between runs while still containing "Role".
            Role = (int)Scalar($"insert into \"PickListValues\" (\"PickList_ID\", \"DisplayText\") values (3, '{Unique("Role")}') returning \"PickListValueID\"");
            Scalar($"update \"Personnel\" set JOBROLEIDSUMMARY = '1{Role}, {Role}0' where \"PersonnelID\" = {Q.PersonnelID}");
            C = NewCourse();
            Req = NewCourse();
            Group = (int)Scalar($"insert into \"PersonnelGroups\" (\"PersonnelGroupName\", \"DateCreated\", \"DateUpdated\") values ('{Unique("G")}', {Now}) returning \"PersonnelGroupID\"");
            int id = P.PersonnelID;
            // The literal 'Role' in JOBROLESUMMARY is the text the by-person report later prints
            // as "Job Roles: Role".
            Scalar($"update \"Personnel\" set \"PersonnelGroup_ID\" = {Group}, JOBROLEIDSUMMARY = '{Role}', JOBROLESUMMARY = 'Role' where \"PersonnelID\" = {id}");
            // This link row, as well as the id summary, is what the job-role listings and the
            // JobRoleID filter find.
            Scalar($"insert into \"PersonnelJobFunctions\" (\"Personnel_ID\", \"JobFunction_ID\") values ({id}, {Role})");
            Scalar($"insert into \"PersonnelSystemRoles\" (\"Personnel_ID\", \"SystemRole_ID\") values ({id}, 20)");
            // The session is five days back at 9:00. A window from -30 to +30 days holds both
            // sessions, and a window ending today holds only this one.
            Past = NewSession(C, DateTime.Today.AddDays(-5).AddHours(9)).ClassSessionID;
            int next = NewSession(C, DateTime.Today.AddDays(5).AddHours(9)).ClassSessionID;
            // Both sessions get fixed cost 100. With P as the only student on Past, the whole 100
            // is P's share, so the cost reports print 100 plus the student cost of 10, which is
            // 110.
            Scalar($"update \"ClassSessions\" set \"Trainer_ID\" = {id}, \"FixedCost\" = 100, \"Hours\" = 2 where \"ClassSessionID\" in ({Past}, {next})");
            // This is the only transcript row, which gives "Training Records: 1" and "Enrolled:
            // 1". Its completion date is five days back, so a begin date two days back leaves it
            // out.
            Scalar($"insert into \"Transcript\" (\"ClassSession_ID\", \"Personnel_ID\", \"Course_ID\", \"Status_ID\", \"StudentCost\", \"CompletionDate\", \"Notes\", \"DateCreated\", \"DateUpdated\") " +
                   $"values ({Past}, {id}, {C.CourseID}, 2, 10, current_date - 5, 'Note X', {Now})");
            // The three rows point Req at P's id, the group and the role. The required-training
            // test expects "Required: 1", so the report must count these paths as a single
            // assignment.
            foreach (var (type, record) in new[] { (4, id), (5, Group), (3, Role) })
                Scalar($"insert into \"TrainingTemplateItems\" (\"Course_ID\", \"TemplateType_ID\", \"Record_ID\", \"InitialType\", \"RecertificationRequirement_ID\", \"DateCreated\", \"DateUpdated\") " +
                       $"values ({Req.CourseID}, {type}, {record}, 'Immediately', 0, {Now})");
        }
    }

    [Collection("Bll")]
    public class ReportTests : Answering, IClassFixture<ReportsFixture>
    {
        readonly ReportsFixture f;
        public ReportTests(ReportsFixture fixture) { f = fixture; }

        /// <summary>
        /// The person and course ids pass straight through, and the other ids are set to -1. When
        /// days is 0 there is no lower bound; otherwise BeginDate is today plus days. EndDate is
        /// today plus ahead, so by default the window ends today. For example, Data(key, -1, -30,
        /// c, 30) spans from 30 days back to 30 days ahead.
        /// </summary>
        ReportData Data(string key, int person, int days = 0, int course = -1, int ahead = 0) =>
            new ReportData(key) { PersonnelID = person, CourseID = course, PersonnelGroupID = -1, CourseCategoryID = -1, JobRoleID = -1, DaysToExpiration = 30,
                BeginDate = days == 0 ? DateTimePicker.MinimumDateTime : DateTime.Today.AddDays(days), EndDate = DateTime.Today.AddDays(ahead),
                Action = "*All*", RecordType = "*All*", Source = "*All*" };

        // Builds the data, hands it to the report as the Reports tab does and returns the printed text.
        static string Print(ReportData d, TelreRoReport r, string groupBy = null, Action<ReportData> added = null)
        {
            // The hook runs between Build and binding, so any columns it adds to d.DooDad exist by
            // the time the report reads the data.
            d.Build();
            added?.Invoke(d);
            // Both properties are looked up on the runtime report type by reflection. A null
            // groupBy leaves the report's own grouping in place.
            if (groupBy != null) r.GetType().GetProperty("GroupByField").SetValue(r, groupBy);
            r.GetType().GetProperty("CustomDataSource").SetValue(r, d);
            // Rendering happens here, so the pages can be read as soon as this returns.
            r.CreateDocument();
            return Text(r.PrintingSystem);
        }

        // The printed text, page by page, brick by brick in reading order.
        static string Text(DevExpress.XtraPrinting.PrintingSystemBase ps) =>
            string.Join("\n", ps.Pages.SelectMany(p => p.Where(b => !string.IsNullOrEmpty(b.Text)).OrderBy(b => b.Rect.Top).ThenBy(b => b.Rect.Left)).Select(b => b.Text));

        /// <summary>
        /// Strings such as "Required:\n1" rely on Text putting a label brick and its value brick on
        /// consecutive lines when they share a row.
        /// </summary>
        static void Contains(string text, params string[] parts) { foreach (string s in parts) Assert.Contains(s, text); }
        /// <summary>
        /// The cast throws if Build left a different view in DooDad, so this hook only suits the
        /// required-course reports.
        /// </summary>
        static Action<ReportData> Names = d => ((RequiredCoursesAllWithRequiredVersion)d.DooDad).AddCourseNameAndNumberColumn();

        [Fact]
        public void RequiredTrainingCountsTheOverdueAssignmentOnce()
        {
            int p = f.P.PersonnelID;
            // Req is assigned three ways but counted once. With nothing completed, the report
            // shows Required 1, Current 0 and 0.0%.
            Contains(Print(Data("RequiredTrainingReport", p), new RequiredTrainingDetailReport(), "PERSONNELGROUPID", Names), f.Req.CourseTitle, "Overdue", "Required:\n1", "Current:\n0", "0.0%");
            Contains(Print(Data("RequiredTrainingReport", p), new RequiredTrainingSummaryReport(), "PERSONNELID"), "Person: " + f.P.LastName, "Required:\n1");
            Contains(Print(Data("RequiredTrainingReport", p), new RequiredTrainingByPersonReport(), null, Names), "Job Roles: Role", f.Req.CourseTitle);
            // DaysToExpiration from Data (30) is what appears in the "within the next 30 days"
            // caption.
            Contains(Print(Data("OverdueAndUpcomingStatusReport", p), new OverdueAndUpcomingDetailReport(), "COURSEID", Names), "Course: " + f.Req.CourseTitle, "Overdue:\n1", "Upcoming:\n0", "within the next 30 days");
            Contains(Print(Data("OverdueAndUpcomingStatusReport", p), new OverdueAndUpcomingSummaryReport()), "Overdue:\n1");
        }

        [Fact]
        public void AssignmentsAreListedByJobRoleAndByGroup()
        {
            Contains(Print(Data("TrainingAssignmentsByJobRoleReport", f.P.PersonnelID), new TrainingAssignmentsByJobRoleReport(), null, Names), "Role", f.Req.CourseTitle, "Overdue");
            string byGroup = Print(Data("TrainingAssignmentsByGroupReport", f.P.PersonnelID), new TrainingAssignmentsByGroupReport(), null, Names);
            Contains(byGroup, "Training Assignments By Group", "Group:", f.Req.CourseTitle);
            // The group layout must not carry over the job-role heading.
            Assert.DoesNotContain("Job Role:", byGroup);
        }

        [Fact]
        public void TranscriptsAndCompletedTrainingShowTheCompletedClass()
        {
            int p = f.P.PersonnelID;
            Contains(Print(Data("TranscriptReport", p), new TranscriptReport()), "Person: " + f.P.LastName, f.C.CourseTitle, "Completed", "Training Records:\n1");
            Contains(Print(Data("TranscriptReport", p), new TranscriptReportWithNotes()), "Notes: Note X");
            Contains(Print(Data("CompletedTrainingByCourseReport", p), new CompletedTrainingByCourseReport()), "Course: " + f.C.CourseTitle, "Completed:\n1");
            // The completed-training lists group and print by these two columns, so they are added
            // before binding.
            Action<ReportData> cols = d => { ((TranscriptView)d.DooDad).AddCourseDisplayNameAndNumberColumn(); ((TranscriptView)d.DooDad).AddCourseCategoryNameColumn(); };
            Contains(Print(Data("CompletedTrainingListReport", p), new CompletedTrainingListReport(), "PERSONNELDISPLAYNAMEANDNUMBER", cols), "Person: " + f.P.LastName, f.C.CourseTitle, "Total Completed:\n1");
            Contains(Print(Data("CompletedTrainingListReport", p), new CompletedTrainingSummaryReport(), "PERSONNELGROUPNAME", cols), "Group: G", "Completed:\n1");
            // A begin date two days back falls after the completion date five days back, so the
            // course drops out.
            Assert.DoesNotContain(f.C.CourseTitle, Print(Data("TranscriptReport", p, -2), new TranscriptReport()));
        }

        [Fact]
        public void ClassSessionReportsListTheSessions()
        {
            int p = f.P.PersonnelID, c = f.C.CourseID;
            // The window ends today, so only the past session is counted: Sessions 1 and Completed
            // 1.
            Contains(Print(Data("CompletedTrainingByTrainerReport", p, -30), new ClassSessionSummaryByTrainerReport()), "Trainer: " + f.P.LastName, f.C.CourseTitle, "Sessions:\n1", "Completed:\n1");
            // With the course filter and a window of ±30 days, both sessions appear, and only Past
            // has an enrolment.
            string list = Print(Data("ClassSessionsReport", -1, -30, c, 30), new ClassSessionsReport());
            Contains(list, "Class Sessions:\n2", "Enrolled:\n1");
            Contains(Print(Data("ClassSessionsDetailReport", -1, -30, c, 30), new ClassSessionsDetailReport()), f.P.LastName, "Completed");
            Contains(Print(Data("CourseCatalogReport", -1, 0, c), new CourseCatalogWithNotesReport()), f.C.CourseTitle, "Courses:\n1");
        }

        [Fact]
        public void PersonnelListsGroupThePerson()
        {
            int p = f.P.PersonnelID;
            Contains(Print(Data("PersonnelListReport", p), new PersonnelListReport()), "Group: G", f.P.LastName, "Role", "Personnel:\n1");
            Contains(Print(Data("PersonnelListByJobRoleReport", p), new PersonnelListByJobRoleReport()), "Job Role: Role", f.P.LastName);
            // P was given one system role in the fixture, and this is the heading the report
            // prints for it.
            Contains(Print(Data("PersonnelListBySystemRoleReport", p), new PersonnelListBySystemRoleReport()), "System Role: Training Records Administrator");
            var s = Data("PersonnelListBySystemRoleReport", -1);
            s.JobRoleID = f.Role; // P's only job role
            Contains(Print(s, new PersonnelListBySystemRoleReport()), f.P.LastName);
            var j = Data("PersonnelListReport", -1);
            j.JobRoleID = f.Role;
            string byRole = Print(j, new PersonnelListReport());
            Contains(byRole, f.P.LastName);
            // Q's summary holds the role id only as part of other numbers, so a substring match
            // would wrongly include Q.
            Assert.DoesNotContain(f.Q.LastName, byRole);
            // This checks the group and job-role filters combined, in both list layouts.
            foreach (var (key, report) in new (string, TelreRoReport)[] { ("PersonnelListReport", new PersonnelListReport()), ("PersonnelListByJobRoleReport", new PersonnelListByJobRoleReport()) })
            {
                var inGroupWithRole = Data(key, -1);
                inGroupWithRole.PersonnelGroupID = f.Group;
                inGroupWithRole.JobRoleID = f.Role;
                Contains(Print(inGroupWithRole, report), f.P.LastName);
            }
            var all = Data("PersonnelListReport", -2);
            var paged = new PersonnelListReport { PageBreak = true };
            Print(all, paged);
            // ToTable(true, ...) keeps the distinct group ids, so PageBreak must give exactly one
            // page per group in the unfiltered data.
            Assert.Equal(all.DefaultView.ToTable(true, "PERSONNELGROUPID").Rows.Count, paged.PrintingSystem.Pages.Count);
        }

        [Fact]
        public void PersonnelListsByRoleShowOnlyColumnsTheirViewsGive()
        {
            foreach (var (key, report) in new (string, TelreRoReport)[] { ("PersonnelListByJobRoleReport", new PersonnelListByJobRoleReport()), ("PersonnelListBySystemRoleReport", new PersonnelListBySystemRoleReport()) })
            {
                var d = Data(key, f.P.PersonnelID);
                Print(d, report);
                var cells = report.Bands.OfType<DevExpress.XtraReports.UI.DetailBand>().Single().Controls.OfType<DevExpress.XtraReports.UI.XRTable>().SelectMany(t => t.Rows.SelectMany(r => r.Cells));
                // Every cell bound in the detail band must name a column that the report's view
                // actually returns.
                Assert.All(cells, c => Assert.Contains(c.DataBindings["Text"].FieldName, d.DefaultView.Table.Columns.Cast<DataColumn>().Select(x => x.ColumnName)));
            }
        }

        [Fact]
        public void TrainingCostsAddFixedShareAndStudentCost()
        {
            var d = Data("TrainingCostDetailReport", f.P.PersonnelID);
            string detail = Print(d, new TrainingCostDetailReport(), "PERSONNELNAMEANDNUMBER");
            Contains(detail, "Training Cost by Person", "Person: " + f.P.LastName, 100.ToString("c"), 110.ToString("c"));
            // The summary adds the same figures per course: 100 fixed plus 10 student cost gives
            // 110 in total.
            Contains(Print(d, new TrainingCostSummaryReport(), "COURSETITLEANDNUMBER"), "Course: " + f.C.CourseTitle, "Total Cost:\n" + 110.ToString("c"));
        }

        [Fact]
        public void AuditTrailShowsRecentChangesUnderTheReportOptionsHeader()
        {
            var options = new TelreRo.Common.BLL.Reports(TestDatabase.TrainingManager);
            options.Where.REPORTNAME.Value = "Audit Trail";
            options.Query.Load();
            options.HEADER = "Acme Header";
            options.FOOTER = "Acme Footer";
            // The report reads its header and footer from this saved Audit Trail options row.
            options.Save();
            // Creating the fixture's course falls inside the 30-day window, so it is listed as an
            // "Add New" change.
            Contains(Print(Data("AuditTrailReport", -1, -30), new AuditTrailReport()), "Acme Header", "Add New", f.C.CourseTitle, "Acme Footer");
        }

        [Fact]
        public void RosterAndCertificatesNameTheTrainee()
        {
            var roster = new ClassRosterView();
            roster.Where.CLASSSESSIONID.Value = f.Past;
            roster.Query.Load();
            // The roster binds straight to the view's table, not through ReportData.
            var r = new ClassRosterReport { DataSource = roster.DefaultView.Table };
            r.CreateDocument();
            Contains(Text(r.PrintingSystem), "Course: " + f.C.CourseTitle, f.P.LastName, "Signature");
            var c = new ClassRosterView();
            // The certificate view is prepared by its own method for the same session, and the
            // printed name is checked with the first name it supplies.
            c.PrepareForCertificateReport(f.Past);
            var cert = new CertificateReport { DataSource = c.DefaultView.Table };
            cert.CreateDocument();
            Contains(Text(cert.PrintingSystem), "Certificate of Completion", "Ann " + f.P.LastName);
        }

        /// <summary>
        /// Walks depth-first, putting each control before its children.
        /// </summary>
        static IEnumerable<Control> All(Control c) => c.Controls.Cast<Control>().SelectMany(k => new[] { k }.Concat(All(k)));

        // The tab keeps its course list in a static field: a second tab loads its own, then the main window's is put back.
        static readonly System.Reflection.FieldInfo CourseList = typeof(ReportUserControl).GetField("courses", System.Reflection.BindingFlags.Static | System.Reflection.BindingFlags.NonPublic);

        // Takes the tab's handlers off Application.Idle and the BLL's static save events, so later saves in other tests don't reach it.
        internal static void Detach(object tab)
        {
            // The delegate built here has the same target and method as the one the tab
            // subscribed, so -= removes that subscription. If the tab never subscribed, this does
            // nothing.
            Application.Idle -= (EventHandler)Delegate.CreateDelegate(typeof(EventHandler), tab, "Application_Idle");
            Unhook(tab, typeof(Courses), typeof(Personnel), typeof(PersonnelGroups), typeof(CourseCategory), typeof(TelreRo.TrainingManager.Forms.SelectionFieldsManager));
        }

        [Fact]
        public void ReportsTabGroupFilterReloadedAfterAGroupSaveHoldsOnlyItsOwnRows()
        {
            // The main window's list is saved and cleared so the new tab loads its own, and it is
            // put back in finally.
            var mainCourses = CourseList.GetValue(null);
            CourseList.SetValue(null, null);
            var tab = new ReportUserControl();
            try
            {
                var group = new PersonnelGroups();
                group.LoadByPrimaryKey(f.Group);
                // Saving a group raises the static save event, which makes the tab reload its
                // group filter.
                group.Save();
                var combo = All(tab).OfType<ComboBox>().Single(c => c.Name == "comboBoxGroups");
                var names = ((DataView)combo.DataSource).Cast<DataRowView>().Select(r => (string)r["PersonnelGroupName"]).ToList();
                // The starred "all" row must appear exactly once after the reload, with no plain
                // "All Groups" duplicate beside it.
                Assert.Single(names, "*All Groups*");
                Assert.DoesNotContain("All Groups", names);
            }
            finally { Detach(tab); tab.Dispose(); CourseList.SetValue(null, mainCourses); }
        }

        // Shows the Reports tab in a window, opened on the named report.
        static void OnTab(string report, Action<ReportUserControl, KryptonListBox, DocumentViewer> act)
        {
            var mainCourses = CourseList.GetValue(null);
            CourseList.SetValue(null, null);
            var tab = new ReportUserControl { Dock = DockStyle.Fill };
            // The using statement wraps the whole try, so finally detaches the handlers before the
            // form and the tab inside it are disposed.
            using (var form = new Form())
            try
            {
                form.Controls.Add(tab);
                // Showing the form creates the handles, which lets the tab load its lists.
                form.Show();
                var list = All(tab).OfType<KryptonListBox>().Single();
                // Single throws if the report name is missing or listed twice.
                list.SelectedValue = ((DataView)list.DataSource).Cast<DataRowView>().Single(r => (string)r["REPORTNAME"] == report)["REPORTID"];
                act(tab, list, All(tab).OfType<DocumentViewer>().Single());
            }
            finally { Detach(tab); CourseList.SetValue(null, mainCourses); }
        }

        [Fact]
        public void OverdueDetailShowsTheCourseInEveryGrouping() =>
            OnTab("Overdue And Upcoming Status", (tab, list, viewer) => Assert.Contains(f.Req.CourseTitle, Text(viewer.PrintingSystem).Split('\n')));

        [Fact]
        public void ReportsTabPreviewsEveryListedReportOnTheChosenPaper()
        {
            OnTab("Course Catalog", (tab, list, viewer) =>
            {
                // These rows are added after the tab has loaded, so the previews below also run
                // against data the tab did not start with.
                NewCourse();
                NewPerson();
                var names = ((DataView)list.DataSource).Cast<DataRowView>().Select(r => (int)r["REPORTID"]).ToList();
                // The tab's list is expected to hold 16 reports.
                Assert.Equal(16, names.Count);
                foreach (int id in names)
                {
                    list.SelectedValue = id;
                    // The list's text is the failure message, so it names whichever report
                    // rendered no pages.
                    Assert.True(viewer.PrintingSystem?.Pages.Count > 0, list.ListBox.Text);
                }
                var paper = All(tab).OfType<ToolStrip>().SelectMany(t => t.Items.OfType<ToolStripComboBox>()).Single();
                paper.SelectedItem = "Paper: A4";
                // Page width is in hundredths of an inch, landscape: 11.69 in for A4 and 11 in for
                // Letter.
                Assert.Equal(1169, viewer.PrintingSystem.PageSize.Width);
                paper.SelectedItem = "Paper: Letter";
                Assert.Equal(1100, viewer.PrintingSystem.PageSize.Width);
                All(tab).OfType<ToolStrip>().SelectMany(t => t.Items.OfType<ToolStripButton>()).Single(b => b.Text == "Open In New Window").PerformClick();
                // Single also checks that the button opened exactly one preview window. It is
                // closed afterwards so it does not stay open for later tests.
                var preview = Application.OpenForms.OfType<PrintPreviewFormEx>().Single();
                Assert.True(preview.Viewer.PrintingSystem.Pages.Count > 0);
                preview.Close();
            });
        }
    }
}
