/*
 * Business rules for personnel records, built on a generated data-access class. It trims and
 * defaults column values and maps integer flags and nullable IDs onto bool and object properties.
 * Save walks every row in the loaded table and checks names, personnel numbers and login names. It
 * refuses to deactivate or delete the logged-in user or the last active system administrator,
 * stamps audit fields with one transaction ID, writes through the base class and then raises
 * instance and static events. Static helpers query the same table for supervisors, groups,
 * transcripts and batch status changes, and job role assignments from a separate table are
 * mirrored into two comma-separated summary columns on each person row.
 */
using System;
using System.Data;
using System.Collections;
using System.Windows.Forms;

using TelreRo.Common;
using TelreRo.Common.DAL;
using MyGeneration.dOOdads;

namespace TelreRo.TrainingManager.BLL
{
	/// <summary>
	/// Each instance holds a table of personnel rows with a current-row cursor from the base class;
	/// methods walk the rows with Rewind and MoveNext, and lookups build fresh instances so this
	/// object's cursor is left where it was.
	/// </summary>
	public class Personnel : TelreRo.TrainingManager.DAL._Personnel
	{
        /// <summary>
        /// Backing store for CurrentUser; while it is null, the getter returns a new empty user on
        /// each read and does not store it.
        /// </summary>
        private static TrainingManagerUser currentUser;
        /// <summary>
        /// Shared by all instances; SetPersonnelInactive and DeletePersonnel set it for the length
        /// of their loop and clear it in their finally blocks.
        /// </summary>
        private static bool batchUpdateInProgress = false;

        /// <summary>
        /// Raised by Save on the saving instance after the database write and the audit update have
        /// both completed.
        /// </summary>
        public event System.EventHandler PersonnelSaved;
        /// <summary>
        /// Raised by Save with a Hashtable of deleted PersonnelIDs as keys (values null) as the
        /// sender, and only when at least one row was deleted.
        /// </summary>
        public static event System.EventHandler PersonnelDeleted;
        /// <summary>
        /// Raised by Save with the saved DataTable as sender, and by RaisePersonnelListChangedEvent
        /// with a null sender.
        /// </summary>
        public static event System.EventHandler PersonnelListChanged;
        /// <summary>
        /// Raised last in Save, and only when the Status_ID of some modified row changed.
        /// </summary>
        public static event System.EventHandler PersonStatusChanged;

        /// <summary>
        /// Passed to AuditTrailLog after each save and copied into the job function objects, so
        /// their audit entries carry the same source; it defaults to "Data Entry".
        /// </summary>
        private string auditSource = "Data Entry";

        /// <summary>
        /// Every instance, including the throwaway ones built for lookups below, connects with
        /// TelreRoDatabase.ConnectionString.
        /// </summary>
        public Personnel()
        {
            this.ConnectionString = TelreRoDatabase.ConnectionString;
        }


        #region "Indexers overrides"

        /// <summary>
        /// The setter strips leading and trailing whitespace before storing, so a padded value is
        /// stored without the padding; a null value throws from Trim.
        /// </summary>
        public override string FirstName
        {
            get
            {
                return base.FirstName;
            }
            set
            {
                base.FirstName = value.Trim();
            }
        }

         public override string LastName
        {
            get
            {
                return base.LastName;
            }
            set
            {
                base.LastName = value.Trim();
            }
        }

         /// <summary>
         /// Trimming matters here because loginNameExists and the current-user comparisons in Save
         /// match login names exactly.
         /// </summary>
         public override string LOGINNAME
        {
            get
            {
                return base.LOGINNAME;
            }
            set
            {
                base.LOGINNAME = value.Trim();
            }
        }

        /// <summary>
        /// Static, so the flag is shared across all instances rather than held per object.
        /// </summary>
        public static bool BatchUpdateInProgress
        {
            set
            {
                batchUpdateInProgress = value;
            }
            get
            {
                return batchUpdateInProgress;
            }
        }

        #endregion


        #region "Null Override"

        /// <summary>
        /// Reads as -1 instead of the base value when the ID's string form is empty, as on a row
        /// not yet saved; GetPersonnelNameAndNumberByID treats -1 as no person.
        /// </summary>
        public override int PersonnelID
        {
            get
            {
                if (this.s_PersonnelID == "") return -1;
                return base.PersonnelID;
            }
            set
            {
                base.PersonnelID = value;
            }
        }

        /// <summary>
        /// A null group column reads as -1 instead of going through the base getter.
        /// </summary>
        public override int PersonnelGroup_ID
        {
            get
            {
                if (this.IsColumnNull(Personnel.ColumnNames.PersonnelGroup_ID)) return -1;
                return base.PersonnelGroup_ID;
            }
            set
            {
                base.PersonnelGroup_ID = value;
            }
        }

        #endregion

        /// <summary>
        /// Hides the base member with a static one, so all Personnel share one logged-in user; Save
        /// compares its LOGINNAME with row login names and replaces it when that user's own login
        /// changes.
        /// </summary>
        public new static TrainingManagerUser CurrentUser
        {
            get
            {
                if (currentUser == null)
                    return new TrainingManagerUser();
                return currentUser;
            }
            set
            {
                currentUser = value;
            }
        }

        /// <summary>
        /// Runs a raw COUNT on a scratch instance and reads the single result cell; COUNT over a
        /// column counts only non-null values, so this is the number of rows that have an ID.
        /// </summary>
        public static int TotalRecordCount
        {
            get
            {
                Personnel personnel = new Personnel();
                string tableName = "Personnel";
                string columnName = Personnel.ColumnNames.PersonnelID;
                string strSql = "SELECT COUNT(\"" + columnName + "\") FROM \"" + tableName + "\"";
                personnel.LoadFromRawSql(strSql);

                return Convert.ToInt32(personnel.DefaultView.Table.Rows[0][0]);
            }
        }

        /// <summary>
        /// A never-set flag reads as true, so handleAutoBarcode generates a number for new people
        /// unless this is set false; the value is stored as 1 or 0.
        /// </summary>
        public bool AutoBarcode
        {
            get
            {
                //default to yes
                if (this.s_AutoBarcode == "")
                    return true;
                return (base.AutoBarcode == 1);
            }
            set
            {
                if (value) 
                    base.AutoBarcode = 1;
                else
                    base.AutoBarcode = 0;
            }
        }

        /// <summary>
        /// Inverse view of AutoBarcode; setting it writes the negated value to the same column.
        /// </summary>
        public bool NotAutoBarcode
        {
            get
            {
                return !AutoBarcode;
            }
            set
            {
                AutoBarcode = !value;
            }
        }
        /// <summary>
        /// True only when Status_ID equals Status.Active (5); setting false writes Status.Inactive
        /// (6), which Save treats as a status change subject to the logged-in user and
        /// last-administrator checks.
        /// </summary>
        public bool IsEmployed
        { 
            get 
            {
                return (this.Status_ID == (int)Status.Active);

            }
            set 
            {
                if(value)
                    Status_ID = (int)Status.Active;
                else
                    Status_ID = (int)Status.Inactive;
            }
        }

        /// <summary>
        /// Built from the trimmed name properties, for example LastName "Doe" and FirstName "Jo"
        /// give "Doe, Jo".
        /// </summary>
        public string DisplayName
        {
            get
            {
                return LastName + ", " + FirstName;
            }
        }

        /// <summary>
        /// Uses the string forms, so null columns show as empty text, for example "Doe, Jo (1234)";
        /// a row with no ID yet shows "[New Person]". GetChildPersonnel stores this text for each
        /// person.
        /// </summary>
        public string DisplayNameAndNumber
        {
            get
            {
                if (this.s_PersonnelID.Length == 0)
                    return "[New Person]";
                else
                    return s_LastName + ", " + s_FirstName + 
                        " (" + s_PersonnelBarcode + ")";
            }
        }

        /// <summary>
        /// Null or empty text maps to a null column in both directions, and any other value goes
        /// through Convert.ToInt32, so "12" and 12 both store 12.
        /// </summary>
        public object NullablePersonnelGroupID
        {
            get 
            {
                if (this.s_PersonnelGroup_ID.Length == 0)
                    return null;
                else 
                    return this.PersonnelGroup_ID;
            }
            set 
            {
                if (value == null || value.ToString() == string.Empty)
                    SetColumnNull(ColumnNames.PersonnelGroup_ID);
                else
                    this.PersonnelGroup_ID = Convert.ToInt32(value);
            }
        }
        /// <summary>
        /// Same null mapping for the supervisor column, which ReassignDirectReports also writes
        /// directly.
        /// </summary>
        public object NullableSupervisorID
        {
            get { return (this.s_SUPERVISOR_ID == "") ? null : (object)this.SUPERVISOR_ID; }
            set
            {
                if (value == null || value.ToString() == string.Empty)
                    SetColumnNull(ColumnNames.SUPERVISOR_ID);
                else
                    this.SUPERVISOR_ID = Convert.ToInt32(value);
            }
        }

        /// <summary>
        /// Unlike the group and supervisor getters, this one returns the column's string form
        /// rather than an int, for example "3" instead of 3.
        /// </summary>
        public object NullableClassification_ID
        {
            get { return (this.s_Classification_ID == "") ? null : this.s_Classification_ID; }
            set
            {
                if (value == null || value.ToString() == string.Empty)
                    SetColumnNull(ColumnNames.Classification_ID);
                else
                    this.Classification_ID = Convert.ToInt32(value);
            }
        }

        /// <summary>
        /// Same pattern as NullableClassification_ID, returning the status as text such as "5";
        /// null or empty text clears the column.
        /// </summary>
        public object NullableStatus_ID
        {
            get { return (this.s_Status_ID == "") ? null : this.s_Status_ID; }
            set
            {
                if (value == null || value.ToString() == string.Empty)
                    SetColumnNull(ColumnNames.Status_ID);
                else
                    this.Status_ID = Convert.ToInt32(value);
            }
        }

        //This makes the default value today's date if not already populated
        public override DateTime HireDate
        {
            // The default is computed on each read and never written back, so the column stays
            // null until a value is assigned.
            get
            {
                if (s_HireDate == "")
                {
                    return DateTime.Today;
                }
                else
                    return base.HireDate;
            }
            set
            {
                base.HireDate = value;
            }
        }

        /// <summary>
        /// The Notes column holds bytes; the getter converts them to text through Utilities and
        /// returns "" for a null column, and the setter converts every assigned string, including
        /// empty ones.
        /// </summary>
        public string Notes
        {
            get
            {
                string notesText = "";
                if (!(this.IsColumnNull("Notes")))
                {
                    notesText = Utilities.ConvertByteArrayToString(base.Notes);

                }
                return notesText;
            }
            set
            {
                
                base.Notes=Utilities.ConvertStringToByteArray(value);
            }
        }
        /// <summary>
        /// A null column reads as false, and only a stored 1 reads as true; any other number also
        /// reads false.
        /// </summary>
        public bool IsTrainer
        {
            get
            {
                if (this.IsColumnNull("IsTrainer")) return false;
                return (base.IsTrainer == 1);
            }
            set
            {
                if (value) 
                    base.IsTrainer = 1;
                else
                    base.IsTrainer = 0;
            }

        }

        /// <summary>
        /// ReassignDirectReports sets this flag on the person who receives reports.
        /// </summary>
        public bool IsSupervisor
        {
            get
            {
                if (this.IsColumnNull("IsSupervisor")) return false;
                return (base.IsSupervisor == 1);
            }
            set
            {
                if (value)
                    base.IsSupervisor = 1;
                else
                    base.IsSupervisor = 0;
            }

        }

        /// <summary>
        /// Same mapping as IsTrainer: null reads as false and only 1 reads as true.
        /// </summary>
        public bool ExcludeFromAssignments
        {
            get
            {
                if (this.IsColumnNull("ExcludeFromAssignments")) return false;
                return (base.ExcludeFromAssignments == 1);
            }
            set
            {
                if (value)
                    base.ExcludeFromAssignments = 1;
                else
                    base.ExcludeFromAssignments = 0;
            }
        }

        public string AuditSource
        {
            get { return this.auditSource; }
            set { this.auditSource = value; }
        }

        #region "Reporting"

        /// <summary>
        /// Loads the people whose SUPERVISOR_ID equals this row's ID; on an unsaved row that ID
        /// reads as -1.
        /// </summary>
        public bool HasDirectReports()
        {
            Personnel direct = new Personnel();

            direct.Where.SUPERVISOR_ID.Value = this.PersonnelID;
            direct.Where.SUPERVISOR_ID.Operator = WhereParameter.Operand.Equal;

            direct.Query.Load();

            return (direct.RowCount > 0);
        }

        /// <summary>
        /// Static form of the same query for callers that hold only an ID.
        /// </summary>
        public static bool HasDirectReports(int PersonID)
        {
            Personnel direct = new Personnel();

            direct.Where.SUPERVISOR_ID.Value = PersonID;
            direct.Where.SUPERVISOR_ID.Operator = WhereParameter.Operand.Equal;

            direct.Query.Load();

            return (direct.RowCount > 0);
        }

        /// <summary>
        /// Points every person who reports to FromSupervisorID at ToSupervisorID, or clears their
        /// supervisor when the target is negative, and saves them all in one Save call, so
        /// authorization, validation, audit and events all run.
        /// </summary>
        public static void ReassignDirectReports(int FromSupervisorID, int ToSupervisorID)
        {
            Personnel direct = new Personnel();

            direct.Where.SUPERVISOR_ID.Value = FromSupervisorID;
            direct.Where.SUPERVISOR_ID.Operator = WhereParameter.Operand.Equal;

            direct.Query.Load();

            if (direct.RowCount > 0)
            {
                // The do-while starts on the first loaded row; the RowCount guard keeps it from
                // running on an empty result.
                do
                {
                    if (ToSupervisorID < 0)
                    {
                        direct.SetColumnNull(Personnel.ColumnNames.SUPERVISOR_ID);
                    }
                    else
                        direct.SUPERVISOR_ID = ToSupervisorID;

                } while (direct.MoveNext());

                direct.Save();
            }

            //making sure the supervisor can be found in the supervisor check list
            Personnel supervisor = new Personnel();
            // Makes sure the receiving person is flagged as a supervisor; if no row loads for the
            // target ID, the method ends here.
            supervisor.LoadByPrimaryKey(ToSupervisorID);

            if (supervisor.RowCount == 0)
                return;

            // Saves only when the flag is off, which avoids a second write, authorization check
            // and round of events.
            if (supervisor.IsSupervisor == false)
            {
                supervisor.IsSupervisor = true;
                supervisor.Save();
            }
        }

        #endregion

        /// <summary>
        /// Skips Authorization.CheckModifyPriviliges but otherwise runs the same validation, audit
        /// and events as Save().
        /// </summary>
        public void SaveWithoutAuthorizationCheck()
        {
            this.Save(false);
        }

        /// <summary>
        /// The parameterless override, which the batch helpers in this class also use, always
        /// checks authorization first.
        /// </summary>
        public override void Save()
        {
            this.Save(true);
        }

        /// <summary>
        /// Validates every added and modified row, collects deleted IDs, then writes through
        /// base.Save and raises events. Any exception in the loop stops the method before the
        /// database write, so one invalid row means nothing in the table is saved.
        /// </summary>
        public void Save(bool CheckAuthorization)
        {
            if (CheckAuthorization)
            {
                Authorization.CheckModifyPriviliges();
            }
            bool reloadCurrentUser = false;
            // One audit transaction ID is stamped on every added and modified row in this call, so
            // UpdateLogEntryWithUserDetails finds them after the write; deleted rows overwrite
            // this variable with their stored ID.
            int auditTrailTransactionID = AuditTrailLog.UniqueID;
            Hashtable deleted = new Hashtable();
            // Captured before the loop moves the cursor; it is the state of the row that was
            // current on entry, not of each row, and it decides whether trigger-set values are
            // reloaded after the write.
            DataRowState currentUnmodifiedRowState = this.DataRow.RowState;
            bool statusChanged = false;

            // Rewinding lets validation cover every row, not only the current one; a deleted
            // current row is left where it is, so the loop starts from it.
            if (this.DataRow.RowState != DataRowState.Deleted)
                this.Rewind();

            do
            {
                switch (this.DataRow.RowState)
                {
                    // New rows get both timestamps in UTC.
                    case DataRowState.Added:

                        this.DateCreated = DateTime.UtcNow;
                        this.DateUpdated = DateTime.UtcNow;
                        this.TransactionID = auditTrailTransactionID;
                        break;

                    case DataRowState.Modified:

                        this.DateUpdated = DateTime.UtcNow;
                        this.TransactionID = auditTrailTransactionID;

                        // A changed status sets statusChanged. A move to Inactive is blocked for
                        // the logged-in user, matched on the original login name, and for a system
                        // administrator when the database holds at most one active one.
                        if (Utilities.DataColumnChanged(this.DataRow, ColumnNames.Status_ID))
                        {
                            // An InvalidLoginNameException raised inside this block is caught and
                            // dropped, and the deactivation goes ahead without the remaining
                            // checks.
                            try
                            {
                                statusChanged = true;
                                if (Convert.ToInt32(this.DataRow[ColumnNames.Status_ID, DataRowVersion.Current]) == (int)Status.Inactive)
                                {
                                    if (this.DataRow[ColumnNames.LOGINNAME, DataRowVersion.Original].ToString() == CurrentUser.LOGINNAME)
                                        throw new AttemptToRemoveLoggedInUserException();

                                    if (new TrainingManagerUser(this.DataRow[ColumnNames.LOGINNAME, DataRowVersion.Original].ToString()).IsSystemAdministrator && OnlyOneActiveSysAdminInDatabase())
                                        throw new CannotRemoveLastSystemAdministratorException();
                                }
                            }
                            catch (InvalidLoginNameException)
                            {
                                //we can ignore this exception as we "should" not be in edit mode
                            }
                        }

                        break;

                    // ADO.NET exposes only the Original version of a deleted row, and reading
                    // Current throws, so every value in this branch comes from
                    // DataRowVersion.Original.
                    case DataRowState.Deleted:

                        if (CurrentUser.LOGINNAME == this.DataRow[ColumnNames.LOGINNAME, DataRowVersion.Original].ToString())
                        {
                            throw new AttemptToRemoveLoggedInUserException();
                        }

                        try
                        {
                            // "5" is the text form of Status.Active, so the last-administrator
                            // rule applies only when the person being deleted was active.
                            if (this.DataRow[ColumnNames.Status_ID, DataRowVersion.Original].ToString() == "5")
                            {
                                bool isSysAdmin = new TrainingManagerUser(this.DataRow[ColumnNames.LOGINNAME, DataRowVersion.Original].ToString()).IsSystemAdministrator;
                                if (OnlyOneActiveSysAdminInDatabase() && isSysAdmin)
                                    throw new CannotRemoveLastSystemAdministratorException();
                            }
                        }
                        catch (InvalidLoginNameException)
                        {
                            //we can ignore this exception as we "should" not be in edit mode
                        }

                        // The audit ID used after the write becomes this row's stored
                        // TransactionID; when several rows are deleted, the last one visited
                        // supplies it.
                        auditTrailTransactionID = Convert.ToInt32(this.DataRow[ColumnNames.TransactionID, DataRowVersion.Original]);
                        // Collected IDs become the sender of PersonnelDeleted after the write.
                        deleted.Add(Convert.ToInt32(this.DataRow[ColumnNames.PersonnelID, DataRowVersion.Original]), null);

                        break;

                    case DataRowState.Unchanged:
                        // In a do-while, continue jumps to the MoveNext test, so unchanged rows
                        // skip all the validation below.
                        continue;
                }

                // The checks below apply only to added and modified rows.
                if (this.DataRow.RowState != DataRowState.Deleted)
                {
                    // Only both names missing is an error; either name alone is enough.
                    if (s_FirstName == "" && s_LastName == "")
                        throw new MissingFirstAndLastNameException();

                    // Runs before the number checks, so a generated number is checked for
                    // duplicates too.
                    handleAutoBarcode();

                    // Number checks run only when the row is new or its number changed, so
                    // unchanged numbers on edited rows are not queried again.
                    if ((this.DataRow.RowState == DataRowState.Added) || Utilities.DataColumnChanged(this.DataRow, ColumnNames.PersonnelBarcode))
                    {
                        if (this.personnelNumberExists(this.PersonnelBarcode))
                            throw new InvalidPersonnelNumberException("Cannot add duplicate personnel numbers.  Personnel Number '" + this.PersonnelBarcode + "' has already been added.");
                        // The empty check runs after the duplicate check; when AutoBarcode is on,
                        // handleAutoBarcode has already filled an empty number.
                        if (this.s_PersonnelBarcode == "")
                            throw new MissingPersonnelNumberException("The personnel number is a required field.");
                    }

                    // A null login is allowed and skips the uniqueness query. When the edited row
                    // is the logged-in user's own, matched on its original login, a blank login is
                    // refused and any other new value sets reloadCurrentUser.
                    if (Utilities.DataColumnChanged(this.DataRow, ColumnNames.LOGINNAME))
                    {
                        if (!this.IsColumnNull(ColumnNames.LOGINNAME) && this.loginNameExists(this.s_LOGINNAME))
                            throw new DuplicateLoginNameException("The login name '" + this.s_LOGINNAME + "' is already in use.  Please enter a unique login name.");
                        if (CurrentUser.RowCount > 0 && base.DataRow.RowState != DataRowState.Added && CurrentUser.LOGINNAME == base.DataRow[ColumnNames.LOGINNAME, DataRowVersion.Original].ToString())
                        {
                            if (string.IsNullOrEmpty(base.DataRow[ColumnNames.LOGINNAME, DataRowVersion.Current].ToString()))
                            {
                                throw new InvalidLoginNameException("The login name cannot be set to blank for the currently logged in user.");
                            }
                            else
                                reloadCurrentUser = true;
                        }
                    }
                }
            }
            while (this.MoveNext());

            //We should make a copy of the datatable to pass arround, otherwise we will be sorting the objects dataview by barcode
            DataTable personnelList;
            // Chooses the table that listeners receive: the live table normally, or a copy taken
            // before the write when the current row is deleted.
            if (this.DataRow.RowState != DataRowState.Deleted)
            {
                personnelList = this.DataTable;
            }
            else
                personnelList = this.DataTable.Copy();

            //save in DAL object
            base.Save();

            //after save, we have to deal with changed values by the db trigger
            if (currentUnmodifiedRowState == DataRowState.Added)
                this.RefreshTriggerChangeValues();

            //We have to wait for the save because the audit trail log uses a function in the db to find transaction details
            AuditTrailLog.UpdateLogEntryWithUserDetails(auditTrailTransactionID, this.AuditSource);

            // Events fire only after the write and the audit update succeed, in this order: saved,
            // list changed, deleted, then status changed, with the current user reloaded before
            // the last.
            if (this.PersonnelSaved != null)
                this.PersonnelSaved(this, null);
            if (Personnel.PersonnelListChanged != null)
                Personnel.PersonnelListChanged(personnelList, null);
            if (deleted.Count > 0)
            {
                if (Personnel.PersonnelDeleted != null)
                    Personnel.PersonnelDeleted(deleted, null);
            }

            if (reloadCurrentUser)
            {
                //no need to clean this up, it's a very short lived object and will be thrown away when this refresh in complete
                //the next time the user's information is requested the singleton will be updated
                CurrentUser = new TrainingManagerUser(this.LOGINNAME);
            }

            if (statusChanged && Personnel.PersonStatusChanged != null)
                Personnel.PersonStatusChanged(this, null);

        }

        /// <summary>
        /// Only use when adding a single record work the default view is not open.
        /// You can't call base row op approved because it resets the default view.
        /// This would cause problems if a validating event triggers opening a sql transaction (e.g., the danger icon refresh)
        /// </summary>
        public void RefreshTriggerChangeValues()
        {
            // Acts only on a single-row object. It reloads the row by key, copies the trigger-set
            // PersonnelBarcode and TransactionID, then calls AcceptChanges so those copied values
            // do not leave the row marked Modified for the next save.
            if (this.RowCount == 1)
            {
                Personnel personnel = new Personnel();
                personnel.LoadByPrimaryKey(this.PersonnelID);
                this.PersonnelBarcode = personnel.PersonnelBarcode;
                this.TransactionID = personnel.TransactionID;
                this.AcceptChanges();
            }

        }

        /// <summary>
        /// With AutoBarcode on, an added row always gets a fresh random number, replacing anything
        /// typed, and an existing row gets "PSN" plus its zero-padded ID only when its number is
        /// empty; with AutoBarcode off nothing changes and Save then requires a number.
        /// </summary>
        private void handleAutoBarcode()
        {
            if (this.AutoBarcode)
            {
                if (base.DataRow.RowState == DataRowState.Added)
                    this.PersonnelBarcode = tempUniqueNumber;
                if (string.IsNullOrEmpty(this.PersonnelBarcode))
                    this.PersonnelBarcode = autoUniqueNumber;
            }
            
        }

        /// <summary>
        /// Raises the list event once with a null sender, meaning no table is supplied; the batch
        /// methods call it from their finally blocks.
        /// </summary>
        public static void RaisePersonnelListChangedEvent()
        {
            if (Personnel.PersonnelListChanged != null)
                Personnel.PersonnelListChanged(null, null);

        }

        #region "Helper Functions"

        /// <summary>
        /// Exposes the current row's state so callers can tell new, modified and deleted rows apart
        /// without going through DataRow.
        /// </summary>
        public DataRowState RowState
        {
            get
            {
                return this.DataRow.RowState;
            }
        }

        /// <summary>
        /// Draws random numbers from 0 to 9,999,998, since the bound passed to Next is exclusive,
        /// until personnelNumberExists finds the number unused; each try costs a database query.
        /// </summary>
        private string tempUniqueNumber
        {
            get
            {
                string personnelNumber;
                do
                {
                    personnelNumber = new Random().Next(9999999).ToString();
                } while (personnelNumberExists(personnelNumber));
                return personnelNumber;
            }
        }

        /// <summary>
        /// For example, PersonnelID 42 gives "PSN0000042"; if that is taken, a random number is
        /// padded the same way, so 815 becomes "PSN0000815".
        /// </summary>
        private string autoUniqueNumber
        {
            get
            {
                string personnelNumber = "PSN" + this.PersonnelID.ToString().PadLeft(7, '0');

                if (personnelNumberExists(personnelNumber))
                    return "PSN" + tempUniqueNumber.PadLeft(7, '0');

                return personnelNumber;
            }
        }

        /// <summary>
        /// Loads only the ID and number columns of matching rows; when this row has an ID, a match
        /// on the row itself does not count, so re-saving a person with their own number passes.
        /// </summary>
        private bool personnelNumberExists(string personnelNumber)
        {
            Personnel results = new Personnel();
            results.Query.AddResultColumn(Personnel.ColumnNames.PersonnelID);
            results.Query.AddResultColumn(Personnel.ColumnNames.PersonnelBarcode);
            results.Where.PersonnelBarcode.Value = personnelNumber;
            results.Where.PersonnelBarcode.Operator = WhereParameter.Operand.Equal;

            results.Query.Load();

            if (this.s_PersonnelID == "")
                return (results.RowCount > 0);
            else
                return (results.RowCount > 0 && results.PersonnelID != this.PersonnelID);
        }

        /// <summary>
        /// Static check with no self-exclusion: any row that has the number counts.
        /// </summary>
        public static bool PersonnelNumberAlreadyExists(string personnelNumber)
        {
            Personnel results = new Personnel();
            results.Query.AddResultColumn(Personnel.ColumnNames.PersonnelID);
            results.Query.AddResultColumn(Personnel.ColumnNames.PersonnelBarcode);
            results.Where.PersonnelBarcode.Value = personnelNumber;
            results.Where.PersonnelBarcode.Operator = WhereParameter.Operand.Equal;

            results.Query.Load();

            return (results.RowCount > 0);
        }

        /// <summary>
        /// Same self-excluding lookup as personnelNumberExists, applied to LOGINNAME; Save calls it
        /// only for a non-null login.
        /// </summary>
        private bool loginNameExists(string loginName)
        {
            Personnel results = new Personnel();
            results.Query.AddResultColumn(Personnel.ColumnNames.PersonnelID);
            results.Query.AddResultColumn(Personnel.ColumnNames.LOGINNAME);
            results.Where.LOGINNAME.Value = loginName;
            results.Where.LOGINNAME.Operator = WhereParameter.Operand.Equal;

            results.Query.Load();

            if (this.s_PersonnelID == "")
                return (results.RowCount > 0);
            else
                return (results.RowCount > 0 && results.PersonnelID != this.PersonnelID);
        }

        /// <summary>
        /// Executes COUNTACTIVESYSADMINS through LoadFromSqlScalar and returns true for a count of
        /// 0 or 1, so Save blocks removing an administrator whenever no second active one exists.
        /// </summary>
        public static bool OnlyOneActiveSysAdminInDatabase()
        {
            return Convert.ToInt32(new Personnel().LoadFromSqlScalar("COUNTACTIVESYSADMINS")) <= 1;
        }

        #endregion                                      


        #region business rules

        /// <summary>
        /// Loads all active personnel
        /// </summary>
        public bool LoadActive()
        {
            this.Where.Status_ID.Value = Status.Active;
            this.Where.Status_ID.Operator = WhereParameter.Operand.Equal;
            return this.Query.Load();
        }
        
        /// <summary>
        /// Makes this person's job function rows match JobRoleIDs. IDs already assigned are removed
        /// from the caller's list as they are found, assigned rows not in the list are marked
        /// deleted, leftover IDs are added, one Save sends all changes, and the summaries are then
        /// rebuilt; the caller's ArrayList ends up holding only the added IDs.
        /// </summary>
        public void SetJobRoles(ArrayList JobRoleIDs)
        {
            //// update the joblist records so that only the ones listed are assigned to 
            //// this personnel.
            PersonnelJobFunctions jobFcns = new PersonnelJobFunctions();
            jobFcns.AuditSource = this.AuditSource;

            // first delete any that already exist and shouldn't
            jobFcns.Where.Personnel_ID.Value = this.PersonnelID;
            jobFcns.Where.Personnel_ID.Operator = WhereParameter.Operand.Equal;
            jobFcns.Where.Personnel_ID.Conjuction = WhereParameter.Conj.And;

            jobFcns.Query.Load();
            if (jobFcns.RowCount > 0)
            {
                do
                {
                    // Contains compares boxed values with Equals, so the list must hold int
                    // values; for example, existing roles {2, 5} with list {5, 8} delete 2, keep 5
                    // and add 8.
                    if (JobRoleIDs.Contains(jobFcns.JobFunction_ID))
                        JobRoleIDs.Remove(jobFcns.JobFunction_ID);
                    else
                        jobFcns.MarkAsDeleted();
                } while (jobFcns.MoveNext());
            }


            // add any new ones
            foreach (int jobID in JobRoleIDs)
            {
                // AddNew appends rows to the same object as the loaded ones, so the single Save
                // below handles deletes and inserts together.
                jobFcns.AddNew();
                jobFcns.Personnel_ID = this.PersonnelID;
                jobFcns.JobFunction_ID = jobID;
            }
            jobFcns.Save();

            SetJobRoleSummary();
        }

        /// <summary>
        /// Rebuilds both summary columns from the job function table, keeping only roles still
        /// present in pick list 3, and writes them with base.Save, which skips this class's
        /// validation, audit stamping and events. For example, roles 4 and 9 give the ID summary
        /// "4, 9", with the descriptions joined the same way.
        /// </summary>
        public void SetJobRoleSummary()
        {
            this.JOBROLEIDSUMMARY = string.Empty;
            this.JOBROLESUMMARY = string.Empty;
        

            PersonnelJobFunctions jobFcns = new PersonnelJobFunctions();
            jobFcns.AuditSource = this.AuditSource;
            jobFcns.Where.Personnel_ID.Value = this.PersonnelID;
            jobFcns.Where.Personnel_ID.Operator = WhereParameter.Operand.Equal;

            jobFcns.Query.Load();
            if (jobFcns.RowCount > 0)
            {
                do
                {
                    if (this.jobExists(jobFcns.JobFunction_ID))
                    {
                        this.JOBROLEIDSUMMARY += jobFcns.JobFunction_ID + ", ";
                        this.JOBROLESUMMARY += this.jobRoleDescription(jobFcns.JobFunction_ID) + ", ";
                    }
                } while (jobFcns.MoveNext());
            }

            //remove trailing ", "
            if (this.JOBROLESUMMARY.Length > 1)
                this.JOBROLESUMMARY = this.JOBROLESUMMARY.Substring(0, this.JOBROLESUMMARY.Length - 2);
            // Each non-empty list ends with ", ", so cutting the last two characters removes it;
            // an empty summary is left empty.
            if (this.JOBROLEIDSUMMARY.Length > 1)
                this.JOBROLEIDSUMMARY = this.JOBROLEIDSUMMARY.Substring(0, this.JOBROLEIDSUMMARY.Length - 2);

            base.Save();
        }

        /// <summary>
        /// Rebuilds the summaries of everyone whose ID summary lists jobRoleID. The four filter
        /// clauses match the ID as the whole summary or as its first, middle or last entry; for 7
        /// they match "7", "7, 12", "3, 7, 12" and "3, 7", while "17, 3" fails because each clause
        /// needs the ", " separator or the string's edge.
        /// </summary>
        public static void UpdateRelatedJobRoles(int jobRoleID)
        {
            Personnel p = new Personnel();
            p.LoadAll();

            // load personnel that contain this jobroles
            p.Filter = "JOBROLEIDSUMMARY = '"+jobRoleID.ToString()+"' OR "
                + "JOBROLEIDSUMMARY LIKE '"+jobRoleID.ToString()+", %' OR "
                + "JOBROLEIDSUMMARY LIKE '%, "+jobRoleID.ToString()+", %' OR "
                + "JOBROLEIDSUMMARY LIKE '%, "+jobRoleID.ToString()+"'";

            if (p.RowCount == 0)
                return;

            do
            {
                p.SetJobRoleSummary();
            } while (p.MoveNext());

        }

        /// <summary>
        /// Returns the display text of the matching value in pick list 3, or "" when no value
        /// matches.
        /// </summary>
        private string jobRoleDescription(int jobRoleID)
        {
            PickListValues pklVal = new PickListValues();

            pklVal.Where.PickList_ID.Value = 3;
            pklVal.Where.PickList_ID.Operator = WhereParameter.Operand.Equal;
            pklVal.Where.PickList_ID.Conjuction = WhereParameter.Conj.And;

            pklVal.Where.PickListValueID.Value = jobRoleID;
            pklVal.Where.PickListValueID.Operator = WhereParameter.Operand.Equal;
            pklVal.Where.PickListValueID.Conjuction = WhereParameter.Conj.And;

            pklVal.Query.Load();

            if (pklVal.RowCount == 0)
                return string.Empty;

            return pklVal.DisplayText;

        }

        /// <summary>
        /// True when pick list 3 holds the value; SetJobRoleSummary uses it to leave out roles that
        /// have no pick list entry.
        /// </summary>
        private bool jobExists(int jobRoleID)
        {
            PickListValues roles = new PickListValues();

            roles.Where.PickList_ID.Value = 3;
            roles.Where.PickList_ID.Operator = WhereParameter.Operand.Equal;
            roles.Where.PickList_ID.Conjuction = WhereParameter.Conj.And;

            roles.Where.PickListValueID.Value = jobRoleID;
            roles.Where.PickListValueID.Operator = WhereParameter.Operand.Equal;
            roles.Where.PickListValueID.Conjuction = WhereParameter.Conj.And;

            roles.Query.Load();

            return roles.RowCount > 0;
        }

        /// <summary>
        /// Returns a Hashtable of person ID to DisplayNameAndNumber for everyone directly in the
        /// group, plus everyone in each descendant group when RecurseChildGroups is true; an
        /// unknown group ID is still queried, with an empty name.
        /// </summary>
        public static Hashtable GetChildPersonnel(int PersonnelGroupID, bool RecurseChildGroups)
        {
            //hashtable will be key/val = personID/personName
            Hashtable personnel = new Hashtable();

            //hashtable will be key/val = groupID/groupName
            Hashtable personnelGroups = new Hashtable();

            //get group name for passed in GroupID 
            string personnelGroupName = string.Empty;
            PersonnelGroups pGroupData = new PersonnelGroups();
            pGroupData.LoadByPrimaryKey(PersonnelGroupID);

            if (pGroupData.RowCount > 0)
                personnelGroupName = pGroupData.PersonnelGroupName;


            //make hashtable of child group IDs
            if (RecurseChildGroups)
                personnelGroups = PersonnelGroups.GetChildGroups(PersonnelGroupID, true);

            // The starting group is added after GetChildGroups, so it is always among the groups
            // queried.
            personnelGroups.Add(PersonnelGroupID, personnelGroupName);

            // call GetPersonnelByGroup for the group that was passed in as well as any decenedents of it
            if (personnelGroups.Count > 0)
            {
                foreach(DictionaryEntry de in personnelGroups)
                {
                    Personnel curPersonnel = new Personnel();
                    int curPersonnelGroupID = Convert.ToInt32(de.Key);

                    curPersonnel.Where.PersonnelGroup_ID.Value = curPersonnelGroupID;
                    curPersonnel.Where.PersonnelGroup_ID.Operator = WhereParameter.Operand.Equal;

                    curPersonnel.Query.Load();

                    if (curPersonnel.RowCount > 0)
                    {
                        do
                        {
                            // Hashtable.Add throws on a duplicate key; each row has a single
                            // PersonnelGroup_ID, so a person comes back from only one group's
                            // query.
                            personnel.Add(curPersonnel.PersonnelID, 
                                curPersonnel.DisplayNameAndNumber);
                        } while (curPersonnel.MoveNext());
                    }

                }
            }
            
            return personnel;
        }

        /// <summary>
        /// Sums transcript rows for the given person IDs by adding one OR-ed TearOff where
        /// parameter per person and loading in batches. With 2,500 people, loads run after entries
        /// 1,001 and 2,002, each batch including the entry that triggered it, and the final load
        /// covers the last 498; an empty table returns 0 without a query.
        /// </summary>
        public static int CountRelatedTranscriptEntries(Hashtable personnel)
        {
            if (personnel.Count == 0)
                return 0;

            int totalResults = 0;
            int tearOffCount = 0;

            Transcript allTranscriptIDs = new Transcript();
            allTranscriptIDs.Query.AddResultColumn(Transcript.ColumnNames.TranscriptID);
            //
            // weh had to break our single senario query into a function because stored procedures can't 
            // execute with large where values (>8000)
            // to do this we're going to take a count of each query and return it's result
            // until we get the the total count of results
            //

            foreach (DictionaryEntry de in personnel)
            {
                int personnelID = Convert.ToInt32(de.Key);

                WhereParameter param = allTranscriptIDs.Where.TearOff.Personnel_ID;
                param.Value = personnelID;
                param.Conjuction = WhereParameter.Conj.Or;

                if (tearOffCount == 1000)
                {
                    //tableadapters can't handle too many params
                    allTranscriptIDs.Query.Load();
                    totalResults += allTranscriptIDs.RowCount;
                    allTranscriptIDs = new Transcript();
                    allTranscriptIDs.Query.AddResultColumn(Transcript.ColumnNames.TranscriptID);
                    tearOffCount = -1;
                }

                tearOffCount++;
            }

            //finish off the last count - if there is any left
            if (tearOffCount > 0)
            {
                // tearOffCount is 0 straight after a batch load, so when the last entry triggered
                // a batch, nothing is loaded a second time.
                allTranscriptIDs.Query.Load();
                totalResults += allTranscriptIDs.RowCount;
            }

            return totalResults;
        }

        /// <summary>
        /// Sets each listed ID to Inactive through the full Save, so every change is
        /// authorization-checked, validated, audited and raises its own events; IDs with no row are
        /// skipped. One object is reused, and each LoadByPrimaryKey brings in the next person.
        /// </summary>
        public static void SetPersonnelInactive(Hashtable personnel)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                Personnel.BatchUpdateInProgress = true;

                Personnel person = new Personnel();

                foreach (DictionaryEntry de in personnel)
                {
                    person.LoadByPrimaryKey(Convert.ToInt32(de.Key));
                    if (person.RowCount > 0)
                    {
                        person.Status_ID = (int)Personnel.Status.Inactive;
                        person.Save();
                    }
                }
               
                return;
            }
            finally
            {
                // Runs even when a Save throws partway: it restores the cursor, clears the flag
                // and raises one list-changed event, while people saved before the failure stay
                // saved.
                Cursor.Current = Cursors.Default;
                Personnel.BatchUpdateInProgress = false;
                BLL.Personnel.RaisePersonnelListChangedEvent();
            
            }

        }

        /// <summary>
        /// Same loop for deletion; each row is marked deleted and saved on its own, so Save's
        /// logged-in-user and last-administrator rules can stop the batch partway.
        /// </summary>
        public static void DeletePersonnel(Hashtable personnel)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;
                Personnel.BatchUpdateInProgress = true;

                Personnel person = new Personnel();

                foreach (DictionaryEntry de in personnel)
                {
                    person.LoadByPrimaryKey(Convert.ToInt32(de.Key));
                    if (person.RowCount > 0)
                    {
                        person.MarkAsDeleted();
                        person.Save();
                    }
                }
                return;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
                Personnel.BatchUpdateInProgress = false;
                BLL.Personnel.RaisePersonnelListChangedEvent();
            }

        }

        /// <summary>
        /// -1 returns "" without a query, matching the -1 that PersonnelID reads as on an unsaved
        /// row; an ID with no row also returns "". The text follows DisplayNameAndNumber, without
        /// its "[New Person]" case.
        /// </summary>
        public static string GetPersonnelNameAndNumberByID(
            int PersonnelID)
        {
            string personnelNameAndNumber = string.Empty;
            if (PersonnelID == -1)
                return personnelNameAndNumber;

            Personnel p = new Personnel();

            p.LoadByPrimaryKey(PersonnelID);
            if (p.RowCount > 0)
                personnelNameAndNumber = p.s_LastName + ", " +
                    p.s_FirstName + " (" + p.s_PersonnelBarcode + ")";

            return personnelNameAndNumber;
        }

        #endregion

        /// <summary>
        /// This wont save when called.
        /// </summary>
        public void AddPersonnelNameAndNumberColumn(string PersonnelNameAndNumber)
        {
            // Adds the computed column only once per table, under the caller's name, so repeated
            // calls do nothing more.
            if (!this.DefaultView.Table.Columns.Contains(PersonnelNameAndNumber))
            {
                DataColumn checkStatus = new DataColumn();
                checkStatus.ColumnName = PersonnelNameAndNumber;
                // {1} is the last name, {0} the first name and {2} the barcode, giving for example
                // "Doe, Jo (1234)"; in this form both names pass through IsNull, so null names
                // become empty text.
                string expression = String.Format("{1}+', '+{0}+' ('+{2}+')'" 
                    ,"IsNull(" + Personnel.ColumnNames.FirstName + ", '')"
                    ,"IsNull(" + Personnel.ColumnNames.LastName + ", '')"
                    ,Personnel.ColumnNames.PersonnelBarcode);
                // The inactive form puts "[Inactive] " in front and does not wrap the names in
                // IsNull.
                string expressionInActive = String.Format("'[Inactive] '+{1}+', '+{0}+' ('+{2}+')'"
                    , Personnel.ColumnNames.FirstName
                    , Personnel.ColumnNames.LastName
                    , Personnel.ColumnNames.PersonnelBarcode);
                
                // Chooses the text for each row: PersonnelID -1 shows "*All Personnel*", -2 shows
                // "*Active Personnel*", a Status_ID equal to Status.Inactive uses the inactive
                // form, and any other row uses the plain form.
                checkStatus.Expression = "iif(PersonnelID = -1, '*All Personnel*', iif(PersonnelID = -2, '*Active Personnel*',iif(" + Personnel.ColumnNames.Status_ID + " = " + ((int)Status.Inactive).ToString() + "," + expressionInActive + "," + expression + ")))";
                this.DefaultView.Table.Columns.Add(checkStatus);

            }
        }
        public void AddSortColumn()
        {
            string sortColumn = "SortColumn";
            if (!this.DefaultView.Table.Columns.Contains(sortColumn))
            {
                DataColumn checkStatus = new DataColumn();
                checkStatus.ColumnName = sortColumn;
              
                // Ranks rows for sorting: -1 gets 0, -2 gets 1, active people 2 and everyone else
                // 3, so the two special rows come first and people who are not active come last.
                checkStatus.Expression = "iif(PersonnelID = -1, 0, iif(PersonnelID = -2, 1, iif(" + Personnel.ColumnNames.Status_ID + " = " + ((int)Status.Active).ToString() + ", 2, 3)))";
                this.DefaultView.Table.Columns.Add(checkStatus);
            }
        }


        #region "Enums"

        /// <summary>
        /// These are the values stored in Status_ID; the deleted-row branch of Save compares
        /// against the text "5", and the column expressions embed these numbers.
        /// </summary>
        public enum Status
        {
            Active = 5, Inactive = 6
        }
        #endregion
    }

    #region Exceptions
    /// <summary>
    /// Thrown by Save when deactivating or deleting a system administrator would leave no other
    /// active one.
    /// </summary>
    public class CannotRemoveLastSystemAdministratorException : System.ApplicationException
    {
        public CannotRemoveLastSystemAdministratorException() : base() { }
        public CannotRemoveLastSystemAdministratorException(string s) : base(s) { }
        public CannotRemoveLastSystemAdministratorException(string s, System.Exception ex) : base(s, ex) { }

    }

    /// <summary>
    /// Thrown by Save when a new or changed personnel number is already used by another row.
    /// </summary>
    public class InvalidPersonnelNumberException : System.ApplicationException
    {
        public InvalidPersonnelNumberException() : base() { }
        public InvalidPersonnelNumberException(string s) : base(s) { }
        public InvalidPersonnelNumberException(string s, System.Exception ex) : base(s, ex) { }
    }
    /// <summary>
    /// Thrown by Save when a changed, non-null login name is already used by another row.
    /// </summary>
    public class DuplicateLoginNameException : System.ApplicationException
    {
        public DuplicateLoginNameException() : base() { }
        public DuplicateLoginNameException(string s) : base(s) { }
        public DuplicateLoginNameException(string s, System.Exception ex) : base(s, ex) { }

    }
    /// <summary>
    /// Thrown by Save when the logged-in user's own login is blanked; Save also catches this type
    /// around its administrator checks.
    /// </summary>
    public class InvalidLoginNameException : System.ApplicationException
    {
        public InvalidLoginNameException() : base() { }
        public InvalidLoginNameException(string s) : base(s) { }
        public InvalidLoginNameException(string s, System.Exception ex) : base(s, ex) { }

    }
    /// <summary>
    /// Thrown by Save when the logged-in user's own row is deactivated or deleted.
    /// </summary>
    public class AttemptToRemoveLoggedInUserException : System.ApplicationException
    {
        public AttemptToRemoveLoggedInUserException() : base() { }
        public AttemptToRemoveLoggedInUserException(string s) : base(s) { }
        public AttemptToRemoveLoggedInUserException(string s, System.Exception ex) : base(s, ex) { }

    }
    /// <summary>
    /// Thrown by Save when both the first and last name are empty on an added or modified row.
    /// </summary>
    public class MissingFirstAndLastNameException : System.ApplicationException
    {
        public MissingFirstAndLastNameException() : base() { }
        public MissingFirstAndLastNameException(string s) : base(s) { }
        public MissingFirstAndLastNameException(string s, System.Exception ex) : base(s, ex) { }
    }
    /// <summary>
    /// Thrown by Save when a new or changed row is left without a personnel number.
    /// </summary>
    public class MissingPersonnelNumberException : System.ApplicationException
    {
        public MissingPersonnelNumberException() : base() { }
        public MissingPersonnelNumberException(string s) : base(s) { }
        public MissingPersonnelNumberException(string s, System.Exception ex) : base(s, ex) { }

    }
    public class MissingPersonException : System.ApplicationException
    {
        public MissingPersonException() : base() { }
        public MissingPersonException(string s) : base(s) { }
        public MissingPersonException(string s, System.Exception ex) : base(s, ex) { }
    }
    #endregion
}
