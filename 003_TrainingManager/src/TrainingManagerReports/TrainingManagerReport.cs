/*
 * Binds a report to a ReportData source and writes a one-line summary of the active filter
 * criteria into a label. Setting CustomDataSource binds the report to the data's DefaultView and,
 * only if FilterLabel is already assigned, composes the summary from that data. FilterLabel and
 * the Include flags must therefore be set before the data source, because changing them afterwards
 * does not rebuild the label text. Each Include flag can hide one kind of criterion from the
 * summary. PageBreak turns a boolean into the GroupFooter band's page-break setting.
 */
using System;
using DevExpress.XtraReports.UI;
using TelreRo.Common;
using System.ComponentModel;
using System.Windows.Forms;
using TelreRo.TrainingManager.BLL;

namespace TelreRo.TrainingManager.Reports
{
	public class TrainingManagerReport : TelreRoReport
	{
            /// <summary>
            /// Holds the last ReportData assigned through CustomDataSource, and the getter returns
            /// it.
            /// </summary>
            private ReportData customDataSource;
		private DevExpress.XtraReports.UI.XRLabel filterLabel;
            private DevExpress.XtraReports.UI.GroupFooterBand groupFooter;
            /// <summary>
            /// Unlike the other Include flags, this one starts false, so the expiration clause
            /// appears only when a caller turns it on.
            /// </summary>
            private bool includeDaysToExpirationFilter;
            private bool includeDateFilter = true;
            private bool includePersonnelFilter = true; 
		    private bool includePersonnelGroupFilter = true;
		    private bool includeJobRoleFilter = true;
		    private bool includeCourseFilter = true;
		    private bool includeCategoryFilter = true;

		public TrainingManagerReport() : base()
		{
		}

            [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
            public virtual ReportData CustomDataSource
            {
                get { return customDataSource; }
                set
                {
                    customDataSource = value;
                    // A null value throws here, before the label check, because DefaultView is
                    // read from it.
                    DataSource = value.DefaultView;
                    // With no label assigned, the data is still bound but no filter text is
                    // produced.
                    if (FilterLabel != null)
                    {
                        setReportFilter(value);
                    }

                }
            }


		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DevExpress.XtraReports.UI.XRLabel FilterLabel
		{
			get {return filterLabel;}
			set {filterLabel=value;}
		}


		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool IncludeDateFilter
		{
			get {return includeDateFilter;}
			set {includeDateFilter=value;}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IncludePersonnelFilter
		{
			get {return includePersonnelFilter;}
			set {includePersonnelFilter=value;}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IncludePersonnelGroupFilter
		{
			get {return includePersonnelGroupFilter;}
			set {includePersonnelGroupFilter=value;}
		}
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IncludeJobRoleFilter
		{
			get {return includeJobRoleFilter;}
			set {includeJobRoleFilter=value;}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IncludeCourseFilter
		{
			get {return includeCourseFilter;}
			set {includeCourseFilter=value;}
		}
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IncludeCategoryFilter
		{
			get {return includeCategoryFilter;}
			set {includeCategoryFilter=value;}
		}

            [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
            public bool IncludeDaysToExpirationFilter
            {
                get { return includeDaysToExpirationFilter; }
                set { includeDaysToExpirationFilter = value; }
            }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DevExpress.XtraReports.UI.GroupFooterBand GroupFooter
		{
			get {return groupFooter;}
			set {groupFooter=value;}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool PageBreak
		{
			get 
			{
				// Reads true only for AfterBand, so BeforeBand or any other setting reads as
				// false. Both accessors need GroupFooter assigned first.
				return (GroupFooter.PageBreak == DevExpress.XtraReports.UI.PageBreak.AfterBand);
			}
			set 
			{
				if (value)
					GroupFooter.PageBreak = DevExpress.XtraReports.UI.PageBreak.AfterBand;
				else
					GroupFooter.PageBreak = DevExpress.XtraReports.UI.PageBreak.None;
			}
		}


            private void setReportFilter(ReportData reportData)
            {
                string reportFilter = string.Empty;

                // Each ID is turned into a display name. A null or empty name causes that
                // criterion to be left out of the summary below.
                string jobRoleName = PickListValues.GetJobRoleNameByID(reportData.JobRoleID);
                string courseName = Courses.GetCourseNameAndNumberByID(reportData.CourseID);
                string personnelName = Personnel.GetPersonnelNameAndNumberByID(reportData.PersonnelID);
                string courseCategoryName = CourseCategory.GetCourseCategoryNameByID(reportData.CourseCategoryID);
                string personnelGroupName = PersonnelGroups.GetPersonnelGroupNameByID(reportData.PersonnelGroupID);

                if (includeDaysToExpirationFilter)
                {
                    // Added whenever the flag is on, whatever DaysToExpiration holds, including
                    // zero.
                    reportFilter += "Status is Overdue or Expires within the next " + reportData.DaysToExpiration.ToString() + " days, ";
                }

                // DateTimePicker.MinimumDateTime marks "no date range". Only BeginDate is tested,
                // so EndDate is printed whenever BeginDate is set.
                if (reportData.BeginDate != DateTimePicker.MinimumDateTime && IncludeDateFilter)
                {
                    reportFilter += "Begin: " + reportData.BeginDate.ToShortDateString() + ", ";
                    reportFilter += "End: " + reportData.EndDate.ToShortDateString() + ", ";
                }

                if (!string.IsNullOrEmpty(personnelName) && includePersonnelFilter)
                {
                    reportFilter += "Personnel: " + personnelName + ", ";
                }

                if (!string.IsNullOrEmpty(jobRoleName) && IncludeJobRoleFilter)
                {
                    reportFilter += "Job Role: " + jobRoleName + ", ";
                }

                if (!string.IsNullOrEmpty(personnelGroupName) && IncludePersonnelGroupFilter)
                {
                    // IncludeChildGroups only changes the wording here. It has no effect on the
                    // data this class binds.
                    if (reportData.IncludeChildGroups)
                    {
                        reportFilter += "Group: " + personnelGroupName + " + Subgroups, ";
                    }
                    else
                    {
                        reportFilter += "Group: " + personnelGroupName + ", ";
                    }
                }

                if (!string.IsNullOrEmpty(courseName) && IncludeCourseFilter)
                {
                    reportFilter += "Course: " + courseName + ", ";
                }

                if (!string.IsNullOrEmpty(courseCategoryName) && IncludeCategoryFilter)
                {
                    // Mirrors the group case: the suffix shows that subcategories are included.
                    if (reportData.IncludeChildCategories)
                    {
                        reportFilter += "Category: " + courseCategoryName + " + Subcategories, ";
                    }
                    else
                    {
                        reportFilter += "Category: " + courseCategoryName + ", ";
                    }
                }

                // Every clause ends in ", ", so trimming commas and spaces from the end removes
                // the final separator. For example, "Course: X, " becomes "Course: X". A trailing
                // comma or space inside the last name would also be trimmed.
                char[] delimiters = { ',', ' ' };
                reportFilter = reportFilter.TrimEnd(delimiters);

                // An empty result means either that no lookup returned a name or that every
                // matching flag was off.
                if (reportFilter != string.Empty)
                {
                    FilterLabel.Text = "Filter: " + reportFilter;
                }
                else
                {
                    // When no criteria are left, the label gets a single space rather than a bare
                    // "Filter:" prefix.
                    FilterLabel.Text = " ";
                }
            }

	}
}
