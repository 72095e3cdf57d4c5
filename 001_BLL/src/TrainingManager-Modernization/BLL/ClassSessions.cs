/*
 * Business object for class session rows and their enrolments. Save stamps timestamps and one
 * shared transaction ID on changed rows, then checks the required fields. It then saves and
 * back-fills the audit trail under that ID, turning trainer foreign-key failures into
 * MissingTrainerException. EnrollStudents turns Added and Deleted rows of a student table into
 * Transcript inserts and deletes, then refreshes lock status and total cost through stored
 * procedures. Static events notify listeners after saves, aggregate refreshes and list changes.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using TelreRo.Common.DAL;
using FirebirdSql.Data.FirebirdClient;
using TelreRo.Common.Forms;
using TelreRo.TrainingManager.DAL;
using MyGeneration.dOOdads;

namespace TelreRo.TrainingManager.BLL;

public class ClassSessions : DAL._ClassSessions
{
    #region Class properties & methods

    /// <summary>
    /// Static, so one value is shared by every instance; it is reached only through
    /// BatchUpdateInProgress.
    /// </summary>
    private static bool batchUpdateInProgress;
    /// <summary>
    /// Passed as the source to the audit trail update after each successful save.
    /// </summary>
    private string auditSource = "Data Entry";

    public ClassSessions()
    {
        ConnectionString = TelreRoDatabase.ConnectionString;
    }

    public string AuditSource
    {
        get => auditSource;
        set => auditSource = value;
    }

    public static bool BatchUpdateInProgress
    {
        get => batchUpdateInProgress;
        set => batchUpdateInProgress = value;
    }

    public bool Locked
    {
        // A null column reads as unlocked, and the value is stored as 1 or 0.
        get => !IsColumnNull("Locked") && base.Locked == 1;
        set
        {
            if (value)
                base.Locked = 1;
            else
                base.Locked = 0;
        }
    }

    /// <summary>
    /// Quoted identifiers keep the mixed-case Firebird table and column names. The count comes from
    /// the first cell of the single result row.
    /// </summary>
    public static int TotalRecordCount
    {
        get
        {
            var cs = new ClassSessions();
            const string strTableName = "ClassSessions";
            var strColumn = "ClassSessionID";
            var strSQL = "SELECT COUNT(\"" + strColumn + "\") FROM \"" + strTableName + "\"";
            cs.LoadFromRawSql(strSQL);
            return Convert.ToInt32(cs.DefaultView.Table.Rows[0][0]);
        }
    }

    #endregion

    #region Custom field properties

    /// <summary>
    /// The four Nullable properties share one pattern. An empty string form reads as null, and
    /// assigning null or "" writes a database null. Any other value goes through Convert.ToInt32,
    /// so "12" stores 12 and non-numeric text throws.
    /// </summary>
    public object NullableCourseVersion
    {
        get
        {
            if (s_CourseVersion.Length == 0)
                return null;
            return CourseVersion;
        }
        set
        {
            if (value == null || value.ToString() == string.Empty)
                SetColumnNull("CourseVersion");
            else
                CourseVersion = Convert.ToInt32(value);
        }
    }

    public object NullableLocationID
    {
        get
        {
            if (s_Location_ID.Length == 0)
                return null;
            return Location_ID;
        }
        set
        {
            if (value == null || value.ToString() == string.Empty)
                SetColumnNull("Location_ID");
            else
                Location_ID = Convert.ToInt32(value);
        }
    }

    public object NullableTrainerID
    {
        get
        {
            if (s_Trainer_ID.Length == 0)
                return null;
            return Trainer_ID;
        }
        set
        {
            if (value == null || value.ToString() == string.Empty)
                SetColumnNull("Trainer_ID");
            else
                Trainer_ID = Convert.ToInt32(value);
        }
    }

    public object NullableCourseID
    {
        get
        {
            if (s_Course_ID.Length == 0)
                return null;
            return Course_ID;
        }
        set
        {
            if (value == null || value.ToString() == string.Empty)
                SetColumnNull("Course_ID");
            else
                Course_ID = Convert.ToInt32(value);
        }
    }

    /// <summary>
    /// Shows "[New Session]" for a row that has no ID yet.
    /// </summary>
    public override string s_ClassSessionID
    {
        get
        {
            if (string.IsNullOrEmpty(base.s_ClassSessionID))
                return "[New Session]";
            return base.s_ClassSessionID;
        }
        set => base.s_ClassSessionID = value;
    }

    /// <summary>
    /// An empty column reads as the current local time, not a null. CopyToNew copies this value, so
    /// a copy of an undated session is stamped with the copy time.
    /// </summary>
    public override DateTime StartDateTime
    {
        get
        {
            if (string.IsNullOrEmpty(s_StartDateTime))
                return DateTime.Now;
            return base.StartDateTime;
        }
        set => base.StartDateTime = value;
    }

    public override DateTime EndDateTime
    {
        get
        {
            if (string.IsNullOrEmpty(s_EndDateTime))
                return DateTime.Now;
            return base.EndDateTime;
        }
        set => base.EndDateTime = value;
    }

    /// <summary>
    /// A null column reads as string.Empty, not a number. Assigned values are capped at 4,000,000,
    /// so 5,000,000 is stored as 4,000,000; no lower bound is applied.
    /// </summary>
    public object Hours
    {
        get
        {
            if (IsColumnNull("Hours"))
                return string.Empty;
            return base.Hours;
        }
        set
        {
            var HoursMaxValue = 4000000;
            if (value == null || value.ToString() == string.Empty)
                SetColumnNull("Hours");
            else if (Convert.ToDecimal(value) > HoursMaxValue)
                base.Hours = HoursMaxValue;
            else
                base.Hours = Convert.ToDecimal(value);
        }
    }

    #endregion

    public DataRowState RowState => DataRow.RowState;

    public void SaveWithoutAuthorizationCheck()
    {
        Save(false);
    }

    public override void Save()
    {
        Save(true);
    }

    /// <summary>
    /// A single transaction ID covers every row written in this call, so the audit trail update
    /// afterwards can be keyed on it.
    /// </summary>
    public void Save(bool checkAuthorization)
    {
        if (checkAuthorization)
            Authorization.CheckModifyPriviliges();

        // Get transaction ID
        var transID = AuditTrailLog.UniqueID;

        //the Deleted rowstate needs to be handled separately
        //since we can't update data in this state.
        if (DataRow.RowState == DataRowState.Deleted)
        {
            // A deleted row's current values cannot be read or changed. Its original TransactionID
            // is reused, and the per-row stamping and checks are skipped.
            transID = Convert.ToInt32(DataRow["TransactionID", DataRowVersion.Original]);
        }
        else
        {
            // For Added rows both timestamps are set; for Modified rows only DateUpdated is set.
            // The continue inside the switch jumps to the MoveNext test, so Unchanged rows bypass
            // checkRecordRequirements.
            Rewind();
            do
            {
                switch (DataRow.RowState)
                {
                    case DataRowState.Added:
                        DateCreated = DateTime.UtcNow;
                        DateUpdated = DateTime.UtcNow;
                        TransactionID = transID;
                        break;
                    case DataRowState.Modified:
                        DateUpdated = DateTime.UtcNow;
                        TransactionID = transID;
                        break;
                    case DataRowState.Deleted:
                        break;
                    case DataRowState.Unchanged:
                        continue;
                }

                // Throwing here happens before base.Save, so no row is written if any changed row
                // lacks a course or course version.
                checkRecordRequirements();
            } while (MoveNext());
        }

        // Save
        try
        {
            // The audit update runs only after a successful save, and its -1 failure result is
            // ignored.
            base.Save();

            // Update Audit Trail record with data from Personnel class (who is
            // currently logged in to the app)
            AuditTrailLog.UpdateLogEntryWithUserDetails(transID, AuditSource);
        }
        catch (FbException ex)
        {
            // Matches on lowercased message text. Only the three listed constraint names become
            // MissingTrainerException; every other Firebird error is rethrown with its stack
            // intact.
            if (ex.Message.ToLower().Contains("violation of foreign key constraint"))
                if (ex.Message.ToLower().Contains("integ_61") || //FK_CLASSSESSIONS_TRAINER
                    ex.Message.ToLower().Contains("integ_65") || // FK_CLASSROSTER_PERSONNEL
                    ex.Message.ToLower().Contains("integ_71")) // FK_ClassSessions_Personnel
                    throw new MissingTrainerException("The related Trainer ID could not be found.");

            throw;
        }

        // Raise the ClassSessionSaved event.
        if (ClassSessionSaved != null)
            ClassSessionSaved(this, null);
    }

    /// <summary>
    /// Cost columns start at 0 rather than null.
    /// </summary>
    public override void AddNew()
    {
        base.AddNew();
        DefaultStudentCost = 0;
        FixedCost = 0;
    }

    /// <summary>
    /// DateCreated is filled with local time only when still empty. Save has already given Added
    /// rows a UTC value.
    /// </summary>
    private void checkRecordRequirements()
    {
        if (DataRow.RowState == DataRowState.Deleted)
            return;
        if (string.IsNullOrEmpty(s_DateCreated))
            DateCreated = DateTime.Now;
        if (IsColumnNull("CourseVersion"))
            throw new MissingCourseVersionException("The Course Version must not be null.");
        if (IsColumnNull("Course_ID"))
            throw new MissingCourseIDException("The Course ID must not be null.");
    }

    /// <summary>
    /// These three counters return the scalar from a stored procedure keyed by session ID.
    /// </summary>
    public static int GetAttendingStudentsCount(int ClassSessionID)
    {
        var classSessions = new ClassSessions();
        var p = new ListDictionary();
        p.Clear();
        p.Add("@ClassSessionID", ClassSessionID);
        return Convert.ToInt32(classSessions.LoadFromSqlScalar("ENROLLEDSTUDENTSCOUNT", p));
    }

    public static int GetCompletedStudentsCount(int ClassSessionID)
    {
        var classSessions = new ClassSessions();
        var p = new ListDictionary();
        p.Clear();
        p.Add("@ClassSessionID", ClassSessionID);
        return Convert.ToInt32(classSessions.LoadFromSqlScalar("COMPLETEDSTUDENTSCOUNT", p));
    }

    public static int GetTranscriptCount(int ClassSessionID)
    {
        var classSessions = new ClassSessions();
        var p = new ListDictionary();
        p.Clear();
        p.Add("@ClassSessionID", ClassSessionID);
        return Convert.ToInt32(classSessions.LoadFromSqlScalar("GETTRANSCRIPTCOUNTBYSESSION", p));
    }

    /// <summary>
    /// A cost of -1 means "use the session's DefaultStudentCost". Added rows become new
    /// transcripts, Deleted rows remove transcripts, and then the aggregates are refreshed. If a
    /// Firebird error occurs and the session no longer exists, the user is told and the error is
    /// dropped. Otherwise it is rethrown.
    /// </summary>
    public static void EnrollStudents(DataTable studentsDataTable, int classSessionID, decimal defaultCostPerStudent)
    {
        var studentTranscript = new Transcript();

        if (defaultCostPerStudent == -1)
            defaultCostPerStudent = getDefaultStudentCost(classSessionID);

        try
        {
            // Add new students
            addStudents(studentsDataTable, classSessionID, studentTranscript, defaultCostPerStudent);

            // Remove deleted students
            removeStudents(studentsDataTable, studentTranscript, classSessionID);

            // Update aggregate fields
            UpdateAggregateFields(classSessionID);
        }
        catch (FbException)
        {
            var cs = new ClassSessions();
            if (!cs.LoadByPrimaryKey(classSessionID))
            {
                var strErrorTitle = "Cannot enroll students in this class session";
                MessageBoxInformation.Show(
                    "This class session is unavailable. It may have been deleted by another user.",
                    strErrorTitle);
            }
            else
            {
                throw;
            }
        }
    }

    /// <summary>
    /// Every added student gets a transcript with Status_ID 0 and the session's course. All
    /// transcripts are written in one Save, and none when nothing was added.
    /// </summary>
    private static void addStudents(DataTable studentsDataTable, int classSessionID, Transcript studentTranscript,
        decimal defaultCostPerStudent)
    {
        var session = new ClassSessions();
        session.LoadByPrimaryKey(classSessionID);
        foreach (DataRow studentRow in studentsDataTable.Select(string.Empty, string.Empty, DataViewRowState.Added))
        {
            studentTranscript.AddNew();
            studentTranscript.Status_ID = 0;
            studentTranscript.Course_ID = session.Course_ID;
            studentTranscript.ClassSession_ID = classSessionID;
            studentTranscript.Personnel_ID = Convert.ToInt32(studentRow["PersonnelID"]);
            studentTranscript.StudentCost = defaultCostPerStudent;
        }

        if (studentTranscript.RowCount > 0) studentTranscript.Save();
    }

    /// <summary>
    /// Deleted rows expose only their original values, so TRANSCRIPTID is read from
    /// DataRowVersion.Original. IDs are OR-ed into one query and flushed when the counter reaches
    /// 1000. With 2500 deleted rows the flushes carry 1001, 1000 and 499 IDs.
    /// </summary>
    private static void removeStudents(DataTable studentsDataTable, Transcript studentTranscript, int ClassSessionID)
    {
        var count = 0;
        var studentsToRemove = studentsDataTable.Select(string.Empty, string.Empty, DataViewRowState.Deleted);

        if (studentsToRemove.Length == 0)
            return;

        foreach (var studentRow in studentsToRemove)
        {
            var w = studentTranscript.Where.TearOff.TranscriptID;
            w.Value = Convert.ToInt32(studentRow["TRANSCRIPTID", DataRowVersion.Original]);
            w.Operator = WhereParameter.Operand.Equal;
            w.Conjuction = WhereParameter.Conj.Or;

            if (count == 1000) // batch in batches of 1000
            {
                removeStudentBatch(studentTranscript, ClassSessionID);
                studentTranscript = new Transcript();
                count = 0;
            }

            count++;
        }

        removeStudentBatch(studentTranscript, ClassSessionID);
    }

    /// <summary>
    /// Deletes only transcripts that belong to the given session, so an ID from another session is
    /// left alone.
    /// </summary>
    private static void removeStudentBatch(Transcript studentTranscript, int ClassSessionID)
    {
        if (studentTranscript.Query.ParameterCount == 0)
            return;

        studentTranscript.Query.Load();

        if (studentTranscript.RowCount > 0)
        {
            do
            {
                // verify we're deleting the correct student
                if (studentTranscript.ClassSession_ID == ClassSessionID)
                    studentTranscript.MarkAsDeleted();
            } while (studentTranscript.MoveNext());

            studentTranscript.Save();
        }
    }

    /// <summary>
    /// Returns 0 when the session cannot be loaded.
    /// </summary>
    private static decimal getDefaultStudentCost(int ClassSessionID)
    {
        var defaultStudentCost = default(decimal);

        var session = new ClassSessions();
        if (session.LoadByPrimaryKey(ClassSessionID))
            defaultStudentCost = session.DefaultStudentCost;

        return defaultStudentCost;
    }

    public static class EnrolledStudentsTableColumns
    {
        public const string PERSONNELDISPLAYNAME = "PERSONNELDISPLAYNAME";
    }

    /// <summary>
    /// Returns the view's underlying table of enrolled students for one session. CopyToNew feeds it
    /// back into EnrollStudents.
    /// </summary>
    public static DataTable EnrolledStudentsTable(int classSessionID)
    {
        var e = new EnrolledStudentsView();
        e.Where.CLASSSESSIONID.Value = classSessionID;
        e.Where.CLASSSESSIONID.Operator = WhereParameter.Operand.Equal;
        e.Query.Load();
        return e.DefaultView.Table;
    }

    public static void UpdateAggregateFields(int ClassSessionID)
    {
        if (ClassSessionID == -1)
            return;

        var p = new ListDictionary();
        p.Clear();
        p.Add("@ClassSessionID", ClassSessionID);
        p.Add("@PENDINGSTATUSID", PickListValues.TrainingStatusPending);

        p.Remove("@PENDINGSTATUSID");
        // disabled use of activeness when difinining if a session is locked.
        SchemaVersion.ExecuteStoredProc("UPDATELOCKSTATUS", p);
        SchemaVersion.ExecuteStoredProc("UPDATETOTALSTUDENTCOST", p);

        // Raise the AggregateFieldsUpdated event.
        if (AggregateFieldsUpdated != null)
            AggregateFieldsUpdated(ClassSessionID, null);
    }

    /// <summary>
    /// Copies the session's fields and saves the copy first, which includes the authorization
    /// check, so a real ID exists. SetAdded marks each freshly loaded enrolment row, which arrives
    /// Unchanged, as Added. EnrollStudents then creates matching transcripts at the copy's default
    /// cost.
    /// </summary>
    public int CopyToNew()
    {
        var newSession = new ClassSessions();
        newSession.AddNew();

        if (!string.IsNullOrEmpty(s_Capacity))
            newSession.Capacity = Capacity;
        newSession.EndDateTime = EndDateTime;
        newSession.Hours = Hours;
        newSession.Locked = false;
        newSession.Notes = Notes;
        newSession.NullableCourseID = NullableCourseID;
        newSession.NullableCourseVersion = NullableCourseVersion;
        newSession.NullableLocationID = NullableLocationID;
        newSession.NullableTrainerID = NullableTrainerID;
        newSession.StartDateTime = StartDateTime;
        newSession.FixedCost = FixedCost;
        newSession.DefaultStudentCost = DefaultStudentCost;
        newSession.Save();

        var t = EnrolledStudentsTable(ClassSessionID);
        foreach (DataRow r in t.Rows)
            r.SetAdded();

        EnrollStudents(t, newSession.ClassSessionID, newSession.DefaultStudentCost);

        return newSession.ClassSessionID;
    }

    /// <summary>
    /// Leaves the costs untouched when no row is loaded or the course cannot be found.
    /// </summary>
    public void SetDefaultCosts()
    {
        if (RowCount == 0)
            return;

        var c = new Courses();
        if (c.LoadByPrimaryKey(Course_ID))
        {
            FixedCost = c.DefaultFixedCost;
            DefaultStudentCost = c.DefaultStudentCost;
        }
    }

    //The following defines the Updated and Changed Events
    public static event EventHandler ClassSessionSaved;
    /// <summary>
    /// Static events fire for every instance, so subscribers receive notices from all sessions.
    /// </summary>
    public static event EventHandler AggregateFieldsUpdated;
    public static event EventHandler ClassSessionListChanged;

    #region raise event methods

    /// <summary>
    /// Raised with a null sender, since no single session is involved.
    /// </summary>
    public static void RaiseClassSessionListChangedEvent()
    {
        if (ClassSessionListChanged != null)
            ClassSessionListChanged(null, null);
    }

    #endregion
}
