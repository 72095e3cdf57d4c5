/*
 * Defines the transcript and completed-training reports, each set up in its constructor with
 * TabularReport's Group, Columns, SortBy and Total helpers. The notes and summary variants reuse a
 * protected base constructor: the notes variant adds a second detail line, and the summary variant
 * hides the detail rows. The trainer summary prints session, hours and completion totals for each
 * trainer and for the whole report.
 */
using DevExpress.XtraReports.UI;

namespace TelreRo.TrainingManager.Reports
{
    // Training records (view TRANSCRIPTVIEW): transcripts per person, completed training.
    public class TranscriptReport : TabularReport
    {
        public TranscriptReport() : this("Training Transcript") { }

        protected TranscriptReport(string reportName) : base(reportName, reportName)
        {
            Group("Person: ", "PERSONNELDISPLAYNAME", "PERSONNELID");
            Columns(("Course Number", "COURSENUMBER", 1), ("Course Title", "COURSETITLE", 3), ("Class Date", "STARTDATETIME" + Date, 1),
                ("Completion Date", "COMPLETIONDATE" + Date, 1), ("Status", "STATUSDISPLAY", 1));
            // Adds the sort field directly so that each person's records run from the newest
            // completion date to the oldest.
            Detail.SortFields.Add(new GroupField("COMPLETIONDATE", XRColumnSortOrder.Descending));
            Total(GroupFooter, "Training Records:", null, SummaryFunc.Count, null, 0);
        }
    }

    public class TranscriptReportWithNotes : TranscriptReport
    {
        public TranscriptReportWithNotes() : base("Training Transcript (with Notes)")
        {
            Detail.HeightF = 40;
            // Notes print on a second detail line, indented 20, below each record.
            Label(Detail, "", 20, 20, Width - 20, 20).DataBindings.Add("Text", null, ".NOTES").FormatString = "Notes: {0}";
        }
    }

    public class CompletedTrainingByCourseReport : TabularReport
    {
        public CompletedTrainingByCourseReport() : base("Completed Training By Course", "Completed Training By Course")
        {
            Group("Course: ", "COURSETITLE", "COURSEID");
            Columns(("Personnel Name", "PERSONNELDISPLAYNAME", 2), ("Personnel Group", "PERSONNELGROUPNAME", 2), ("Class Date", "STARTDATETIME" + Date, 1),
                ("Completion Date", "COMPLETIONDATE" + Date, 1), ("Status", "STATUSDISPLAY", 1));
            SortBy("PERSONNELDISPLAYNAME");
            Total(GroupFooter, "Completed:", null, SummaryFunc.Count, null, 0);
            Total(ReportFooter, "Total Completed:", null, SummaryFunc.Count, null, 0);
        }
    }

    public class CompletedTrainingListReport : TabularReport
    {
        public CompletedTrainingListReport() : this("Completed Training List", false) { }

        /// <summary>
        /// Both variants keep the report name "Completed Training List" and differ only in title
        /// and in the summary flag.
        /// </summary>
        protected CompletedTrainingListReport(string title, bool summary) : base("Completed Training List", title)
        {
            Group("Group: ", "PERSONNELGROUPNAME");
            // The summary hides the detail rows and adds no columns; the sort and totals are still
            // set.
            Detail.Visible = !summary;
            if (!summary)
                Columns(("Completed", "COMPLETIONDATE" + Date, 1), ("Course", "COURSEDISPLAYNAMEANDNUMBER", 3), ("Category", "COURSECATEGORYNAME", 1.5),
                    ("Personnel Name", "PERSONNELDISPLAYNAMEANDNUMBER", 2), ("Personnel Group", "PERSONNELGROUPNAME", 1.5));
            SortBy("COMPLETIONDATE", "PERSONNELDISPLAYNAME");
            Total(GroupFooter, "Completed:", null, SummaryFunc.Count, null, 0);
            Total(ReportFooter, "Total Completed:", null, SummaryFunc.Count, null, 0);
        }
    }

    public class CompletedTrainingSummaryReport : CompletedTrainingListReport
    {
        public CompletedTrainingSummaryReport() : base("Completed Training Summary", true) { }
    }

    // Class sessions per trainer (view TRANSCRIPTTRAINERVIEW, one row per session).
    public class ClassSessionSummaryByTrainerReport : TabularReport
    {
        public ClassSessionSummaryByTrainerReport() : base("Class Session Summary By Trainer", "Class Session Summary By Trainer")
        {
            Group("Trainer: ", "TRAINER", "TRAINER_ID");
            Columns(("Date", "ENDDATETIME" + Date, 1), ("Course Number", "COURSENUMBER", 1), ("Course Title", "COURSETITLE", 3),
                ("Location", "LOCATION", 1.5), ("Hours", "HOURS", 0.7), ("Enrolled", "ENROLLEDSTUDENTS", 0.7), ("Completed", "COMPLETEDSTUDENTS", 0.7));
            SortBy("ENDDATETIME");
            // Adds the same three totals to each trainer's footer and to the report footer.
            foreach (Band band in new Band[] { GroupFooter, ReportFooter })
            {
                Total(band, "Sessions:", null, SummaryFunc.Count, null, 0);
                Total(band, "Hours:", "HOURS", SummaryFunc.Sum, null, 240);
                Total(band, "Completed:", "COMPLETEDSTUDENTS", SummaryFunc.Sum, null, 480);
            }
        }
    }
}
