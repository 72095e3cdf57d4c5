/*
 * Defines list reports that are configured entirely in their constructors, using TabularReport's
 * helpers. Group sets the grouping, Columns takes (caption, field, relative width) tuples, SortBy
 * sets the row order and Total adds a summary label to a band at an x offset. The personnel
 * variants share one protected constructor and drop the columns their view lacks. Reports that
 * don't involve people switch off the personnel, group and job-role filters.
 */
using System.Linq;
using DevExpress.XtraReports.UI;

namespace TelreRo.TrainingManager.Reports
{
    // Personnel lists (views PERSONNELVIEWWITHSUPV / ...WITHJOBROLES / ...WITHSYSTEMROLES).
    public class PersonnelListReport : TabularReport
    {
        /// <summary>
        /// The default variant groups by personnel group.
        /// </summary>
        public PersonnelListReport() : this("Personnel List By Group", "Group: ", "PERSONNELGROUPNAME", "PERSONNELGROUPID") { }

        // lacking: the columns the report's view doesn't give.
        protected PersonnelListReport(string reportName, string caption, string display, string key, params string[] lacking) : base(reportName, reportName)
        {
            Group(caption, display, key);
            // When grouping by personnel group, the group column would repeat the caption, so the
            // job-role summary takes its place. Only the text before the first '|' of each field
            // is compared with lacking, so a field with a suffix such as HIREDATE + Date still
            // matches "HIREDATE". For the job-role variant, Phone and Hire Date are removed and
            // five columns remain.
            Columns(new[] { ("Personnel Name", "DISPLAYNAMEANDNUMBER", 2), display == "PERSONNELGROUPNAME" ? ("Job Roles", "JOBROLESUMMARY", 2) : ("Personnel Group", "PERSONNELGROUPNAME", 2),
                ("Supervisor", "SUPERVISOR", 1.5), ("Phone", "PHONENUMBER", 1), ("E-mail", "EMAILADDRESS", 1.6), ("Hire Date", "HIREDATE" + Date, 0.8), ("Status", "PERSONNELSTATUS", 0.7) }
                .Where(c => !lacking.Contains(c.Item2.Split('|')[0])).ToArray());
            SortBy("DISPLAYNAME");
            // A null field with Count counts every row in the group.
            Total(GroupFooter, "Personnel:", null, SummaryFunc.Count, null, 0);
        }
    }

    public class PersonnelListByJobRoleReport : PersonnelListReport
    {
        public PersonnelListByJobRoleReport() : base("Personnel List By Job Role", "Job Role: ", "JOBROLE", "JOBROLEID", "PHONENUMBER", "HIREDATE") { }
    }

    public class PersonnelListBySystemRoleReport : PersonnelListReport
    {
        /// <summary>
        /// Passes null as the group key and removes four columns, which leaves the name, group and
        /// status columns.
        /// </summary>
        public PersonnelListBySystemRoleReport() : base("Personnel List By System Role", "System Role: ", "SYSTEMROLE", null, "SUPERVISOR", "PHONENUMBER", "EMAILADDRESS", "HIREDATE") { }
    }

    // Class sessions in the date range (view CLASSSESSIONSVIEW).
    public class ClassSessionsReport : TabularReport
    {
        public ClassSessionsReport() : base("Class Session List", "Class Session List")
        {
            // Turns off the personnel, group and job-role filters for this report.
            IncludePersonnelFilter = IncludePersonnelGroupFilter = IncludeJobRoleFilter = false;
            Columns(("Begin", "STARTDATETIME" + DateAndTime, 1.3), ("End", "ENDDATETIME" + DateAndTime, 1.3), ("Course Number", "COURSENUMBER", 1), ("Course Title", "COURSETITLE", 2.5),
                ("Trainer", "TRAINER", 1.5), ("Location", "LOCATION", 1.5), ("Enrolled", "ENROLLEDSTUDENTS", 0.7), ("Capacity", "CAPACITY", 0.7));
            SortBy("STARTDATETIME");
            Total(ReportFooter, "Class Sessions:", null, SummaryFunc.Count, null, 0);
            // The x offset 240 puts this total beside the count at 0.
            Total(ReportFooter, "Enrolled:", "ENROLLEDSTUDENTS", SummaryFunc.Sum, null, 240);
        }
    }

    // Course catalog by category, with each course's notes (view COURSECATALOGWITHNOTES).
    public class CourseCatalogWithNotesReport : TabularReport
    {
        public CourseCatalogWithNotesReport() : base("Course Catalog", "Course Catalog")
        {
            IncludePersonnelFilter = IncludePersonnelGroupFilter = IncludeJobRoleFilter = false;
            Group("Category: ", "COURSECATEGORY", "COURSECATEGORY_ID");
            Columns(("Course Number", "COURSENUMBER", 1), ("Course Title", "COURSETITLE", 3), ("Version", "CourseDocVersion", 0.8), ("Default Trainer", "DEFAULTTRAINER", 1.5),
                ("Default Location", "DEFAULTLOCATION", 1.5), ("Credits", "CREDITS", 0.6));
            SortBy("COURSETITLE");
            // A height of 40 leaves space for a second line of notes under each course row,
            // indented by 20.
            Detail.HeightF = 40;
            Label(Detail, "", 20, 20, Width - 20, 20).DataBindings.Add("Text", null, ".NotesString").FormatString = "Notes: {0}";
            Total(GroupFooter, "Courses:", null, SummaryFunc.Count, null, 0);
        }
    }

    // Training cost totals per group (view TRAININGCOST); the detail version is TrainingCostDetailReport.
    public class TrainingCostSummaryReport : TabularReport
    {
        public TrainingCostSummaryReport() : base("Training Costs", "Training Cost Summary")
        {
            Group("Group: ", "PERSONNELGROUPNAME");
            // Hiding the detail rows leaves only the per-group and report totals.
            Detail.Visible = false;
            foreach (Band band in new Band[] { GroupFooter, ReportFooter })
            {
                XRLabel share = Total(band, "Share of Fixed Cost:", "SHAREOFFIXEDCOST", SummaryFunc.Sum, "{0:c}", 0);
                XRLabel student = Total(band, "Student Cost:", "INDIVIDUALSTUDENTCOST", SummaryFunc.Sum, "{0:c}", 240);
                // The loop builds the same three totals in each band, and each lambda captures
                // that iteration's labels. The total adds the two sums: a share of 100 and a
                // student cost of 250 print as 350 in currency format.
                Total(band, "Total Cost:", null, SummaryFunc.Custom, "{0:c}", 480).SummaryGetResult += (s, e) =>
                    e.Result = System.Convert.ToDouble(share.Summary.GetResult()) + System.Convert.ToDouble(student.Summary.GetResult());
            }
        }
    }

    // Audit trail entries (table AUDITTRAILLOG).
    public class AuditTrailReport : TabularReport
    {
        public AuditTrailReport() : base("Audit Trail", "Audit Trail")
        {
            // Only the personnel filter is left on for the audit trail.
            IncludePersonnelGroupFilter = IncludeJobRoleFilter = IncludeCourseFilter = IncludeCategoryFilter = false;
            Columns(("Date/Time", "AUDITTIMESTAMP" + DateAndTime, 1.2), ("User", "APPUSERDISPLAYNAMEANDNUMBER", 1.5), ("Action", "ACTION", 0.7), ("Record Type", "RECORDTYPE", 1),
                ("Record", "RECORDDESCRIPTION", 2), ("Changes", "CHANGEDETAILS", 3), ("Source", "SOURCE", 0.7));
            SortBy("AUDITTIMESTAMP");
            Total(ReportFooter, "Entries:", null, SummaryFunc.Count, null, 0);
        }
    }
}
