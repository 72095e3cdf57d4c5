/*
 * Holds the filter settings for one named report and turns them into a loaded dOOdads business
 * entity that a report can bind to. Every filter setter that really changes a value raises
 * PropertiesChanged, and Build acts only while that flag is set. A build creates a fresh entity
 * chosen by report name, writes that report's WHERE conditions into the entity's query, then loads
 * rows and runs any post-load step. For the required-course, assignment and overdue reports,
 * loading happens inside the where-clause step through calculateTrainingStatus, which shows a
 * progress form while it loads distinct rows and calculates status. DefaultView then exposes the
 * loaded rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using TelreRo.TrainingManager.BLL;
using TelreRo.TrainingManager.Forms;
using MyGeneration.dOOdads;

namespace TelreRo.TrainingManager.Reports
{
    /// <summary>
    /// Callers set the filter properties and the report name, call Build, then read DefaultView or
    /// DooDad. Setting properties never touches the database; only Build does, and only when
    /// something changed.
    /// </summary>
    public class ReportData
    {
        /// <summary>
        /// Leaves PropertiesChanged false and DooDad null, so Build does nothing until a setter
        /// changes a value. Setting CourseID to 0 here leaves the flag false, because the field
        /// already holds 0.
        /// </summary>
        public ReportData()
        {
        }

        /// <summary>
        /// Assigns through the ReportName setter, so any name other than the empty string differs
        /// from the initial value and marks the object as changed; the first Build then runs.
        /// </summary>
        public ReportData(string ReportName)
        {
            // The parameter shadows the property, so "this." is what routes the value to the
            // property setter and not back to the parameter.
            this.ReportName = ReportName;
        }

        /// <summary>
        /// The ID filters start at 0. The where-clause methods treat PersonnelID above 0 as one
        /// person, and compare the other IDs with BusinessEntity.SpecialIDs pick-list entries to
        /// decide whether to add a condition at all.
        /// </summary>
        private int courseID;
        private int personnelID;
        private int personnelGroupID;
        private int courseCategoryID;
        private int jobRoleID;
        /// <summary>
        /// Both dates start at DateTime.MinValue. The setters keep BeginDate at midnight and
        /// EndDate at the last millisecond of its day, so a Between on the pair covers whole days
        /// at both ends.
        /// </summary>
        private DateTime beginDate;
        private DateTime endDate;
        private string reportName = string.Empty;
        /// <summary>
        /// Read only by the overdue-and-upcoming report, as a count of days ahead of today.
        /// </summary>
        private int daysToExpiration;
        /// <summary>
        /// Replaced with a new entity on each Build that runs for a known report name; it stays
        /// null until then, and an unknown name leaves whatever entity was there before.
        /// </summary>
        private BusinessEntity dooDad;
        /// <summary>
        /// Static, so one progress form is shared by every instance, by the static
        /// calculateTrainingStatus and by its event handler; it holds the form created most
        /// recently.
        /// </summary>
        private static StatusMeterForm statusMeterForm;
        private bool includeChildGroups;
        private bool includeChildCategories;
        /// <summary>
        /// Set by any filter setter whose value changes, and cleared only at the end of a Build
        /// that completes, so a Build that throws leaves it set and the next Build tries again.
        /// </summary>
        private bool propertiesChanged;
        /// <summary>
        /// Audit trail filters compared with the literal "*All*". Their setters do not raise
        /// PropertiesChanged, so changing only these leaves Build with nothing to do until some
        /// other filter changes.
        /// </summary>
        private string  action, recordType, source;

        public string Action { get { return action; } set { action = value; } }
        public string RecordType { get { return recordType; } set { recordType = value; } }
        public string Source { get { return source; } set { source = value; } }

        /// <summary>
        /// The setter is public, so a caller can set it to true to force the next Build to query
        /// again with unchanged filters.
        /// </summary>
        public bool PropertiesChanged
        {
            get { return propertiesChanged; }
            set { propertiesChanged = value; }
        }


        /// <summary>
        /// When true, each group filter also matches every child group that
        /// PersonnelGroups.GetChildGroups returns for the chosen group, ORed with the chosen group.
        /// </summary>
        public bool IncludeChildGroups
        {
            get { return includeChildGroups; }
            set
            {
                // Assigning the current value returns early, so it neither marks a change nor
                // forces a rebuild; all the filter setters follow this rule.
                if (includeChildGroups == value)
                {
                    return;
                }
                includeChildGroups = value;
                PropertiesChanged = true;
            }
        }

        /// <summary>
        /// When true, each category filter also matches every child category that
        /// CourseCategory.GetChildCategories returns, ORed with the chosen category.
        /// </summary>
        public bool IncludeChildCategories
        {
            get { return includeChildCategories; }
            set
            {
                if (includeChildCategories == value)
                {
                    return;
                }
                includeChildCategories = value;
                PropertiesChanged = true;
            }
        }



        /// <summary>
        /// Selects the report: createDataSource, setWhereClause and loadData all switch on this
        /// exact string, so the name must match one of their case labels to produce data.
        /// </summary>
        public string ReportName
        {
            get { return reportName; }
            set
            {
                if (reportName == value)
                {
                    return;
                }
                // Two names that both contain "Required" count as the same report.
                // RequiredTrainingReport and RequiredTrainingByPersonReport share a data source
                // and a where-clause method, so switching between them keeps the old name and
                // skips a rebuild. A change to or from a name without "Required" still goes
                // through.
                if (reportName.Contains("Required") && (value.Contains("Required")))
                {
                    return;
                }
                reportName = value;
                propertiesChanged = true;
            }
        }


        /// <summary>
        /// Runs the three steps only when a filter changed since the last completed build. The
        /// order matters: createDataSource supplies the fresh entity that setWhereClause casts and
        /// fills, and loadData then executes the query that step built.
        /// </summary>
        public void Build()
        {
            // With no change the entity and its loaded rows are kept as they are, so repeated
            // calls cost nothing.
            if (PropertiesChanged)
            {
                // A fresh entity each time means the conditions built next are not added to those
                // of an earlier build.
                createDataSource(ReportName);
                // For the required-course, assignment and overdue reports this step also loads the
                // rows, through calculateTrainingStatus.
                setWhereClause(ReportName);
                // Has no case for the reports already loaded in the previous step, so for them
                // this call does nothing.
                loadData(ReportName);
                // Cleared last, so an exception in any step leaves the flag set and the next call
                // rebuilds from scratch.
                PropertiesChanged = false;
            }
        }

        /// <summary>
        /// Reads the entity's DefaultView directly; before any Build has created an entity DooDad
        /// is null and this throws NullReferenceException, so build with a known report name first.
        /// </summary>
        public DataView DefaultView
        {
            get { return DooDad.DefaultView; }
        }

        /// <summary>
        /// A value set here is replaced by the next Build that runs, since createDataSource always
        /// assigns a new entity for a known name.
        /// </summary>
        public BusinessEntity DooDad
        {
            get { return dooDad; }
            set { dooDad = value; }
        }
        /// <summary>
        /// Holds a course ID or one of the pick-list entries ALL_PICKLIST or
        /// ACTIVECOURSES_PICKLIST. Every report treats both entries as no course ID condition; the
        /// required-course, assignment and catalog reports turn ACTIVECOURSES_PICKLIST into an
        /// active-status condition instead.
        /// </summary>
        public int CourseID
        {
            get { return courseID; }
            set
            {
                if (courseID == value)
                {
                    return;
                }
                courseID = value;
                PropertiesChanged = true;
            }
        }

        /// <summary>
        /// Above 0 selects one person, matched as the app user in the audit report, the trainer in
        /// the trainer report and the default trainer in the catalog. The ACTIVEPERSONNEL_PICKLIST
        /// entry instead filters on "Active" personnel status in the roster, personnel, transcript
        /// and required-course reports.
        /// </summary>
        public int PersonnelID
        {
            get { return personnelID; }
            set
            {
                if (personnelID == value)
                {
                    return;
                }
                personnelID = value;
                PropertiesChanged = true;
            }
        }

        /// <summary>
        /// ALL_PICKLIST means no group filter; any other value filters on that group and, with
        /// IncludeChildGroups, on its child groups too.
        /// </summary>
        public int PersonnelGroupID
        {
            get { return personnelGroupID; }
            set
            {
                if (personnelGroupID == value)
                {
                    return;
                }
                personnelGroupID = value;
                // Writes the field directly; the PropertiesChanged setter only assigns the same
                // field, so the effect is identical to the other setters.
                propertiesChanged = true;
            }
        }

        /// <summary>
        /// ALL_PICKLIST means no category filter; any other value filters on that category and,
        /// with IncludeChildCategories, on its child categories too.
        /// </summary>
        public int CourseCategoryID
        {
            get { return courseCategoryID; }
            set
            {
                if (courseCategoryID == value)
                {
                    return;
                }
                courseCategoryID = value;
                PropertiesChanged = true;
            }
        }

        /// <summary>
        /// ALL_PICKLIST means no job-role filter. Several reports match this ID as an entry in a
        /// comma-separated list column using LIKE patterns, and some also call FilterByJobRoleID
        /// after loading.
        /// </summary>
        public int JobRoleID
        {
            get { return jobRoleID; }
            set
            {
                if (jobRoleID == value)
                {
                    return;
                }
                jobRoleID = value;
                PropertiesChanged = true;
            }
        }


        /// <summary>
        /// Stores only the date part and checks for change against that date, so a new time on the
        /// same day is ignored. Example: 9:30 AM and 4:00 PM on one day both store midnight of that
        /// day.
        /// </summary>
        public DateTime BeginDate
        {
            get { return beginDate; }
            set
            {
                if (beginDate == value.Date)
                {
                    return;
                }
                beginDate = value.Date;
                PropertiesChanged = true;
            }
        }

        public DateTime EndDate
        {
            get { return endDate; }
            set
            {
                // A value counts as unchanged when it equals the stored one or when the end of its
                // day does. Example: with 23:59:59.999 of a day stored, setting any time on that
                // same day returns here.
                if ((endDate == value) || (endDate == value.Date.AddDays(1).AddMilliseconds(-1)))
                {
                    return;
                }
                // Both maximum values are stored as given: AddDays(1) on DateTime.MaxValue would
                // throw ArgumentOutOfRangeException, and an unchanged picker maximum still
                // compares equal to DateTimePicker.MaximumDateTime.
                if (value == DateTime.MaxValue || value == DateTimePicker.MaximumDateTime)
                {
                    endDate = value;
                }
                else
                {
                    // Moves to the last millisecond of the day so an inclusive Between with
                    // BeginDate takes in the whole end day. Example: 2:00 PM on a day becomes
                    // 23:59:59.999 of that day.
                    endDate = value.Date.AddDays(1).AddMilliseconds(-1);
                }
                PropertiesChanged = true;
            }
        }

        /// <summary>
        /// Any change raises PropertiesChanged, even while the current report is not the one that
        /// reads it, so the next Build queries again.
        /// </summary>
        public int DaysToExpiration
        {
            get { return daysToExpiration; }
            set
            {
                if (daysToExpiration == value)
                {
                    return;
                }
                daysToExpiration = value;
                PropertiesChanged = true;
            }
        }

        #region CreateDataSource
        /// <summary>
        /// Replaces DooDad with a new entity of the type each report name needs; several reports
        /// share one type and differ only in their conditions and load steps. An unknown name
        /// leaves DooDad untouched, and the later steps have no case for it either.
        /// </summary>
        private void createDataSource(string ReportName)
        {
            switch (ReportName)
            {
                case "AuditTrailReport":
                    DooDad = new AuditTrailLog();
                    break;
                case "ClassSessionsReport":
                    DooDad = new ClassSessionsDataView();
                    break;
                case "ClassSessionsDetailReport":
                    DooDad = new ClassRosterView();
                    break;
                case "PersonnelListByJobRoleReport":
                    DooDad = new PersonnelDataViewWithJobRoles();
                    break;
                case "PersonnelListBySystemRoleReport":
                    DooDad = new PersonnelDataViewWithSystemRoles();
                    break;
                case "PersonnelListReport":
                    DooDad = new PersonnelDataViewWithSupv();
                    break;
                // CompletedTrainingListReport and CompletedTrainingByCourseReport get the same
                // type, conditions and load steps; TranscriptReport uses the same type with its
                // own conditions and an extra post-load step.
                case "CompletedTrainingListReport":
                    DooDad = new TranscriptView();
                    break;
                case "CompletedTrainingByCourseReport":
                    DooDad = new TranscriptView();
                    break;
                case "CompletedTrainingByTrainerReport":
                    DooDad = new TranscriptTrainerView();
                    break;
                case "TranscriptReport":
                    DooDad = new TranscriptView();
                    break;
                // The two assignment reports, both required-training reports and the overdue
                // report share this type, which calculateTrainingStatus later loads as distinct
                // rows with a calculated status.
                case "TrainingAssignmentsByGroupReport":
                    DooDad = new RequiredCoursesAllWithRequiredVersion();
                    break;
                case "TrainingAssignmentsByJobRoleReport":
                    DooDad = new RequiredCoursesAllWithRequiredVersion();
                    break;
                case "RequiredTrainingByPersonReport":
                    DooDad = new RequiredCoursesAllWithRequiredVersion();
                    break;
                case "RequiredTrainingReport":
                    DooDad = new RequiredCoursesAllWithRequiredVersion();
                    break;
                case "OverdueAndUpcomingStatusReport":
                    DooDad = new RequiredCoursesAllWithRequiredVersion();
                    break;
                case "CourseCatalogReport":
                    DooDad = new CourseCatalogWithNotes();
                    break;
                case "TrainingCostDetailReport":
                    DooDad = new TrainingCost();
                    break;
            }
        }

        #endregion
        #region SetWhereClause
        /// <summary>
        /// Casts DooDad to the type createDataSource made for the same name, so the two switches
        /// must stay matched; a mismatch throws InvalidCastException. The methods for the
        /// required-course reports end by calling calculateTrainingStatus, which loads the rows
        /// here rather than in loadData.
        /// </summary>
        private void setWhereClause(string ReportName)
        {
            switch (ReportName)
            {
                case "AuditTrailReport":
                    setAuditTrailWhereClause((AuditTrailLog)DooDad);
                    break;
                case "ClassSessionsReport":
                    setClassSessionDataWhereClause((ClassSessionsDataView)DooDad);
                    break;
                case "ClassSessionsDetailReport":
                    // After its conditions, the roster report also sets the entity's Sort to
                    // STARTDATETIME.
                    setClassSessionDetailsWhereClause((ClassRosterView)DooDad);
                    ((BusinessEntity)DooDad).Sort = "STARTDATETIME";
                    break;
                case "PersonnelListByJobRoleReport":
                    setPersonnelDataWithJobRolesWhereClause((PersonnelDataViewWithJobRoles)DooDad);
                    break;
                case "PersonnelListBySystemRoleReport":
                    setPersonnelDataWithSystemRolesWhereClause((PersonnelDataViewWithSystemRoles)DooDad);
                    break;
                case "PersonnelListReport":
                    setPersonnelDataViewWithSupvWhereClause((PersonnelDataViewWithSupv)DooDad);
                    break;
                case "CompletedTrainingListReport":
                    setCompletedTranscriptViewWhereClause((TranscriptView)DooDad);
                    break;
                case "CompletedTrainingByCourseReport":
                    setCompletedTranscriptViewWhereClause((TranscriptView)DooDad);
                    break;
                case "CompletedTrainingByTrainerReport":
                    setTranscriptTrainerViewWhereClause((TranscriptTrainerView)DooDad);
                    break;
                case "TranscriptReport":
                    setTranscriptViewWhereClause((TranscriptView)DooDad);
                    break;
                // Both assignment reports use one method, which branches on whether ReportName
                // contains "Group" or "Job".
                case "TrainingAssignmentsByGroupReport":
                    setTrainingAssignmentsWithRequiredVersionWhereClause((RequiredCoursesAllWithRequiredVersion)DooDad);
                    break;
                case "TrainingAssignmentsByJobRoleReport":
                    setTrainingAssignmentsWithRequiredVersionWhereClause((RequiredCoursesAllWithRequiredVersion)DooDad);
                    break;
                // Both required-training names reach the same method, which is why the ReportName
                // setter can treat them as one report.
                case "RequiredTrainingReport":
                    setRequiredCoursesAllWithRequiredVersionWhereClause((RequiredCoursesAllWithRequiredVersion)DooDad);
                    break;
                case "RequiredTrainingByPersonReport":
                    setRequiredCoursesAllWithRequiredVersionWhereClause((RequiredCoursesAllWithRequiredVersion)DooDad);
                    break;
                // Reuses the required-course conditions and load, then adds a filter on status and
                // expiration date to the loaded rows.
                case "OverdueAndUpcomingStatusReport":
                    setRequiredCoursesAllWithRequiredVersionByExpirationDaysWhereClause((RequiredCoursesAllWithRequiredVersion)DooDad);
                    break;
                case "CourseCatalogReport":
                    setCourseCatalogWhereClause((CourseCatalogWithNotes)DooDad);
                    break;
                case "TrainingCostDetailReport":
                    setTrainingCostDetailWhereClause((TrainingCost)DooDad);
                    break;
            }
        }
        #endregion

        /// <summary>
        /// Executes the query built by setWhereClause and then any post-load step. The assignment,
        /// required-training and overdue reports have no case here because their rows were already
        /// loaded inside setWhereClause.
        /// </summary>
        private void loadData(string ReportName)
        {
            switch (ReportName)
            {
                // Each case calls the entity's Query.Load, which fetches rows that match the Where
                // conditions set in the previous step.
                case "AuditTrailReport":
                    ((AuditTrailLog)DooDad).Query.Load();
                    break;
                case "ClassSessionsReport":
                    ((ClassSessionsDataView)DooDad).Query.Load();
                    break;
                case "ClassSessionsDetailReport":
                    ((ClassRosterView)DooDad).Query.Load();
                    break;
                case "PersonnelListByJobRoleReport":
                    ((PersonnelDataViewWithJobRoles)DooDad).Query.Load();
                    break;
                // The job role is applied after loading through FilterByJobRoleID, since the where
                // clause for this report sets no job-role condition.
                case "PersonnelListBySystemRoleReport":
                    ((PersonnelDataViewWithSystemRoles)DooDad).Query.Load();
                    ((PersonnelDataViewWithSystemRoles)DooDad).FilterByJobRoleID(JobRoleID);
                    break;
                case "PersonnelListReport":
                    ((PersonnelDataViewWithSupv)DooDad).Query.Load();
                    break;
                // After loading, the completed-training reports also call FilterByJobRoleID, in
                // addition to any job-role LIKE conditions the query already carried.
                case "CompletedTrainingListReport":
                    ((TranscriptView)DooDad).Query.Load();
                    ((TranscriptView)DooDad).FilterByJobRoleID(JobRoleID);
                    break;
                case "CompletedTrainingByCourseReport":
                    ((TranscriptView)DooDad).Query.Load();
                    ((TranscriptView)DooDad).FilterByJobRoleID(JobRoleID);
                    break;
                case "CompletedTrainingByTrainerReport":
                    ((TranscriptTrainerView)DooDad).Query.Load();
                    break;
                // The transcript report runs FilterByJobRoleID and then
                // UpdateCompletionDateBasedOnStatus, both on rows already loaded.
                case "TranscriptReport":
                    ((TranscriptView)DooDad).Query.Load();
                    ((TranscriptView)DooDad).FilterByJobRoleID(JobRoleID);
                    ((TranscriptView)DooDad).UpdateCompletionDateBasedOnStatus();
                    break;
                // The catalog runs two post-load steps in this order:
                // ConvertNotesFromBlobsToStrings, then AddCourseDocVersion.
                case "CourseCatalogReport":
                    ((CourseCatalogWithNotes)DooDad).Query.Load();
                    ((CourseCatalogWithNotes)DooDad).ConvertNotesFromBlobsToStrings();
                    ((CourseCatalogWithNotes)DooDad).AddCourseDocVersion();
                    break;
                case "TrainingCostDetailReport":
                    ((TrainingCost)DooDad).Query.Load();
                    break;
            }
        }

        /// <summary>
        /// Every audit filter is a single equality or range carrying its own And conjunction, so no
        /// explicit AddConjunction or parentheses are needed here.
        /// </summary>
        private void setAuditTrailWhereClause(AuditTrailLog AuditTrailData)
        {

            // PersonnelID above 0 is matched against APPUSERSYSTEMID; pick-list entries are not
            // handled here.
            if (PersonnelID > 0)
            {
                AuditTrailData.Where.APPUSERSYSTEMID.Value = PersonnelID;
                AuditTrailData.Where.APPUSERSYSTEMID.Operator = WhereParameter.Operand.Equal;
                AuditTrailData.Where.APPUSERSYSTEMID.Conjuction = WhereParameter.Conj.And;
            }

            // The range is skipped only when BeginDate equals DateTimePicker.MinimumDateTime; the
            // field's default, DateTime.MinValue, is a different value and does add a range. Both
            // ends are converted with ToUniversalTime before they are compared with
            // AUDITTIMESTAMP.
            if (BeginDate != DateTimePicker.MinimumDateTime)
            {
                AuditTrailData.Where.AUDITTIMESTAMP.BetweenBeginValue = BeginDate.ToUniversalTime();
                AuditTrailData.Where.AUDITTIMESTAMP.BetweenEndValue = EndDate.ToUniversalTime();
                AuditTrailData.Where.AUDITTIMESTAMP.Operator = WhereParameter.Operand.Between;
                AuditTrailData.Where.AUDITTIMESTAMP.Conjuction = WhereParameter.Conj.And;
            }
            // "*All*" turns a filter off; any other value, null included, adds an equality
            // condition. RecordType and Action below follow the same rule.
            if (Source != "*All*")
            {
                AuditTrailData.Where.SOURCE.Value = Source;
                AuditTrailData.Where.SOURCE.Operator = WhereParameter.Operand.Equal;
                AuditTrailData.Where.SOURCE.Conjuction = WhereParameter.Conj.And;
            }
            if (RecordType != "*All*")
            {
                AuditTrailData.Where.RECORDTYPE.Value = RecordType;
                AuditTrailData.Where.RECORDTYPE.Operator = WhereParameter.Operand.Equal;
                AuditTrailData.Where.RECORDTYPE.Conjuction = WhereParameter.Conj.And;
            }
            if (Action != "*All*")
            {
                AuditTrailData.Where.ACTION.Value = Action;
                AuditTrailData.Where.ACTION.Operator = WhereParameter.Operand.Equal;
                AuditTrailData.Where.ACTION.Conjuction = WhereParameter.Conj.And;
            };


           
        }

        /// <summary>
        /// Builds an optional course equality, then And with a parenthesised category group, then
        /// And with a parenthesised date group. needsAnd records whether a condition already stands
        /// before the next group, because the explicit parenthesis calls need an explicit And
        /// between them.
        /// </summary>
        private void setClassSessionDataWhereClause(ClassSessionsDataView ClassSessionsData)
        {
            bool needsAnd = false;
            // ALL_PICKLIST and ACTIVECOURSES_PICKLIST both mean no course condition in this
            // report.
            if (CourseID != (int)BusinessEntity.SpecialIDs.ALL_PICKLIST &&
                CourseID != (int)BusinessEntity.SpecialIDs.ACTIVECOURSES_PICKLIST)
            {
                needsAnd = true;
                ClassSessionsData.Where.COURSE_ID.Value = CourseID;
                ClassSessionsData.Where.COURSE_ID.Operator = WhereParameter.Operand.Equal;
                ClassSessionsData.Where.COURSE_ID.Conjuction = WhereParameter.Conj.And;
            }

            // Example: category 5 with IncludeChildCategories and children 7 and 9 gives
            // ((COURSECATEGORY_ID = 5) OR (COURSECATEGORY_ID = 7) OR (COURSECATEGORY_ID = 9)); the
            // outer parentheses keep the ORs from binding to the neighbouring And conditions.
            if (CourseCategoryID != (int)BusinessEntity.SpecialIDs.ALL_PICKLIST)
            {
                if (needsAnd)
                {
                    // Added only when the course equality came first, so a query that starts with
                    // this group does not begin with a bare And.
                    ClassSessionsData.Query.AddConjunction(WhereParameter.Conj.And);
                }
                needsAnd = true;
                ClassSessionsData.Query.OpenParenthesis();
                ClassSessionsData.Query.OpenParenthesis();
                ClassSessionsData.Where.COURSECATEGORY_ID.Value = CourseCategoryID;
                ClassSessionsData.Where.COURSECATEGORY_ID.Operator = WhereParameter.Operand.Equal;
                ClassSessionsData.Query.CloseParenthesis();
                if (IncludeChildCategories)
                {
                    // An empty list leaves the group holding only the chosen category.
                    List<int> childCategories = CourseCategory.GetChildCategories(CourseCategoryID);
                    foreach (int childCategoryID in childCategories)
                    {
                        ClassSessionsData.Query.AddConjunction(WhereParameter.Conj.Or);
                        ClassSessionsData.Query.OpenParenthesis();
                        // TearOff gives a separate parameter on the same column, so each child ID
                        // adds its own condition instead of overwriting the value of the first
                        // one.
                        WhereParameter wp = ClassSessionsData.Where.TearOff.COURSECATEGORY_ID;
                        wp.Value = childCategoryID;
                        wp.Operator = WhereParameter.Operand.Equal;
                        ClassSessionsData.Query.CloseParenthesis();
                    }
                }
                ClassSessionsData.Query.CloseParenthesis();
            }

            // The date group's parentheses are added every time; the two date checks below decide
            // what goes inside.
            if (needsAnd)
            {
                ClassSessionsData.Query.AddConjunction(WhereParameter.Conj.And);
            }
            ClassSessionsData.Query.OpenParenthesis();
            // A session matches when it starts or ends within BeginDate..EndDate, since both
            // ranges use the same bounds and are joined with Or inside the parentheses. Example: a
            // session starting the day before BeginDate and ending inside the range matches
            // through its end time.
            if (BeginDate != DateTime.MinValue)
            {
                ClassSessionsData.Where.STARTDATETIME.BetweenBeginValue = BeginDate;
                ClassSessionsData.Where.STARTDATETIME.BetweenEndValue = EndDate;
                ClassSessionsData.Where.STARTDATETIME.Operator = WhereParameter.Operand.Between;
                ClassSessionsData.Where.STARTDATETIME.Conjuction = WhereParameter.Conj.Or;
            }
            if (EndDate != DateTime.MinValue)
            {
                ClassSessionsData.Where.ENDDATETIME.BetweenBeginValue = BeginDate;
                ClassSessionsData.Where.ENDDATETIME.BetweenEndValue = EndDate;
                ClassSessionsData.Where.ENDDATETIME.Operator = WhereParameter.Operand.Between;
                ClassSessionsData.Where.ENDDATETIME.Conjuction = WhereParameter.Conj.Or;
            }
            ClassSessionsData.Query.CloseParenthesis();
        }

        /// <summary>
        /// Same shape as the class-session clause, with person, active-status and group conditions
        /// ahead of the category and date groups.
        /// </summary>
        private void setClassSessionDetailsWhereClause(ClassRosterView ClassRosterData)
        {
            bool needsAnd = false;
            // Simple equalities carry their own And conjunction; needsAnd only decides whether an
            // explicit And precedes each parenthesised group that follows.
            if (PersonnelID > 0)
            {
                ClassRosterData.Where.PERSONNELID.Value = PersonnelID;
                ClassRosterData.Where.PERSONNELID.Operator = WhereParameter.Operand.Equal;
                ClassRosterData.Where.PERSONNELID.Conjuction = WhereParameter.Conj.And;
                needsAnd = true;
            }

            // The active-personnel entry is checked apart from the ID test above and filters
            // PERSONNELSTATUS on "Active" instead of selecting a person.
            if (PersonnelID == (int)BusinessEntity.SpecialIDs.ACTIVEPERSONNEL_PICKLIST)
            {
                ClassRosterData.Where.PERSONNELSTATUS.Value = "Active";
                ClassRosterData.Where.PERSONNELSTATUS.Operator = WhereParameter.Operand.Equal;
                ClassRosterData.Where.PERSONNELSTATUS.Conjuction = WhereParameter.Conj.And;
                needsAnd = true;
            }

            // A specific course is an equality; both pick-list entries leave courses unfiltered
            // here.
            if (CourseID != (int)BusinessEntity.SpecialIDs.ALL_PICKLIST &&
                CourseID != (int)BusinessEntity.SpecialIDs.ACTIVECOURSES_PICKLIST)
            {
                ClassRosterData.Where.COURSE_ID.Value = CourseID;
                ClassRosterData.Where.COURSE_ID.Operator = WhereParameter.Operand.Equal;
                ClassRosterData.Where.COURSE_ID.Conjuction = WhereParameter.Conj.And;
                needsAnd = true;
            }

            // Same parenthesised pattern as the category group: the chosen group ORed with each
            // child group when IncludeChildGroups is set.
            if (PersonnelGroupID != (int)BusinessEntity.SpecialIDs.ALL_PICKLIST)
            {
                if (needsAnd)
                {
                    ClassRosterData.Query.AddConjunction(WhereParameter.Conj.And);
                }
                needsAnd = true;
                ClassRosterData.Query.OpenParenthesis();
                ClassRosterData.Query.OpenParenthesis();
                ClassRosterData.Where.PERSONNELGROUPID.Value = PersonnelGroupID;
                ClassRosterData.Where.PERSONNELGROUPID.Operator = WhereParameter.Operand.Equal;
                ClassRosterData.Query.CloseParenthesis();
                if (IncludeChildGroups)
                {
                    // Each child ID becomes one more OR alternative; an empty list leaves only the
                    // chosen group.
                    List<int> child_groups = PersonnelGroups.GetChildGroups(PersonnelGroupID);
                    foreach (int child_group_id in child_groups)
                    {
                        ClassRosterData.Query.AddConjunction(WhereParameter.Conj.Or);
                        ClassRosterData.Query.OpenParenthesis();
                        WhereParameter wp = ClassRosterData.Where.TearOff.PERSONNELGROUPID;
                        wp.Value = child_group_id;
                        wp.Operator = WhereParameter.Operand.Equal;
                        ClassRosterData.Query.CloseParenthesis();

                    }
                }
                ClassRosterData.Query.CloseParenthesis();
            }

            // Placed after the group block and joined to it with And, so a roster row must satisfy
            // both when both are chosen.
            if (CourseCategoryID != (int)BusinessEntity.SpecialIDs.ALL_PICKLIST)
            {
                if (needsAnd)
                {
                    ClassRosterData.Query.AddConjunction(WhereParameter.Conj.And);
                }
                needsAnd = true;
                ClassRosterData.Query.OpenParenthesis();
                ClassRosterData.Query.OpenParenthesis();
                ClassRosterData.Where.COURSECATEGORY_ID.Value = CourseCategoryID;
                ClassRosterData.Where.COURSECATEGORY_ID.Operator = WhereParameter.Operand.Equal;
                ClassRosterData.Query.CloseParenthesis();
                if (IncludeChildCategories)
                {
                    List<int> childCategories = CourseCategory.GetChildCategories(CourseCategoryID);
                    foreach (int childCategoryID in childCategories)
                    {
                        ClassRosterData.Query.AddConjunction(WhereParameter.Conj.Or);
                        ClassRosterData.Query.OpenParenthesis();
                        WhereParameter wp = ClassRosterData.Where.TearOff.COURSECATEGORY_ID;
                        wp.Value = childCategoryID;
                        wp.Operator = WhereParameter.Operand.Equal;
                        ClassRosterData.Query.CloseParenthesis();
                    }
                }
                ClassRosterData.Query.CloseParenthesis();
            }

            if (needsAnd)
            {
                ClassRosterData.Query.AddConjunction(WhereParameter.Conj.And);
            }
            // As in the class-session clause, a roster row matches when its session starts or ends
            // within the range.
            ClassRosterData.Query.OpenParenthesis();
            if (BeginDate != DateTime.MinValue)
            {
                ClassRosterData.Where.STARTDATETIME.BetweenBeginValue = BeginDate;
                ClassRosterData.Where.STARTDATETIME.BetweenEndValue = EndDate;
                ClassRosterData.Where.STARTDATETIME.Operator = WhereParameter.Operand.Between;
                ClassRosterData.Where.STARTDATETIME.Conjuction = WhereParameter.Conj.Or;
            }
            if (EndDate != DateTime.MinValue)
            {
                ClassRosterData.Where.ENDDATETIME.BetweenBeginValue = BeginDate;
                ClassRosterData.Where.ENDDATETIME.BetweenEndValue = EndDate;
                ClassRosterData.Where.ENDDATETIME.Operator = WhereParameter.Operand.Between;
                ClassRosterData.Where.ENDDATETIME.Conjuction = WhereParameter.Conj.Or;
            }
            ClassRosterData.Query.CloseParenthesis();
        }

        /// <summary>
        /// Filters the personnel-with-job-roles view by person or active status, by group and its
        /// children, and by JOBROLEID equality. Here needsAnd is set after the group block, and the
        /// job-role group adds its explicit And only when something came before it.
        /// </summary>
        private void setPersonnelDataWithJobRolesWhereClause(PersonnelDataViewWithJobRoles personnelData)
        {
            bool needsAnd = false;
            if (PersonnelID > 0)
            {
                needsAnd = true;
                personnelData.Where.PERSONNELID.Value = PersonnelID;
                personnelData.Where.PERSONNELID.Operator = WhereParameter.Operand.Equal;
                personnelData.Where.PERSONNELID.Conjuction = WhereParameter.Conj.And;
            }

            if (PersonnelID == (int)BusinessEntity.SpecialIDs.ACTIVEPERSONNEL_PICKLIST)
            {
                needsAnd = true;
                personnelData.Where.PERSONNELSTATUS.Value = "Active";
                personnelData.Where.PERSONNELSTATUS.Operator = WhereParameter.Operand.Equal;
                personnelData.Where.PERSONNELSTATUS.Conjuction = WhereParameter.Conj.And;
            }
            // With nothing before it, this group opens the query without an And. Example: with
            // only a group and a job role chosen, the query reads (group alternatives) And
            // ((JOBROLEID = role)).
            if (PersonnelGroupID != (int)BusinessEntity.SpecialIDs.ALL_PICKLIST)
            {
                if (needsAnd)
                {
                    personnelData.Query.AddConjunction(WhereParameter.Conj.And);
                }
                personnelData.Query.OpenParenthesis();
                personnelData.Query.OpenParenthesis();
                personnelData.Where.PERSONNELGROUPID.Value = PersonnelGroupID;
                personnelData.Where.PERSONNELGROUPID.Operator = WhereParameter.Operand.Equal;
                personnelData.Query.CloseParenthesis();
                if (IncludeChildGroups)
                {
                    List<int> child_groups = PersonnelGroups.GetChildGroups(PersonnelGroupID);
                    foreach (int child_group_id in child_groups)
                    {
                        personnelData.Query.AddConjunction(WhereParameter.Conj.Or);
                        personnelData.Query.OpenParenthesis();
                        WhereParameter wp = personnelData.Where.TearOff.PERSONNELGROUPID;
                        wp.Value = child_group_id;
                        wp.Operator = WhereParameter.Operand.Equal;
                        personnelData.Query.CloseParenthesis();

                    }
                }
                personnelData.Query.CloseParenthesis();
                needsAnd = true;
            }
            // The job role is matched by plain equality on JOBROLEID, unlike the LIKE matching on
            // list columns in the other reports.
            if (JobRoleID != (int)BusinessEntity.SpecialIDs.ALL_PICKLIST)
            {
                if (needsAnd)
                {
                    personnelData.Query.AddConjunction(WhereParameter.Conj.And);
                }
                personnelData.Query.OpenParenthesis();
                personnelData.Query.OpenParenthesis();
                personnelData.Where.JOBROLEID.Value = JobRoleID;
                personnelData.Where.JOBROLEID.Operator = WhereParameter.Operand.Equal;
                personnelData.Where.JOBROLEID.Conjuction = WhereParameter.Conj.And;
                personnelData.Query.CloseParenthesis();
                personnelData.Query.CloseParenthesis();
            }
        }
        /// <summary>
        /// Same person, status and group conditions as the job-role list but no job-role condition;
        /// loadData filters by JobRoleID after loading instead.
        /// </summary>
        private void setPersonnelDataWithSystemRolesWhereClause(PersonnelDataViewWithSystemRoles personnelData)
        {
            bool needsAnd = false;
            if (PersonnelID > 0)
            {
                needsAnd = true;
                personnelData.Where.PERSONNELID.Value = PersonnelID;
                personnelData.Where.PERSONNELID.Operator = WhereParameter.Operand.Equal;
                personnelData.Where.PERSONNELID.Conjuction = WhereParameter.Conj.And;
            }

            if (PersonnelID == (int)BusinessEntity.SpecialIDs.ACTIVEPERSONNEL_PICKLIST)
            {
                needsAnd = true;
                personnelData.Where.PERSONNELSTATUS.Value = "Active";
                personnelData.Where.PERSONNELSTATUS.Operator = WhereParameter.Operand.Equal;
                personnelData.Where.PERSONNELSTATUS.Conjuction = WhereParameter.Conj.And;
            }
            // This is the last condition, so needsAnd is not updated after the group.
            if (PersonnelGroupID != (int)BusinessEntity.SpecialIDs.ALL_PICKLIST)
            {
                if (needsAnd)
                {
                    personnelData.Query.AddConjunction(WhereParameter.Conj.And);
                }
                personnelData.Query.OpenParenthesis();
                personnelData.Query.OpenParenthesis();
                personnelData.Where.PERSONNELGROUPID.Value = PersonnelGroupID;
                personnelData.Where.PERSONNELGROUPID.Operator = WhereParameter.Operand.Equal;
                personnelData.Query.CloseParenthesis();
                if (IncludeChildGroups)
                {
                    List<int> child_groups = PersonnelGroups.GetChildGroups(PersonnelGroupID);
                    foreach (int child_group_id in child_groups)
                    {
                        personnelData.Query.AddConjunction(WhereParameter.Conj.Or);
                        personnelData.Query.OpenParenthesis();
                        WhereParameter wp = personnelData.Where.TearOff.PERSONNELGROUPID;
                        wp.Value = child_group_id;
                        wp.Operator = WhereParameter.Operand.Equal;
                        personnelData.Query.CloseParenthesis();

                    }
                }
                personnelData.Query.CloseParenthesis();
            }
        }
        /// <summary>
        /// Personnel list with supervisor data; after the usual person, status and group conditions
        /// it adds a job-role group that matches JobRoleID as one whole entry of the
        /// comma-separated JOBROLEIDSUMMARY text.
        /// </summary>
        private void setPersonnelDataViewWithSupvWhereClause(PersonnelDataViewWithSupv personnelData)
        {
            bool needsAnd = false;
            if (PersonnelID > 0)
            {
                needsAnd = true;
                personnelData.Where.PERSONNELID.Value = PersonnelID;
                personnelData.Where.PERSONNELID.Operator = WhereParameter.Operand.Equal;
                personnelData.Where.PERSONNELID.Conjuction = WhereParameter.Conj.And;
            }

            if (PersonnelID == (int)BusinessEntity.SpecialIDs.ACTIVEPERSONNEL_PICKLIST)
            {
                needsAnd = true;
                personnelData.Where.PERSONNELSTATUS.Value = "Active";
                personnelData.Where.PERSONNELSTATUS.Operator = WhereParameter.Operand.Equal;
                personnelData.Where.PERSONNELSTATUS.Conjuction = WhereParameter.Conj.And;
            }
            if (PersonnelGroupID != (int)BusinessEntity.SpecialIDs.ALL_PICKLIST)
            {
                if (needsAnd)
                {
                    personnelData.Query.AddConjunction(WhereParameter.Conj.And);
                }
                personnelData.Query.OpenParenthesis();
                personnelData.Query.OpenParenthesis();
                personnelData.Where.PERSONNELGROUPID.Value = PersonnelGroupID;
                personnelData.Where.PERSONNELGROUPID.Operator = WhereParameter.Operand.Equal;
                personnelData.Query.CloseParenthesis();
                if (IncludeChildGroups)
                {
                    List<int> child_groups = PersonnelGroups.GetChildGroups(PersonnelGroupID);
                    foreach (int child_group_id in child_groups)
                    {
                        personnelData.Query.AddConjunction(WhereParameter.Conj.Or);
                        personnelData.Query.OpenParenthesis();
                        WhereParameter wp = personnelData.Where.TearOff.PERSONNELGROUPID;
                        wp.Value = child_group_id;
                        wp.Operator = WhereParameter.Operand.Equal;
                        personnelData.Query.CloseParenthesis();

                    }
                }
                personnelData.Query.CloseParenthesis();
                needsAnd = true;
            }
            // needsAnd was set after the group block, so the explicit And is added only when a
            // person, status or group condition came first.
            if (JobRoleID != (int)BusinessEntity.SpecialIDs.ALL_PICKLIST)
            {
                if (needsAnd)
                {
                    personnelData.Query.AddConjunction(WhereParameter.Conj.And);
                }
                // Four alternatives match the ID as the whole value, the first entry, a middle
                // entry or the last entry of a list separated by a comma and a space. Example for
                // ID 4: = 4, LIKE '4, %', LIKE '%, 4, %', LIKE '%, 4'. A summary of '3, 14'
                // matches none of them, so 4 is not found inside 14.
                personnelData.Query.OpenParenthesis();
                personnelData.Query.OpenParenthesis();
                personnelData.Where.JOBROLEIDSUMMARY.Value = JobRoleID;
                personnelData.Where.JOBROLEIDSUMMARY.Operator = WhereParameter.Operand.Equal;
                personnelData.Where.JOBROLEIDSUMMARY.Conjuction = WhereParameter.Conj.And;
                personnelData.Query.CloseParenthesis();

                // Each LIKE alternative needs its own TearOff parameter, because the same column
                // already holds the equality condition.
                personnelData.Query.AddConjunction(WhereParameter.Conj.Or);
                personnelData.Query.OpenParenthesis();
                WhereParameter wp = personnelData.Where.TearOff.JOBROLEIDSUMMARY;
                wp.Value = JobRoleID.ToString() + ", %";
                wp.Operator = WhereParameter.Operand.Like;
                personnelData.Query.CloseParenthesis();

                personnelData.Query.AddConjunction(WhereParameter.Conj.Or);
                personnelData.Query.OpenParenthesis();
                WhereParameter wp2 = personnelData.Where.TearOff.JOBROLEIDSUMMARY;
                wp2.Value = "%, " + JobRoleID.ToString() + ", %";
                wp2.Operator = WhereParameter.Operand.Like;
                personnelData.Query.CloseParenthesis();

                personnelData.Query.AddConjunction(WhereParameter.Conj.Or);
                personnelData.Query.OpenParenthesis();
                WhereParameter wp3 = personnelData.Where.TearOff.JOBROLEIDSUMMARY;
                wp3.Value = "%, " + JobRoleID.ToString();
                wp3.Operator = WhereParameter.Operand.Like;
                personnelData.Query.CloseParenthesis();

                // Closes the outer parenthesis so the four alternatives are ORed only with each
                // other and ANDed with the rest as one unit.
                personnelData.Query.CloseParenthesis();
            }
        }

        /// <summary>
        /// Restricts to completed enrollments first, so every later parenthesised group can add its
        /// And without a needsAnd flag.
        /// </summary>
        private void setCompletedTranscriptViewWhereClause(TranscriptView TranscriptData)
        {
            // This equality always stands first, which makes the unconditional AddConjunction
            // calls below safe.
            TranscriptData.Where.STATUSVALUE.Value = (int)Enrollment.EnrollStatus.Completed;
            TranscriptData.Where.STATUSVALUE.Operator = WhereParameter.Operand.Equal;
            TranscriptData.Where.STATUSVALUE.Conjuction = WhereParameter.Conj.And;
            if (PersonnelID > 0)
            {
                TranscriptData.Where.PERSONNELID.Value = PersonnelID;
                TranscriptData.Where.PERSONNELID.Operator = WhereParameter.Operand.Equal;
                TranscriptData.Where.PERSONNELID.Conjuction = WhereParameter.Conj.And;
            }
            // Both pick-list entries mean no course condition here.
            if (CourseID != (int)BusinessEntity.SpecialIDs.ALL_PICKLIST &&
                CourseID != (int)BusinessEntity.SpecialIDs.ACTIVECOURSES_PICKLIST)
            {
                TranscriptData.Where.COURSEID.Value = CourseID;
                TranscriptData.Where.COURSEID.Operator = WhereParameter.Operand.Equal;
                TranscriptData.Where.COURSEID.Conjuction = WhereParameter.Conj.And;
            }
            if (CourseCategoryID != (int)BusinessEntity.SpecialIDs.ALL_PICKLIST)
            {
                // Always preceded by the completed-status equality, so the And is always needed.
                TranscriptData.Query.AddConjunction(WhereParameter.Conj.And);
                TranscriptData.Query.OpenParenthesis();
                TranscriptData.Query.OpenParenthesis();
                TranscriptData.Where.COURSECATEGORY_ID.Value = CourseCategoryID;
                TranscriptData.Where.COURSECATEGORY_ID.Operator = WhereParameter.Operand.Equal;
                TranscriptData.Query.CloseParenthesis();
                if (IncludeChildCategories)
                {
                    List<int> childCategories = CourseCategory.GetChildCategories(CourseCategoryID);
                    foreach (int childCategoryID in childCategories)
                    {
                        TranscriptData.Query.AddConjunction(WhereParameter.Conj.Or);
                        TranscriptData.Query.OpenParenthesis();
                        WhereParameter wp = TranscriptData.Where.TearOff.COURSECATEGORY_ID;
                        wp.Value = childCategoryID;
                        wp.Operator = WhereParameter.Operand.Equal;
                        TranscriptData.Query.CloseParenthesis();
                    }
                }
                TranscriptData.Query.CloseParenthesis();
            }

            if (PersonnelGroupID != (int)BusinessEntity.SpecialIDs.ALL_PICKLIST)
            {
                TranscriptData.Query.AddConjunction(WhereParameter.Conj.And);
                TranscriptData.Query.OpenParenthesis();
                TranscriptData.Query.OpenParenthesis();
                TranscriptData.Where.PERSONNELGROUPID.Value = PersonnelGroupID;
                TranscriptData.Where.PERSONNELGROUPID.Operator = WhereParameter.Operand.Equal;
                TranscriptData.Query.CloseParenthesis();
                if (IncludeChildGroups)
                {
                    List<int> child_groups = PersonnelGroups.GetChildGroups(PersonnelGroupID);
                    foreach (int child_group_id in child_groups)
                    {
                        TranscriptData.Query.AddConjunction(WhereParameter.Conj.Or);
                        TranscriptData.Query.OpenParenthesis();
                        WhereParameter wp = TranscriptData.Where.TearOff.PERSONNELGROUPID;
                        wp.Value = child_group_id;
                        wp.Operator = WhereParameter.Operand.Equal;
                        TranscriptData.Query.CloseParenthesis();

                    }
                }
                TranscriptData.Query.CloseParenthesis();
                // The job-role group is nested inside the group branch, so it is added only when a
                // personnel group is also chosen.
                if (JobRoleID != (int)BusinessEntity.SpecialIDs.ALL_PICKLIST)
                {
                    TranscriptData.Query.AddConjunction(WhereParameter.Conj.And);
                    TranscriptData.Query.OpenParenthesis();
                    TranscriptData.Query.OpenParenthesis();
                    // Same four-way whole-entry match as in the supervisor list, here on
                    // PERSONNELJOBROLEIDS.
                    TranscriptData.Where.PERSONNELJOBROLEIDS.Value = JobRoleID;
                    TranscriptData.Where.PERSONNELJOBROLEIDS.Operator = WhereParameter.Operand.Equal;
                    TranscriptData.Where.PERSONNELJOBROLEIDS.Conjuction = WhereParameter.Conj.And;
                    TranscriptData.Query.CloseParenthesis();

                    TranscriptData.Query.AddConjunction(WhereParameter.Conj.Or);
                    TranscriptData.Query.OpenParenthesis();
                    WhereParameter wp = TranscriptData.Where.TearOff.PERSONNELJOBROLEIDS;
                    wp.Value = JobRoleID.ToString() + ", %";
                    wp.Operator = WhereParameter.Operand.Like;
                    TranscriptData.Query.CloseParenthesis();

                    TranscriptData.Query.AddConjunction(WhereParameter.Conj.Or);
                    TranscriptData.Query.OpenParenthesis();
                    WhereParameter wp2 = TranscriptData.Where.TearOff.PERSONNELJOBROLEIDS;
                    wp2.Value = "%, " + JobRoleID.ToString() + ", %";
                    wp2.Operator = WhereParameter.Operand.Like;
                    TranscriptData.Query.CloseParenthesis();

                    TranscriptData.Query.AddConjunction(WhereParameter.Conj.Or);
                    TranscriptData.Query.OpenParenthesis();
                    WhereParameter wp3 = TranscriptData.Where.TearOff.PERSONNELJOBROLEIDS;
                    wp3.Value = "%, " + JobRoleID.ToString();
                    wp3.Operator = WhereParameter.Operand.Like;
                    TranscriptData.Query.CloseParenthesis();

                    TranscriptData.Query.CloseParenthesis();

                }
            }

            // The completion-date range is skipped only when BeginDate equals
            // DateTimePicker.MinimumDateTime, and its conjunction is left as set by the entity.
            if (BeginDate != DateTimePicker.MinimumDateTime)
            {
                TranscriptData.Where.COMPLETIONDATE.BetweenBeginValue = BeginDate;
                TranscriptData.Where.COMPLETIONDATE.BetweenEndValue = EndDate;
                TranscriptData.Where.COMPLETIONDATE.Operator = WhereParameter.Operand.Between;
            }
            // The active-status equality comes last here, after the groups, carrying its own And.
            if (PersonnelID == (int)BusinessEntity.SpecialIDs.ACTIVEPERSONNEL_PICKLIST)
            {
                TranscriptData.Where.PERSONNELSTATUS.Value = "Active";
                TranscriptData.Where.PERSONNELSTATUS.Operator = WhereParameter.Operand.Equal;
                TranscriptData.Where.PERSONNELSTATUS.Conjuction = WhereParameter.Conj.And;
            }
        }

        /// <summary>
        /// Full transcript: person, course, category and group conditions, active status,
        /// whole-entry job-role matching, and a date group in which a record matches when
        /// ENDDATETIME or COMPLETIONDATE falls in the range.
        /// </summary>
        private void setTranscriptViewWhereClause(TranscriptView TranscriptData)
        {
            bool needsAnd = false;
            if (PersonnelID > 0)
            {
                needsAnd = true;
                TranscriptData.Where.PERSONNELID.Value = PersonnelID;
                TranscriptData.Where.PERSONNELID.Operator = WhereParameter.Operand.Equal;
                TranscriptData.Where.PERSONNELID.Conjuction = WhereParameter.Conj.And;
            }
            if (CourseID != (int)BusinessEntity.SpecialIDs.ALL_PICKLIST &&
                CourseID != (int)BusinessEntity.SpecialIDs.ACTIVECOURSES_PICKLIST)
            {
                needsAnd = true;
                TranscriptData.Where.COURSEID.Value = CourseID;
                TranscriptData.Where.COURSEID.Operator = WhereParameter.Operand.Equal;
                TranscriptData.Where.COURSEID.Conjuction = WhereParameter.Conj.And;
            }
            // needsAnd is true when a person or course equality came first, so the category group
            // is joined to it with And.
            if (CourseCategoryID != (int)BusinessEntity.SpecialIDs.ALL_PICKLIST)
            {
                if (needsAnd)
                {
                    TranscriptData.Query.AddConjunction(WhereParameter.Conj.And);
                }
                needsAnd = true;
                TranscriptData.Query.OpenParenthesis();
                TranscriptData.Query.OpenParenthesis();
                TranscriptData.Where.COURSECATEGORY_ID.Value = CourseCategoryID;
                TranscriptData.Where.COURSECATEGORY_ID.Operator = WhereParameter.Operand.Equal;
                TranscriptData.Query.CloseParenthesis();
                if (IncludeChildCategories)
                {
                    List<int> childCategories = CourseCategory.GetChildCategories(CourseCategoryID);
                    foreach (int childCategoryID in childCategories)
                    {
                        TranscriptData.Query.AddConjunction(WhereParameter.Conj.Or);
                        TranscriptData.Query.OpenParenthesis();
                        WhereParameter wp = TranscriptData.Where.TearOff.COURSECATEGORY_ID;
                        wp.Value = childCategoryID;
                        wp.Operator = WhereParameter.Operand.Equal;
                        TranscriptData.Query.CloseParenthesis();
                    }
                }
                TranscriptData.Query.CloseParenthesis();
            }

            if (PersonnelGroupID != (int)BusinessEntity.SpecialIDs.ALL_PICKLIST)
            {
                if (needsAnd)
                {
                    TranscriptData.Query.AddConjunction(WhereParameter.Conj.And);
                }
                needsAnd = true;
                TranscriptData.Query.OpenParenthesis();
                TranscriptData.Query.OpenParenthesis();
                TranscriptData.Where.PERSONNELGROUPID.Value = PersonnelGroupID;
                TranscriptData.Where.PERSONNELGROUPID.Operator = WhereParameter.Operand.Equal;
                TranscriptData.Query.CloseParenthesis();
                if (IncludeChildGroups)
                {
                    List<int> child_groups = PersonnelGroups.GetChildGroups(PersonnelGroupID);
                    foreach (int child_group_id in child_groups)
                    {
                        TranscriptData.Query.AddConjunction(WhereParameter.Conj.Or);
                        TranscriptData.Query.OpenParenthesis();
                        WhereParameter wp = TranscriptData.Where.TearOff.PERSONNELGROUPID;
                        wp.Value = child_group_id;
                        wp.Operator = WhereParameter.Operand.Equal;
                        TranscriptData.Query.CloseParenthesis();

                    }
                }
                TranscriptData.Query.CloseParenthesis();
            }
            // Sets needsAnd so that the job-role or date group that follows gets an explicit And.
            if (PersonnelID == (int)BusinessEntity.SpecialIDs.ACTIVEPERSONNEL_PICKLIST)
            {
                needsAnd = true;
                TranscriptData.Where.PERSONNELSTATUS.Value = "Active";
                TranscriptData.Where.PERSONNELSTATUS.Operator = WhereParameter.Operand.Equal;
                TranscriptData.Where.PERSONNELSTATUS.Conjuction = WhereParameter.Conj.And;
            }
            // Example: with job role 4 and no other filter, the query starts with this group and
            // no leading And, since needsAnd is still false.
            if (JobRoleID != (int)BusinessEntity.SpecialIDs.ALL_PICKLIST)
            {
                if (needsAnd)
                {
                    TranscriptData.Query.AddConjunction(WhereParameter.Conj.And);
                }
                needsAnd = true;
                TranscriptData.Query.OpenParenthesis();
                TranscriptData.Query.OpenParenthesis();
                TranscriptData.Where.PERSONNELJOBROLEIDS.Value = JobRoleID;
                TranscriptData.Where.PERSONNELJOBROLEIDS.Operator = WhereParameter.Operand.Equal;
                TranscriptData.Where.PERSONNELJOBROLEIDS.Conjuction = WhereParameter.Conj.And;
                TranscriptData.Query.CloseParenthesis();

                TranscriptData.Query.AddConjunction(WhereParameter.Conj.Or);
                TranscriptData.Query.OpenParenthesis();
                WhereParameter wp = TranscriptData.Where.TearOff.PERSONNELJOBROLEIDS;
                wp.Value = JobRoleID.ToString() + ", %";
                wp.Operator = WhereParameter.Operand.Like;
                TranscriptData.Query.CloseParenthesis();

                TranscriptData.Query.AddConjunction(WhereParameter.Conj.Or);
                TranscriptData.Query.OpenParenthesis();
                WhereParameter wp2 = TranscriptData.Where.TearOff.PERSONNELJOBROLEIDS;
                wp2.Value = "%, " + JobRoleID.ToString() + ", %";
                wp2.Operator = WhereParameter.Operand.Like;
                TranscriptData.Query.CloseParenthesis();

                TranscriptData.Query.AddConjunction(WhereParameter.Conj.Or);
                TranscriptData.Query.OpenParenthesis();
                WhereParameter wp3 = TranscriptData.Where.TearOff.PERSONNELJOBROLEIDS;
                wp3.Value = "%, " + JobRoleID.ToString();
                wp3.Operator = WhereParameter.Operand.Like;
                TranscriptData.Query.CloseParenthesis();

                TranscriptData.Query.CloseParenthesis();
            }
            // ENDDATETIME and COMPLETIONDATE ranges share one bound pair and are ORed inside one
            // outer parenthesis, so the alternative does not escape the preceding And.
            if (BeginDate != DateTimePicker.MinimumDateTime)
            {
                if (needsAnd)
                {
                    TranscriptData.Query.AddConjunction(WhereParameter.Conj.And);
                }
                TranscriptData.Query.OpenParenthesis();
                TranscriptData.Query.OpenParenthesis();
                TranscriptData.Where.ENDDATETIME.BetweenBeginValue = BeginDate;
                TranscriptData.Where.ENDDATETIME.BetweenEndValue = EndDate;
                TranscriptData.Where.ENDDATETIME.Operator = WhereParameter.Operand.Between;
                TranscriptData.Query.CloseParenthesis();

                TranscriptData.Query.AddConjunction(WhereParameter.Conj.Or);
                TranscriptData.Query.OpenParenthesis();
                TranscriptData.Where.COMPLETIONDATE.BetweenBeginValue = BeginDate;
                TranscriptData.Where.COMPLETIONDATE.BetweenEndValue = EndDate;
                TranscriptData.Where.COMPLETIONDATE.Operator = WhereParameter.Operand.Between;
                TranscriptData.Query.CloseParenthesis();
                TranscriptData.Query.CloseParenthesis();
            }
        }

        /// <summary>
        /// PersonnelID selects the trainer through TRAINER_ID, not an attendee. Person and active
        /// status are not handled here, and the date group checks ENDDATETIME only.
        /// </summary>
        private void setTranscriptTrainerViewWhereClause(TranscriptTrainerView TranscriptData)
        {
            bool needsAnd = false;
            if (PersonnelID > 0)
            {
                needsAnd = true;
                TranscriptData.Where.TRAINER_ID.Value = PersonnelID;
                TranscriptData.Where.TRAINER_ID.Operator = WhereParameter.Operand.Equal;
                TranscriptData.Where.TRAINER_ID.Conjuction = WhereParameter.Conj.And;
            }
            // Both pick-list entries mean no course condition in this report.
            if (CourseID != (int)BusinessEntity.SpecialIDs.ALL_PICKLIST &&
                CourseID != (int)BusinessEntity.SpecialIDs.ACTIVECOURSES_PICKLIST)
            {
                needsAnd = true;
                TranscriptData.Where.COURSE_ID.Value = CourseID;
                TranscriptData.Where.COURSE_ID.Operator = WhereParameter.Operand.Equal;
                TranscriptData.Where.COURSE_ID.Conjuction = WhereParameter.Conj.And;
            }
            if (CourseCategoryID != (int)BusinessEntity.SpecialIDs.ALL_PICKLIST)
            {
                if (needsAnd)
                {
                    TranscriptData.Query.AddConjunction(WhereParameter.Conj.And);
                }
                needsAnd = true;
                TranscriptData.Query.OpenParenthesis();
                TranscriptData.Query.OpenParenthesis();
                TranscriptData.Where.COURSECATEGORY_ID.Value = CourseCategoryID;
                TranscriptData.Where.COURSECATEGORY_ID.Operator = WhereParameter.Operand.Equal;
                TranscriptData.Query.CloseParenthesis();
                if (IncludeChildCategories)
                {
                    List<int> childCategories = CourseCategory.GetChildCategories(CourseCategoryID);
                    foreach (int childCategoryID in childCategories)
                    {
                        TranscriptData.Query.AddConjunction(WhereParameter.Conj.Or);
                        TranscriptData.Query.OpenParenthesis();
                        WhereParameter wp = TranscriptData.Where.TearOff.COURSECATEGORY_ID;
                        wp.Value = childCategoryID;
                        wp.Operator = WhereParameter.Operand.Equal;
                        TranscriptData.Query.CloseParenthesis();
                    }
                }
                TranscriptData.Query.CloseParenthesis();
            }
            // Only one range sits inside the double parentheses, so no OR alternative is added.
            if (BeginDate != DateTimePicker.MinimumDateTime)
            {
                if (needsAnd)
                {
                    TranscriptData.Query.AddConjunction(WhereParameter.Conj.And);
                }
                TranscriptData.Query.OpenParenthesis();
                TranscriptData.Query.OpenParenthesis();
                TranscriptData.Where.ENDDATETIME.BetweenBeginValue = BeginDate;
                TranscriptData.Where.ENDDATETIME.BetweenEndValue = EndDate;
                TranscriptData.Where.ENDDATETIME.Operator = WhereParameter.Operand.Between;
                TranscriptData.Query.CloseParenthesis();
                TranscriptData.Query.CloseParenthesis();
            }

        }

        /// <summary>
        /// Required-course conditions: person or active status, course or active-course status,
        /// category and group hierarchies, and whole-entry job-role matching on
        /// PERSONNELJOBROLEIDS. It then hands the entity to calculateTrainingStatus, which loads
        /// the rows, so every query condition must be set before that call.
        /// </summary>
        private void setRequiredCoursesAllWithRequiredVersionWhereClause(RequiredCoursesAllWithRequiredVersion RequiredCourseData)
        {
            bool needsAnd = false;
            if (PersonnelID > 0)
            {
                needsAnd = true;
                RequiredCourseData.Where.PERSONNELID.Value = PersonnelID;
                RequiredCourseData.Where.PERSONNELID.Operator = WhereParameter.Operand.Equal;
                RequiredCourseData.Where.PERSONNELID.Conjuction = WhereParameter.Conj.And;
            }

            // Filters PERSONNELSTATUS on "Active" when the active-personnel entry is chosen
            // instead of one person.
            if (PersonnelID == (int)BusinessEntity.SpecialIDs.ACTIVEPERSONNEL_PICKLIST)
            {
                needsAnd = true;
                RequiredCourseData.Where.PERSONNELSTATUS.Value = "Active";
                RequiredCourseData.Where.PERSONNELSTATUS.Operator = WhereParameter.Operand.Equal;
                RequiredCourseData.Where.PERSONNELSTATUS.Conjuction = WhereParameter.Conj.And;
            }
            if (CourseID != (int)BusinessEntity.SpecialIDs.ALL_PICKLIST &&
                CourseID != (int)BusinessEntity.SpecialIDs.ACTIVECOURSES_PICKLIST)
            {
                needsAnd = true;
                RequiredCourseData.Where.COURSEID.Value = CourseID;
                RequiredCourseData.Where.COURSEID.Operator = WhereParameter.Operand.Equal;
                RequiredCourseData.Where.COURSEID.Conjuction = WhereParameter.Conj.And;
            }
            // ACTIVECOURSES_PICKLIST becomes a STATUS_ID condition on Courses.Status.Active rather
            // than being ignored, as it is in the session and transcript reports.
            if (CourseID == (int)BusinessEntity.SpecialIDs.ACTIVECOURSES_PICKLIST)
            {
                needsAnd = true;
                RequiredCourseData.Where.STATUS_ID.Value = (int)Courses.Status.Active;
                RequiredCourseData.Where.STATUS_ID.Operator = WhereParameter.Operand.Equal;
                RequiredCourseData.Where.STATUS_ID.Conjuction = WhereParameter.Conj.And;
            }

            // Joined with And when a person, status or course equality came first; example: person
            // 12 with category 5 gives PERSONNELID = 12 And ((COURSECATEGORY_ID = 5)).
            if (CourseCategoryID != (int)BusinessEntity.SpecialIDs.ALL_PICKLIST)
            {
                if (needsAnd)
                {
                    RequiredCourseData.Query.AddConjunction(WhereParameter.Conj.And);
                }
                needsAnd = true;
                RequiredCourseData.Query.OpenParenthesis();
                RequiredCourseData.Query.OpenParenthesis();
                RequiredCourseData.Where.COURSECATEGORY_ID.Value = CourseCategoryID;
                RequiredCourseData.Where.COURSECATEGORY_ID.Operator = WhereParameter.Operand.Equal;
                RequiredCourseData.Query.CloseParenthesis();
                if (IncludeChildCategories)
                {
                    List<int> childCategories = CourseCategory.GetChildCategories(CourseCategoryID);
                    foreach (int childCategoryID in childCategories)
                    {
                        RequiredCourseData.Query.AddConjunction(WhereParameter.Conj.Or);
                        RequiredCourseData.Query.OpenParenthesis();
                        WhereParameter wp = RequiredCourseData.Where.TearOff.COURSECATEGORY_ID;
                        wp.Value = childCategoryID;
                        wp.Operator = WhereParameter.Operand.Equal;
                        RequiredCourseData.Query.CloseParenthesis();
                    }
                }
                RequiredCourseData.Query.CloseParenthesis();
            }

            // Same group pattern as the other reports, joined with And to whatever came before.
            if (PersonnelGroupID != (int)BusinessEntity.SpecialIDs.ALL_PICKLIST)
            {
                if (needsAnd)
                {
                    RequiredCourseData.Query.AddConjunction(WhereParameter.Conj.And);
                }
                needsAnd = true;
                RequiredCourseData.Query.OpenParenthesis();
                RequiredCourseData.Query.OpenParenthesis();
                RequiredCourseData.Where.PERSONNELGROUPID.Value = PersonnelGroupID;
                RequiredCourseData.Where.PERSONNELGROUPID.Operator = WhereParameter.Operand.Equal;
                RequiredCourseData.Query.CloseParenthesis();
                if (IncludeChildGroups)
                {
                    List<int> child_groups = PersonnelGroups.GetChildGroups(PersonnelGroupID);
                    foreach (int child_group_id in child_groups)
                    {
                        RequiredCourseData.Query.AddConjunction(WhereParameter.Conj.Or);
                        RequiredCourseData.Query.OpenParenthesis();
                        WhereParameter wp = RequiredCourseData.Where.TearOff.PERSONNELGROUPID;
                        wp.Value = child_group_id;
                        wp.Operator = WhereParameter.Operand.Equal;
                        RequiredCourseData.Query.CloseParenthesis();

                    }
                }
                RequiredCourseData.Query.CloseParenthesis();
            }
            // Same four-way whole-entry match as in the transcript clause.
            if (JobRoleID != (int)BusinessEntity.SpecialIDs.ALL_PICKLIST)
            {
                if (needsAnd)
                {
                    RequiredCourseData.Query.AddConjunction(WhereParameter.Conj.And);
                }
                needsAnd = true;
                RequiredCourseData.Query.OpenParenthesis();
                RequiredCourseData.Query.OpenParenthesis();
                RequiredCourseData.Where.PERSONNELJOBROLEIDS.Value = JobRoleID;
                RequiredCourseData.Where.PERSONNELJOBROLEIDS.Operator = WhereParameter.Operand.Equal;
                RequiredCourseData.Where.PERSONNELJOBROLEIDS.Conjuction = WhereParameter.Conj.And;
                RequiredCourseData.Query.CloseParenthesis();

                RequiredCourseData.Query.AddConjunction(WhereParameter.Conj.Or);
                RequiredCourseData.Query.OpenParenthesis();
                WhereParameter wp = RequiredCourseData.Where.TearOff.PERSONNELJOBROLEIDS;
                wp.Value = JobRoleID.ToString() + ", %";
                wp.Operator = WhereParameter.Operand.Like;
                RequiredCourseData.Query.CloseParenthesis();

                RequiredCourseData.Query.AddConjunction(WhereParameter.Conj.Or);
                RequiredCourseData.Query.OpenParenthesis();
                WhereParameter wp2 = RequiredCourseData.Where.TearOff.PERSONNELJOBROLEIDS;
                wp2.Value = "%, " + JobRoleID.ToString() + ", %";
                wp2.Operator = WhereParameter.Operand.Like;
                RequiredCourseData.Query.CloseParenthesis();

                RequiredCourseData.Query.AddConjunction(WhereParameter.Conj.Or);
                RequiredCourseData.Query.OpenParenthesis();
                WhereParameter wp3 = RequiredCourseData.Where.TearOff.PERSONNELJOBROLEIDS;
                wp3.Value = "%, " + JobRoleID.ToString();
                wp3.Operator = WhereParameter.Operand.Like;
                RequiredCourseData.Query.CloseParenthesis();

                RequiredCourseData.Query.CloseParenthesis();
            }
            // Loads distinct rows and calculates status; this is why loadData has no case for
            // these reports.
            calculateTrainingStatus(RequiredCourseData);
        }

        /// <summary>
        /// Shared by the two assignment reports, which differ by whether ReportName contains
        /// "Group" or "Job". Common person, status, course and category conditions come first; the
        /// name-specific branch then adds group and job-role conditions and a REQTYPE equality, and
        /// calculateTrainingStatus loads the result.
        /// </summary>
        private void setTrainingAssignmentsWithRequiredVersionWhereClause(RequiredCoursesAllWithRequiredVersion RequiredCourseData)
        {
            bool needsAnd = false;
            // Runs before any condition is set and before loading; the group branch below filters
            // on REQNAME.
            RequiredCourseData.AddReqNameColumn();
            if (PersonnelID > 0)
            {
                needsAnd = true;
                RequiredCourseData.Where.PERSONNELID.Value = PersonnelID;
                RequiredCourseData.Where.PERSONNELID.Operator = WhereParameter.Operand.Equal;
                RequiredCourseData.Where.PERSONNELID.Conjuction = WhereParameter.Conj.And;
            }

            if (PersonnelID == (int)BusinessEntity.SpecialIDs.ACTIVEPERSONNEL_PICKLIST)
            {
                needsAnd = true;
                RequiredCourseData.Where.PERSONNELSTATUS.Value = "Active";
                RequiredCourseData.Where.PERSONNELSTATUS.Operator = WhereParameter.Operand.Equal;
                RequiredCourseData.Where.PERSONNELSTATUS.Conjuction = WhereParameter.Conj.And;
            }
            if (CourseID != (int)BusinessEntity.SpecialIDs.ALL_PICKLIST &&
                CourseID != (int)BusinessEntity.SpecialIDs.ACTIVECOURSES_PICKLIST)
            {
                needsAnd = true;
                RequiredCourseData.Where.COURSEID.Value = CourseID;
                RequiredCourseData.Where.COURSEID.Operator = WhereParameter.Operand.Equal;
                RequiredCourseData.Where.COURSEID.Conjuction = WhereParameter.Conj.And;
            }
            // As in the required-training clause, the active-course entry filters STATUS_ID on
            // Courses.Status.Active.
            if (CourseID == (int)BusinessEntity.SpecialIDs.ACTIVECOURSES_PICKLIST)
            {
                needsAnd = true;
                RequiredCourseData.Where.STATUS_ID.Value = (int)Courses.Status.Active;
                RequiredCourseData.Where.STATUS_ID.Operator = WhereParameter.Operand.Equal;
                RequiredCourseData.Where.STATUS_ID.Conjuction = WhereParameter.Conj.And;
            }

            if (CourseCategoryID != (int)BusinessEntity.SpecialIDs.ALL_PICKLIST)
            {
                if (needsAnd)
                {
                    RequiredCourseData.Query.AddConjunction(WhereParameter.Conj.And);
                }
                needsAnd = true;
                RequiredCourseData.Query.OpenParenthesis();
                RequiredCourseData.Query.OpenParenthesis();
                RequiredCourseData.Where.COURSECATEGORY_ID.Value = CourseCategoryID;
                RequiredCourseData.Where.COURSECATEGORY_ID.Operator = WhereParameter.Operand.Equal;
                RequiredCourseData.Query.CloseParenthesis();
                if (IncludeChildCategories)
                {
                    List<int> childCategories = CourseCategory.GetChildCategories(CourseCategoryID);
                    foreach (int childCategoryID in childCategories)
                    {
                        RequiredCourseData.Query.AddConjunction(WhereParameter.Conj.Or);
                        RequiredCourseData.Query.OpenParenthesis();
                        WhereParameter wp = RequiredCourseData.Where.TearOff.COURSECATEGORY_ID;
                        wp.Value = childCategoryID;
                        wp.Operator = WhereParameter.Operand.Equal;
                        RequiredCourseData.Query.CloseParenthesis();
                    }
                }
                RequiredCourseData.Query.CloseParenthesis();
            }

            // Assignments by group match requirement rows by REQNAME against group names rather
            // than by PERSONNELGROUPID. Each group's name is fetched with its own
            // LoadByPrimaryKey, so a group with many children costs one lookup per child.
            if (ReportName.Contains("Group"))
            {
                if (PersonnelGroupID != (int)BusinessEntity.SpecialIDs.ALL_PICKLIST)
                {
                    PersonnelGroups pg = new PersonnelGroups();
                    pg.LoadByPrimaryKey(PersonnelGroupID);
                    string groupName = pg.PersonnelGroupName;

                    if (needsAnd)
                    {
                        RequiredCourseData.Query.AddConjunction(WhereParameter.Conj.And);
                    }
                    needsAnd = true;
                    RequiredCourseData.Query.OpenParenthesis();
                    RequiredCourseData.Query.OpenParenthesis();
                    RequiredCourseData.Where.REQNAME.Value = groupName;
                    RequiredCourseData.Where.REQNAME.Operator = WhereParameter.Operand.Equal;
                    RequiredCourseData.Query.CloseParenthesis();
                    // Example: group 2 with children 6 and 8 gives ((REQNAME = name of 2) OR
                    // (REQNAME = name of 6) OR (REQNAME = name of 8)).
                    if (IncludeChildGroups)
                    {
                        List<int> child_groups = PersonnelGroups.GetChildGroups(PersonnelGroupID);
                        foreach (int child_group_id in child_groups)
                        {
                            PersonnelGroups pgChild = new PersonnelGroups();
                            pgChild.LoadByPrimaryKey(child_group_id);
                            groupName = pgChild.PersonnelGroupName;

                            RequiredCourseData.Query.AddConjunction(WhereParameter.Conj.Or);
                            RequiredCourseData.Query.OpenParenthesis();
                            WhereParameter wp = RequiredCourseData.Where.TearOff.REQNAME;
                            wp.Value = groupName;
                            wp.Operator = WhereParameter.Operand.Equal;
                            RequiredCourseData.Query.CloseParenthesis();

                        }
                    }
                    RequiredCourseData.Query.CloseParenthesis();
                }
                // In the group report the job role is matched on the personnel's
                // PERSONNELJOBROLEIDS list, not on the requirement name.
                if (JobRoleID != (int)BusinessEntity.SpecialIDs.ALL_PICKLIST)
                {
                    if (needsAnd)
                    {
                        RequiredCourseData.Query.AddConjunction(WhereParameter.Conj.And);
                    }
                    needsAnd = true;
                    RequiredCourseData.Query.OpenParenthesis();
                    RequiredCourseData.Query.OpenParenthesis();
                    RequiredCourseData.Where.PERSONNELJOBROLEIDS.Value = JobRoleID;
                    RequiredCourseData.Where.PERSONNELJOBROLEIDS.Operator = WhereParameter.Operand.Equal;
                    RequiredCourseData.Where.PERSONNELJOBROLEIDS.Conjuction = WhereParameter.Conj.And;
                    RequiredCourseData.Query.CloseParenthesis();

                    RequiredCourseData.Query.AddConjunction(WhereParameter.Conj.Or);
                    RequiredCourseData.Query.OpenParenthesis();
                    WhereParameter wp = RequiredCourseData.Where.TearOff.PERSONNELJOBROLEIDS;
                    wp.Value = JobRoleID.ToString() + ", %";
                    wp.Operator = WhereParameter.Operand.Like;
                    RequiredCourseData.Query.CloseParenthesis();

                    RequiredCourseData.Query.AddConjunction(WhereParameter.Conj.Or);
                    RequiredCourseData.Query.OpenParenthesis();
                    WhereParameter wp2 = RequiredCourseData.Where.TearOff.PERSONNELJOBROLEIDS;
                    wp2.Value = "%, " + JobRoleID.ToString() + ", %";
                    wp2.Operator = WhereParameter.Operand.Like;
                    RequiredCourseData.Query.CloseParenthesis();

                    RequiredCourseData.Query.AddConjunction(WhereParameter.Conj.Or);
                    RequiredCourseData.Query.OpenParenthesis();
                    WhereParameter wp3 = RequiredCourseData.Where.TearOff.PERSONNELJOBROLEIDS;
                    wp3.Value = "%, " + JobRoleID.ToString();
                    wp3.Operator = WhereParameter.Operand.Like;
                    RequiredCourseData.Query.CloseParenthesis();

                    RequiredCourseData.Query.CloseParenthesis();
                }

                // Keeps only group-based requirements; the equality carries its own And
                // conjunction, so needsAnd is not consulted.
                RequiredCourseData.Where.REQTYPE.Value = "Group";
                RequiredCourseData.Where.REQTYPE.Operator = WhereParameter.Operand.Equal;
                RequiredCourseData.Where.REQTYPE.Conjuction = WhereParameter.Conj.And;
            }
            // Assignments by job role filter personnel by group ID, keep REQTYPE "Job", and match
            // the role by its name in REQNAME, looked up with PickListValues.GetJobRoleNameByID,
            // rather than by the ID list.
            if (ReportName.Contains("Job"))
            {
                if (PersonnelGroupID != (int)BusinessEntity.SpecialIDs.ALL_PICKLIST)
                {
                    if (needsAnd)
                    {
                        RequiredCourseData.Query.AddConjunction(WhereParameter.Conj.And);
                    }
                    needsAnd = true;
                    RequiredCourseData.Query.OpenParenthesis();
                    RequiredCourseData.Query.OpenParenthesis();
                    RequiredCourseData.Where.PERSONNELGROUPID.Value = PersonnelGroupID;
                    RequiredCourseData.Where.PERSONNELGROUPID.Operator = WhereParameter.Operand.Equal;
                    RequiredCourseData.Query.CloseParenthesis();
                    if (IncludeChildGroups)
                    {
                        List<int> child_groups = PersonnelGroups.GetChildGroups(PersonnelGroupID);
                        foreach (int child_group_id in child_groups)
                        {
                            RequiredCourseData.Query.AddConjunction(WhereParameter.Conj.Or);
                            RequiredCourseData.Query.OpenParenthesis();
                            WhereParameter wp = RequiredCourseData.Where.TearOff.PERSONNELGROUPID;
                            wp.Value = child_group_id;
                            wp.Operator = WhereParameter.Operand.Equal;
                            RequiredCourseData.Query.CloseParenthesis();
                        }
                    }
                    RequiredCourseData.Query.CloseParenthesis();
                }
                RequiredCourseData.Where.REQTYPE.Value = "Job";
                RequiredCourseData.Where.REQTYPE.Operator = WhereParameter.Operand.Equal;
                RequiredCourseData.Where.REQTYPE.Conjuction = WhereParameter.Conj.And;
                // With ALL_PICKLIST every job-type requirement is kept; otherwise only those named
                // after the chosen role.
                if (JobRoleID != (int)BusinessEntity.SpecialIDs.ALL_PICKLIST)
                {
                    RequiredCourseData.Where.REQNAME.Value = PickListValues.GetJobRoleNameByID(JobRoleID);
                    RequiredCourseData.Where.REQNAME.Operator = WhereParameter.Operand.Equal;
                    RequiredCourseData.Where.REQNAME.Conjuction = WhereParameter.Conj.And;
                }

            }
            // Runs once the REQTYPE and REQNAME conditions are in place, loading and calculating
            // status as for the required-training reports.
            calculateTrainingStatus(RequiredCourseData);
        }

        /// <summary>
        /// Builds and loads as the required-training report does, then narrows the loaded rows with
        /// a filter expression. Because the filter tests Status, it can only be set after
        /// calculateTrainingStatus has run inside the first call.
        /// </summary>
        private void setRequiredCoursesAllWithRequiredVersionByExpirationDaysWhereClause(RequiredCoursesAllWithRequiredVersion RequiredCourseData)
        {

            setRequiredCoursesAllWithRequiredVersionWhereClause(RequiredCourseData);
            // Keeps rows whose Status is 'Overdue', or whose EXPIRATIONDATE lies after the date of
            // DateTime.MinValue and on or before today plus DaysToExpiration. Example:
            // DaysToExpiration 30 keeps anything expiring up to 30 days from today, past
            // expirations included, plus overdue rows. Both dates are written with
            // ToShortDateString, which follows the current culture.
            string filterByExpirationDays = "Status = 'Overdue' OR (EXPIRATIONDATE > '" + DateTime.MinValue.ToShortDateString() + "' AND " +
                                            "EXPIRATIONDATE <= '" + DateTime.Today.AddDays(Convert.ToDouble(DaysToExpiration)).ToShortDateString() +
                                            "')";
            // An existing filter is kept and ANDed with the new clause; otherwise the clause
            // becomes the whole filter.
            if (RequiredCourseData.Filter.Length > 0)
            {
                RequiredCourseData.Filter += "  AND (" + filterByExpirationDays + ")";
            }
            else
            {
                RequiredCourseData.Filter = filterByExpirationDays;
            }

        }

        /// <summary>
        /// PersonnelID selects courses by DEFAULTTRAINER_ID. The active-course equality is appended
        /// last with its own And conjunction, so it needs no needsAnd check.
        /// </summary>
        private void setCourseCatalogWhereClause(CourseCatalogWithNotes CourseCatalogData)
        {
            bool needsAnd = false;
            if (PersonnelID > 0)
            {
                needsAnd = true;
                CourseCatalogData.Where.DEFAULTTRAINER_ID.Value = PersonnelID;
                CourseCatalogData.Where.DEFAULTTRAINER_ID.Operator = WhereParameter.Operand.Equal;
                CourseCatalogData.Where.DEFAULTTRAINER_ID.Conjuction = WhereParameter.Conj.And;
            }
            if (CourseID != (int)BusinessEntity.SpecialIDs.ALL_PICKLIST &&
                CourseID != (int)BusinessEntity.SpecialIDs.ACTIVECOURSES_PICKLIST)
            {
                needsAnd = true;
                CourseCatalogData.Where.COURSEID.Value = CourseID;
                CourseCatalogData.Where.COURSEID.Operator = WhereParameter.Operand.Equal;
                CourseCatalogData.Where.COURSEID.Conjuction = WhereParameter.Conj.And;
            }
            // Joined with And when a trainer or course equality came first.
            if (CourseCategoryID != (int)BusinessEntity.SpecialIDs.ALL_PICKLIST)
            {
                if (needsAnd)
                {
                    CourseCatalogData.Query.AddConjunction(WhereParameter.Conj.And);
                }
                needsAnd = true;
                CourseCatalogData.Query.OpenParenthesis();
                CourseCatalogData.Query.OpenParenthesis();
                CourseCatalogData.Where.COURSECATEGORY_ID.Value = CourseCategoryID;
                CourseCatalogData.Where.COURSECATEGORY_ID.Operator = WhereParameter.Operand.Equal;
                CourseCatalogData.Query.CloseParenthesis();
                if (IncludeChildCategories)
                {
                    List<int> childCategories = CourseCategory.GetChildCategories(CourseCategoryID);
                    foreach (int childCategoryID in childCategories)
                    {
                        CourseCatalogData.Query.AddConjunction(WhereParameter.Conj.Or);
                        CourseCatalogData.Query.OpenParenthesis();
                        WhereParameter wp = CourseCatalogData.Where.TearOff.COURSECATEGORY_ID;
                        wp.Value = childCategoryID;
                        wp.Operator = WhereParameter.Operand.Equal;
                        CourseCatalogData.Query.CloseParenthesis();
                    }
                }
                CourseCatalogData.Query.CloseParenthesis();
            }
            // Only the active-course entry adds this; ALL_PICKLIST leaves every course status in.
            if (CourseID == (int)BusinessEntity.SpecialIDs.ACTIVECOURSES_PICKLIST)
            {
                CourseCatalogData.Where.STATUS_ID.Value = (int)Courses.Status.Active;
                CourseCatalogData.Where.STATUS_ID.Operator = WhereParameter.Operand.Equal;
                CourseCatalogData.Where.STATUS_ID.Conjuction = WhereParameter.Conj.And;
            }
        }
        /// <summary>
        /// Cost detail: person, course, group and category conditions, then a date group that
        /// matches records starting or ending in the range, built like the class-session clause.
        /// The category column here is COURSECATEGORYID, without the underscore used by the other
        /// views.
        /// </summary>
        private void setTrainingCostDetailWhereClause(TrainingCost TrainingCostDetailData)
        {
            bool needsAnd = false;
            if (PersonnelID > 0)
            {
                TrainingCostDetailData.Where.PERSONNELID.Value = PersonnelID;
                TrainingCostDetailData.Where.PERSONNELID.Operator = WhereParameter.Operand.Equal;
                TrainingCostDetailData.Where.PERSONNELID.Conjuction = WhereParameter.Conj.And;
                needsAnd = true;
            }
            if (CourseID != (int)BusinessEntity.SpecialIDs.ALL_PICKLIST &&
                            CourseID != (int)BusinessEntity.SpecialIDs.ACTIVECOURSES_PICKLIST)
            {
                TrainingCostDetailData.Where.COURSEID.Value = CourseID;
                TrainingCostDetailData.Where.COURSEID.Operator = WhereParameter.Operand.Equal;
                TrainingCostDetailData.Where.COURSEID.Conjuction = WhereParameter.Conj.And;
                needsAnd = true;
            }

            // Group comes before category in this report; both are joined with And when anything
            // precedes them.
            if (PersonnelGroupID != (int)BusinessEntity.SpecialIDs.ALL_PICKLIST)
            {
                if (needsAnd)
                {
                    TrainingCostDetailData.Query.AddConjunction(WhereParameter.Conj.And);
                }
                needsAnd = true;
                TrainingCostDetailData.Query.OpenParenthesis();
                TrainingCostDetailData.Query.OpenParenthesis();
                TrainingCostDetailData.Where.PERSONNELGROUPID.Value = PersonnelGroupID;
                TrainingCostDetailData.Where.PERSONNELGROUPID.Operator = WhereParameter.Operand.Equal;
                TrainingCostDetailData.Query.CloseParenthesis();
                if (IncludeChildGroups)
                {
                    List<int> child_groups = PersonnelGroups.GetChildGroups(PersonnelGroupID);
                    foreach (int child_group_id in child_groups)
                    {
                        TrainingCostDetailData.Query.AddConjunction(WhereParameter.Conj.Or);
                        TrainingCostDetailData.Query.OpenParenthesis();
                        WhereParameter wp = TrainingCostDetailData.Where.TearOff.PERSONNELGROUPID;
                        wp.Value = child_group_id;
                        wp.Operator = WhereParameter.Operand.Equal;
                        TrainingCostDetailData.Query.CloseParenthesis();

                    }
                }
                TrainingCostDetailData.Query.CloseParenthesis();
            }

            if (CourseCategoryID != (int)BusinessEntity.SpecialIDs.ALL_PICKLIST)
            {
                if (needsAnd)
                {
                    TrainingCostDetailData.Query.AddConjunction(WhereParameter.Conj.And);
                }
                needsAnd = true;
                TrainingCostDetailData.Query.OpenParenthesis();
                TrainingCostDetailData.Query.OpenParenthesis();
                TrainingCostDetailData.Where.COURSECATEGORYID.Value = CourseCategoryID;
                TrainingCostDetailData.Where.COURSECATEGORYID.Operator = WhereParameter.Operand.Equal;
                TrainingCostDetailData.Query.CloseParenthesis();
                if (IncludeChildCategories)
                {
                    List<int> childCategories = CourseCategory.GetChildCategories(CourseCategoryID);
                    foreach (int childCategoryID in childCategories)
                    {
                        TrainingCostDetailData.Query.AddConjunction(WhereParameter.Conj.Or);
                        TrainingCostDetailData.Query.OpenParenthesis();
                        WhereParameter wp = TrainingCostDetailData.Where.TearOff.COURSECATEGORYID;
                        wp.Value = childCategoryID;
                        wp.Operator = WhereParameter.Operand.Equal;
                        TrainingCostDetailData.Query.CloseParenthesis();
                    }
                }
                TrainingCostDetailData.Query.CloseParenthesis();
            }

            // As in the class-session clause, the date parentheses are added every time and the
            // two checks below fill them.
            if (needsAnd)
            {
                TrainingCostDetailData.Query.AddConjunction(WhereParameter.Conj.And);
            }
            TrainingCostDetailData.Query.OpenParenthesis();
            // A cost record matches when its STARTDATETIME or ENDDATETIME lies between BeginDate
            // and EndDate.
            if (BeginDate != DateTime.MinValue)
            {
                TrainingCostDetailData.Where.STARTDATETIME.BetweenBeginValue = BeginDate;
                TrainingCostDetailData.Where.STARTDATETIME.BetweenEndValue = EndDate;
                TrainingCostDetailData.Where.STARTDATETIME.Operator = WhereParameter.Operand.Between;
                TrainingCostDetailData.Where.STARTDATETIME.Conjuction = WhereParameter.Conj.Or;
            }
            if (EndDate != DateTime.MinValue)
            {
                TrainingCostDetailData.Where.ENDDATETIME.BetweenBeginValue = BeginDate;
                TrainingCostDetailData.Where.ENDDATETIME.BetweenEndValue = EndDate;
                TrainingCostDetailData.Where.ENDDATETIME.Operator = WhereParameter.Operand.Between;
                TrainingCostDetailData.Where.ENDDATETIME.Conjuction = WhereParameter.Conj.Or;
            }
            TrainingCostDetailData.Query.CloseParenthesis();

        }
        /// <summary>
        /// Shows a progress form, loads distinct rows for the query already built, then runs
        /// UpdateForStatusReport, with each StatusValueUpdated event advancing the form by one. It
        /// is public static and stores the form in the static field, so a second run replaces the
        /// form held there.
        /// </summary>
        public static void calculateTrainingStatus(RequiredCoursesAllWithRequiredVersion requiredCourseData)
        {
            // The finally block restores the cursor and closes the form even when loading or the
            // status calculation throws.
            try
            {
                string headerText = "Please wait while Training Manager loads the data.";
                // The first maximum comes from RowCount before the distinct load; it is reset from
                // the loaded count below.
                statusMeterForm = new StatusMeterForm(requiredCourseData.RowCount, headerText);
                statusMeterForm.Show();
                statusMeterForm.Refresh();
                // The wait cursor is shown only for the duration of the load and calculation;
                // finally sets it back to the default.
                System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;

                // Restricting the result to ColumnNamesForDistinctRows with Distinct set makes the
                // load return one row per distinct combination of those columns, dropping
                // duplicates before status is calculated.
                foreach (string col in requiredCourseData.ColumnNamesForDistinctRows)
                {
                    requiredCourseData.Query.AddResultColumn(col);
                }
                requiredCourseData.Query.Distinct = true;
                // This is the load for every report that reaches this method, which is why Build's
                // loadData skips them.
                requiredCourseData.Query.Load();

                statusMeterForm.HeaderText = "Please wait while Training Manager calculates the training status.";
                // The meter's maximum now equals the number of loaded rows, which the calculation
                // step works through.
                statusMeterForm.Maximum = requiredCourseData.RowCount;

                // Attached before UpdateForStatusReport so the form advances on events raised
                // during that call.
                requiredCourseData.StatusValueUpdated += new EventHandler(requiredCourseData_StatusValueUpdated);
                requiredCourseData.UpdateForStatusReport();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                statusMeterForm.Close();
            }
        }

        /// <summary>
        /// Advances the shared form by one per event; the null and Disposing checks skip the update
        /// when no form exists or the form is being torn down.
        /// </summary>
        private static void requiredCourseData_StatusValueUpdated(object sender, EventArgs e)
        {
            if ((statusMeterForm != null) && (!statusMeterForm.Disposing))
            {
                statusMeterForm.Increment(1);
            }
        }


    }
}
