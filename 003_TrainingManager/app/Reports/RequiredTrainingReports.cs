/*
 * Builds the required-training reports from one protected constructor driven by two flags. summary
 * hides the detail rows and their columns. overdue switches on the days-to-expiration filter and
 * replaces the required/current/compliance totals with overdue/upcoming counts. The by-person
 * variant adds a row of person fields to its group header. The assignments-by-group report reuses
 * the job-role layout and rewrites its title, header, footer and group caption.
 */
using System.Linq;
using DevExpress.XtraReports.UI;

namespace TelreRo.TrainingManager.Reports
{
    // Required training and overdue/upcoming status (view REQUIREDCOURSES_VERANDPERSINF after calculateTrainingStatus).
    public class RequiredTrainingDetailReport : TabularReport
    {
        public RequiredTrainingDetailReport() : this("Required Training", "Required Training", false, false) { }

        protected RequiredTrainingDetailReport(string reportName, string title, bool summary, bool overdue) : base(reportName, title)
        {
            IncludeDaysToExpirationFilter = overdue;
            // The type test runs in the base constructor but still sees the derived type, so only
            // the by-person report groups by person.
            if (this is RequiredTrainingByPersonReport) Group("Person: ", "PERSONNELNAMEANDNUMBER", "PERSONNELID");
            else Group("Group: ", "PERSONNELGROUP");
            Detail.Visible = !summary;
            // The overdue variants show the plain course title instead of the name-and-number
            // field.
            if (!summary) Columns(("Course", overdue ? "COURSETITLE" : "CourseNameAndNumber", 2.3), ("Personnel Name", "PERSONNELNAMEANDNUMBER", 1.9), ("Frequency", "RETRAININGSCHEDULE", 1.4),
                ("Trained Version", "MAXCOMPLETEDVERSION", 1), ("Trained Date", "MAXCOMPLETIONDATE" + Date, 0.9),
                ("Expires", "EXPIRATIONDISPLAYVALUE", 0.9), ("Status", "STATUS", 0.8), ("Enrolled", "ENROLLEDDISPLAYVALUE", 0.9));
            if (!summary) SortBy("COURSETITLE", "PERSONNELNAME");
            foreach (Band band in new Band[] { GroupFooter, ReportFooter })
                if (overdue)
                {
                    // Custom summaries count the STATUS values in the band: the statuses Overdue,
                    // Upcoming and Overdue give 2 here and 1 below.
                    Total(band, "Overdue:", "STATUS", SummaryFunc.Custom, null, 0).SummaryGetResult += (s, e) => e.Result = e.CalculatedValues.Count(v => Equals(v, "Overdue"));
                    // Every status other than "Overdue", including empty ones, counts as upcoming.
                    Total(band, "Upcoming:", "STATUS", SummaryFunc.Custom, null, 240).SummaryGetResult += (s, e) => e.Result = e.CalculatedValues.Count(v => !Equals(v, "Overdue"));
                }
                else
                {
                    Total(band, "Required:", null, SummaryFunc.Count, null, 0);
                    // Rows with counters 1, 1, 1 and 0 give Current 3 and, through the average
                    // below, Compliance 75.0%.
                    Total(band, "Current:", "UPTODATECOUNTER", SummaryFunc.Sum, null, 240);
                    Total(band, "Compliance:", "UPTODATECOUNTER", SummaryFunc.Avg, "{0:0.0%}", 480);
                }
        }
    }

    public class RequiredTrainingSummaryReport : RequiredTrainingDetailReport
    {
        public RequiredTrainingSummaryReport() : base("Required Training", "Required Training Summary", true, false) { }
    }

    public class RequiredTrainingByPersonReport : RequiredTrainingDetailReport
    {
        public RequiredTrainingByPersonReport() : base("Required Training", "Required Training By Person", false, false)
        {
            inner.HeightF += 22;
            // Moves the band's tables down 22, the same amount the band grew, to make room for the
            // info labels.
            foreach (XRControl c in inner.Controls.Where(c => c is XRTable)) c.TopF += 22;
            string[][] info = { new[] { "Group: ", "PERSONNELGROUP" }, new[] { "Job Roles: ", "PERSONNELJOBROLES" }, new[] { "Supervisor: ", "PERSONNELSUPERVISOR" }, new[] { "Hired: ", "HIREDATE" } };
            for (int i = 0; i < info.Length; i++)
                Label(inner, "", i * 237.5f, 27, 237.5f, 20).DataBindings.Add("Text", null, "." + info[i][1]).FormatString = info[i][0] + (i == 3 ? "{0:d}" : "{0}");
        }
    }

    public class OverdueAndUpcomingDetailReport : RequiredTrainingDetailReport
    {
        public OverdueAndUpcomingDetailReport() : base("Overdue And Upcoming Status", "Overdue And Upcoming Status", false, true) { }
    }

    public class OverdueAndUpcomingSummaryReport : RequiredTrainingDetailReport
    {
        public OverdueAndUpcomingSummaryReport() : base("Overdue And Upcoming Status", "Overdue And Upcoming Status Summary", true, true) { }
    }

    // Same layout as the job-role report, grouped by the personnel group the training is assigned through.
    public class TrainingAssignmentsByGroupReport : TrainingAssignmentsByJobRoleReport
    {
        public TrainingAssignmentsByGroupReport()
        {
            ReportTitle = "Training Assignments By Group";
            LoadCustomLabels("Training Assignments By Group");
            // Walks each band's controls and its table cells, because the caption is a cell rather
            // than a top-level control.
            foreach (XRControl c in Bands.SelectMany(b => b.Controls.Concat(b.Controls.OfType<XRTable>().SelectMany(t => t.Rows.SelectMany(r => r.Cells)))))
            {
                // Controls are found by name, so these names must match the job-role report's
                // controls.
                if (c.Name == "xrLabelCustomHeader") c.Text = CustomHeader;
                if (c.Name == "xrLabelCustomFooter") c.Text = CustomFooter;
                if (c.Name == "xrTableCell6") c.Text = "Group:";
            }
        }
    }
}
