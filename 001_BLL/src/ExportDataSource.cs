/*
 * Builds an export table for the record type named in SelectedRecordType, puts it in DataSource,
 * and can then write the file attachments of those records to a folder. GetData handles each
 * record type in its own case. The plain cases load a view and convert its dates. The
 * "ForWebEdition" cases also rename columns, add derived columns and fill them row by row, and pad
 * short identifiers. Each change is logged to the optional export log file. Lookups from ids to
 * names and numbers come from hashtable fields that the Load* helpers fill, and these fields
 * persist on the instance between calls. ExportFileAttachments walks the rows left in DataSource,
 * so it must run after GetData has run for the same record type.
 */
using System;
using System.Collections;
using System.Data;
using System.IO;
using TelreRo.Common;
using TelreRo.Common.DAL;
using TelreRo.Common.Forms;
using TelreRo.TrainingManager.BLL.SelectionFields;
using Environment = System.Environment;

namespace TelreRo.TrainingManager.BLL
{
    /// <summary>
    /// Reads SelectedRecordType to choose what to export and writes the finished table to
    /// DataSource. Both are inherited members used throughout the class.
    /// </summary>
    public class ExportDataSource : ExportDataSourceBase
    {
        /// <summary>
        /// Maps CHILDCATEGORYID to its category path, with " &gt;&gt; " turned into "//". It stays
        /// null until LoadCourseCategoryHashtable runs.
        /// </summary>
        private Hashtable _courseCategoryHierarchy;
        /// <summary>
        /// Maps CHILDGROUPID to its group path in the same "//" form. It stays null until
        /// LoadPersonnelGroupHashtable runs, and GetGroupIdentifier depends on it.
        /// </summary>
        private Hashtable _personnelGroupHierarchy;
        /// <summary>
        /// Maps PersonnelID to PersonnelBarcode and is used to turn trainer and supervisor ids into
        /// numbers. PersonnelForWebEdition reuses it if an earlier call on this instance already
        /// loaded it.
        /// </summary>
        private Hashtable _personnelList;
        /// <summary>
        /// Maps PersonnelID to "Last, First", with "Missing" for a blank part. It gives trainer
        /// names for class sessions.
        /// </summary>
        private Hashtable _personnelHashTable;
        /// <summary>
        /// Maps CourseID to CourseNumber and is used to stamp course numbers onto version history
        /// rows.
        /// </summary>
        private Hashtable _courseHashtable;
        /// <summary>
        /// May be null. It is passed to every ExceptionLogger.Log call, so a null value hands the
        /// logger no file.
        /// </summary>
        private readonly FileInfo _exportLogFile;
        /// <summary>
        /// Stands in for a course category when the category id is null, unknown or -1.
        /// </summary>
        private string rootCategoryName = "Categories";
        private string rootGroupName = "Groups";

        /// <summary>
        /// Creates the log's directory and deletes any log left from before, so each export
        /// instance starts with an empty log. With a null file, the null-conditional calls and the
        /// null check in ClearLogFile skip both steps.
        /// </summary>
        public ExportDataSource(string connectionString, FileInfo exportLogFile = null) :
            base(connectionString)
        {
            _exportLogFile = exportLogFile;
            _exportLogFile?.Directory?.Create();
            ClearLogFile(_exportLogFile);
        }

        /// <summary>
        /// Each case loads a fresh data object, reshapes its DefaultView table, converts date
        /// columns to text and assigns DataSource. A record type no case matches leaves DataSource
        /// as it was. The row loops are do/while driven by MoveNext, so each one needs a Rewind
        /// before it and a RowCount guard, because the body would otherwise run once on an empty
        /// table.
        /// </summary>
        public override void GetData()
        {
            switch (SelectedRecordType)
            {
                case "Courses":
                {
                    var courses = new CourseCatalogWithNotes();
                    courses.LoadAll();
                    courses.ConvertUTCToLocalTime();
                    courses.ConvertNotesFromBlobsToStrings();

                    // Names the table after the selected record type, here "Courses".
                    courses.DefaultView.Table.TableName = SelectedRecordType;
                    // The NOTES column is dropped from the plain course export after its blobs
                    // were converted to strings.
                    courses.DefaultView.Table.Columns.Remove("NOTES");

                    var dataSource = courses.DefaultView.Table;
                    // The table is passed by ref, so the method may replace it. That is why
                    // DataSource is assigned from the local variable afterwards and not from
                    // courses.
                    Utilities.ConvertDateTimeColumnsToTextFormat(ref dataSource);
                    DataSource = dataSource;
                    break;
                }

                case "CoursesForWebEdition":
                {
                    // Marks where this export starts in the log. The later "Updated ..." entries
                    // follow it.
                    ExceptionLogger.Log(GetLogEntryPrefix() + "Begin exporting " + this.SelectedRecordType, this._exportLogFile);

                    var courses = new CourseCatalogWithNotes();
                    // Loads from the SQL in sqlForCourses instead of LoadAll, so the table has the
                    // joined trainer name, location text, category name and current version
                    // columns.
                    courses.LoadFromRawSql(sqlForCourses());
                    courses.ConvertUTCToLocalTime();
                    courses.ConvertNotesFromBlobsToStrings();

                    // Renames the columns to the names the web edition export expects. Later code
                    // in this case addresses them by these new names, such as
                    // DataRow["CourseNumber"].
                    courses.DefaultView.Table.Columns["COURSENUMBER"].ColumnName = "CourseNumber";
                    courses.DefaultView.Table.Columns["COURSETITLE"].ColumnName = "CourseTitle";
                    courses.DefaultView.Table.Columns["CREDITS"].ColumnName = "Credits";
                    courses.DefaultView.Table.Columns["NOTES"].ColumnName = "Notes";
                    courses.DefaultView.Table.Columns["DEFAULTTRAINER"].ColumnName = "DefaultTrainerName";
                    courses.DefaultView.Table.Columns["DEFAULTLOCATION"].ColumnName = "DefaultLocation";
                    // Added empty. It is filled in the second pass from Status_ID.
                    var CourseStatus = new DataColumn();
                    CourseStatus.ColumnName = "CourseStatus";
                    courses.DefaultView.Table.Columns.Add(CourseStatus);

                    // Rewinds so the category pass starts at row one. Both lookups are loaded
                    // before that pass because it reads them for every row.
                    courses.Rewind();
                        this.LoadCourseCategoryHashtable();
                    this.LoadPersonnelList();

                    // Stays null for a course with no trainer id, or whose trainer id is not in
                    // _personnelList.
                    var DefaultTrainerNumber = new DataColumn();
                    DefaultTrainerNumber.ColumnName = "DefaultTrainerNumber";
                    courses.DefaultView.Table.Columns.Add(DefaultTrainerNumber);

                    // Without this guard the do body would touch a current row that does not exist
                    // when the query returns nothing.
                    if (courses.RowCount > 0)
                    {
                        do
                        {
                            // The null check comes first so that COURSECATEGORY_ID is not read
                            // when it is null. An id missing from the hierarchy, or an id of -1,
                            // also falls back to the root name.
                            if (courses.IsColumnNull("COURSECATEGORY_ID") ||
                                this._courseCategoryHierarchy[courses.COURSECATEGORY_ID] == null ||
                                Convert.ToInt32(courses.COURSECATEGORY_ID) == -1)
                            {
                                courses.COURSECATEGORY = this.rootCategoryName; //Root
                            }
                            else
                            {
                                courses.COURSECATEGORY = this._courseCategoryHierarchy[courses.COURSECATEGORY_ID].ToString();
                            }
                            // Strips a leading "All " from the path. For example "All
                            // Safety//Forklift" becomes "Safety//Forklift", since Substring(4,
                            // Length - 4) keeps everything after the fourth character.
                            if (courses.COURSECATEGORY.StartsWith("All "))
                                courses.COURSECATEGORY = courses.COURSECATEGORY.Substring(4, courses.COURSECATEGORY.Length - 4);

                            // Converts the trainer id to the trainer's barcode through
                            // _personnelList, stored as a string.
                            if (!courses.IsColumnNull("DEFAULTTRAINER_ID"))
                            {
                                var trainerNumber = this._personnelList[courses.DEFAULTTRAINER_ID];
                                if (trainerNumber != null)
                                    courses.DataRow["DefaultTrainerNumber"] =
                                        trainerNumber.ToString();
                            }
                        } while (courses.MoveNext());
                    }

                    // A second pass over the same rows, so the cursor must go back to the first
                    // row.
                    courses.Rewind();

                    if (courses.RowCount > 0)
                    {
                            this.LoadPersonnelHashtable();

                        do
                        {
                            // A null title becomes "Missing". A title of one or two characters is
                            // padded at the end with dashes, so "AB" becomes "AB-". Each change is
                            // logged with the course number.
                            if (courses.IsColumnNull("COURSETITLE"))
                            {
                                courses.COURSETITLE = "Missing";
                                ExceptionLogger.Log(GetLogEntryPrefix() + "Updated Course Number: " + courses.COURSENUMBER + ". Set CourseTitle = " + courses.COURSETITLE, this._exportLogFile);
                            }
                            else if (courses.COURSETITLE.Length < 3)
                            {
                                courses.COURSETITLE = padString(courses.COURSETITLE, 3, "-", "END");
                                ExceptionLogger.Log(GetLogEntryPrefix() + "Updated Course Number: " + courses.COURSENUMBER + ". Set CourseTitle = " + courses.COURSETITLE, this._exportLogFile);
                            }
                            // Course numbers shorter than three characters get leading zeros, so
                            // "7" becomes "007". Numbers of three or more characters are left
                            // alone.
                            if (courses.DataRow["CourseNumber"].ToString().Length < 3)
                            {
                                courses.DataRow["CourseNumber"] = padString(courses.DataRow["CourseNumber"].ToString(), 3, "0", "BEGINNING");
                                ExceptionLogger.Log(GetLogEntryPrefix() + "Updated Course Number. Set CourseNumber = " + courses.DataRow["CourseNumber"], this._exportLogFile);
                            }
                            // Only a Status_ID of 15 maps to "Active". Every other value maps to
                            // "Inactive".
                            courses.DataRow["CourseStatus"] = Convert.ToInt32(courses.DataRow["Status_ID"]) == 15 ? "Active" : "Inactive";
                        } while (courses.MoveNext());
                    }

                    // Leaves the cursor on the first row before the table is handed over.
                    courses.Rewind();

                    var dataSource = courses.DefaultView.Table;
                    Utilities.ConvertDateTimeColumnsToTextFormat(ref dataSource);
                    courses.Rewind();
                    DataSource = dataSource;
                    break;
                }

                case "CourseVersionsForWebEdition":
                {
                    // The leading newline puts a blank line in the log between this export section
                    // and the one before.
                    ExceptionLogger.Log(Environment.NewLine + GetLogEntryPrefix() + "Begin exporting " + this.SelectedRecordType, this._exportLogFile);

                    // Version rows carry only Course_ID. LoadCourseHashtable supplies the matching
                    // course number for the new CourseNumber column.
                    var courseVersion = new CourseVersionHistory();
                    courseVersion.LoadAll();
                    courseVersion.Rewind();
                    this.LoadCourseHashtable();

                    var CourseNumber = new DataColumn();
                    CourseNumber.ColumnName = "CourseNumber";
                    courseVersion.DefaultView.Table.Columns.Add(CourseNumber);

                    if (courseVersion.RowCount > 0)
                    {
                        do
                        {
                            // Looks up the course number for this version row's course id in
                            // _courseHashtable.
                            courseVersion.DataRow["CourseNumber"] = this._courseHashtable[courseVersion.Course_ID];
                            // Pads short course numbers the same way as the course export, so "42"
                            // becomes "042", and the two exports keep matching numbers.
                            if (courseVersion.DataRow["CourseNumber"].ToString().Length < 3)
                            {
                                courseVersion.DataRow["CourseNumber"] = padString(courseVersion.DataRow["CourseNumber"].ToString(), 3, "0", "BEGINNING");
                                ExceptionLogger.Log(GetLogEntryPrefix() + "Updated Short Course Number. Set CourseNumber = " + courseVersion.DataRow["CourseNumber"], this._exportLogFile);
                            }
                        } while (courseVersion.MoveNext());
                    }

                    // This case keeps the table name it was loaded with.
                    var dataSource = courseVersion.DefaultView.Table; Utilities.ConvertDateTimeColumnsToTextFormat(ref dataSource);
                    DataSource = dataSource;
                    break;
                }

                case "Personnel":
                {
                    // The plain personnel export only converts times and names the table
                    // "Personnel".
                    var personnel = new PersonnelDataViewWithSupv();
                    personnel.LoadAll();
                    personnel.ConvertUTCToLocalTime();

                    personnel.DefaultView.Table.TableName = SelectedRecordType;

                    var dataSource = personnel.DefaultView.Table; Utilities.ConvertDateTimeColumnsToTextFormat(ref dataSource);
                    DataSource = dataSource;
                    break;
                }

                case "PersonnelForWebEdition":
                {
                    // Logs the start of the personnel section, with a blank line before it.
                    ExceptionLogger.Log(Environment.NewLine + GetLogEntryPrefix() + "Begin exporting " + this.SelectedRecordType, this._exportLogFile);

                    var personnel = new PersonnelDataViewWithSupv();
                    personnel.LoadAll();
                    personnel.ConvertUTCToLocalTime();
                    // A computed column whose constant expression gives every row the value "1st
                    // Shift".
                    var Shift = new DataColumn();
                    Shift.ColumnName = "Shift";
                    Shift.Expression = "'1st Shift'";
                    personnel.DefaultView.Table.Columns.Add(Shift);
                    // Renames to the web edition names. The later per-row code uses both the
                    // renamed columns through DataRow and the original-named typed properties such
                    // as FIRSTNAME.
                    personnel.DefaultView.Table.Columns["PERSONNELBARCODE"].ColumnName = "PersonnelNumber";
                    personnel.DefaultView.Table.Columns["FIRSTNAME"].ColumnName = "FirstName";
                    personnel.DefaultView.Table.Columns["HIREDATE"].ColumnName = "HireDate";
                    personnel.DefaultView.Table.Columns["LASTNAME"].ColumnName = "LastName";
                    personnel.DefaultView.Table.Columns["LOGINNAME"].ColumnName = "LoginName";
                    personnel.DefaultView.Table.Columns["SUPERVISOR"].ColumnName = "SupervisorName";
                    personnel.DefaultView.Table.Columns["CLASSIFICATION"].ColumnName = "Classification";

                    // Rewinds and loads the group paths before the group pass, which reads them
                    // for every row.
                    personnel.Rewind();
                        this.LoadPersonnelGroupHashtable();

                    if (personnel.RowCount > 0)
                    {
                        do
                        {
                            // Uses the same three fallbacks as course categories. The root name
                            // here is "Groups", and a leading "All " is removed afterwards.
                            if (personnel.IsColumnNull("PERSONNELGROUPID") ||
                                this._personnelGroupHierarchy[personnel.PERSONNELGROUPID] == null ||
                                Convert.ToInt32(personnel.PERSONNELGROUPID) == -1)
                            {
                                personnel.PERSONNELGROUPNAME = this.rootGroupName; //Root
                            }
                            else
                            {
                                personnel.PERSONNELGROUPNAME = this._personnelGroupHierarchy[personnel.PERSONNELGROUPID].ToString();
                            }

                            if (personnel.PERSONNELGROUPNAME.StartsWith("All "))
                                personnel.PERSONNELGROUPNAME = personnel.PERSONNELGROUPNAME.Substring(4, personnel.PERSONNELGROUPNAME.Length - 4);
                        } while (personnel.MoveNext());
                    }

                    // Added empty. Rows with a supervisor id get it in the next pass.
                    personnel.DefaultView.Table.Columns.Add(new DataColumn("SupervisorNumber"));
                    personnel.Rewind();

                    if (personnel.RowCount > 0)
                    {
                        // Loaded only when null, so a list already built by an earlier
                        // CoursesForWebEdition call on this instance is reused as it was loaded.
                        if (this._personnelList == null)
                            this.LoadPersonnelList();

                        do
                        {
                            personnel.EMAILADDRESS = personnel.EMAILADDRESS.Replace(" ", "").Replace(",", ".").Replace("..", ".");

                            // A null first name becomes "Missing". An empty one has length 0 and
                            // is padded to a single "-".
                            if (personnel.IsColumnNull("FIRSTNAME"))
                            {
                                personnel.FIRSTNAME = "Missing";
                                ExceptionLogger.Log(GetLogEntryPrefix() + "Updated Personnel Number: " + personnel.DataRow["PersonnelNumber"] + ". Set FirstName = " + personnel.FIRSTNAME, this._exportLogFile);
                            }
                            else if (personnel.FIRSTNAME.Length < 1)
                            {
                                personnel.FIRSTNAME = padString(personnel.FIRSTNAME, 1, "-", "END");
                                ExceptionLogger.Log(GetLogEntryPrefix() + "Updated Personnel Number: " + personnel.DataRow["PersonnelNumber"] + ". Set FirstName = " + personnel.FIRSTNAME, this._exportLogFile);
                            }

                            // Last names get the same rules as first names: null becomes
                            // "Missing", empty becomes "-".
                            if (personnel.IsColumnNull("LASTNAME"))
                            {
                                personnel.LASTNAME = "Missing";
                                ExceptionLogger.Log(GetLogEntryPrefix() + "Updated Personnel Number: " + personnel.DataRow["PersonnelNumber"] + ". Set LastName = " + personnel.LASTNAME, this._exportLogFile);
                            }
                            else if (personnel.LASTNAME.Length < 1)
                            {
                                personnel.LASTNAME = padString(personnel.LASTNAME, 1, "-", "END");
                                ExceptionLogger.Log(GetLogEntryPrefix() + "Updated Personnel Number: " + personnel.DataRow["PersonnelNumber"] + ". Set LastName = " + personnel.LASTNAME, this._exportLogFile);
                            }
                            // The personnel number is padded before the display names are built,
                            // so they carry the padded number. For example "5" becomes "005".
                            if (personnel.DataRow["PersonnelNumber"].ToString().Length < 3)
                            {
                                personnel.DataRow["PersonnelNumber"] = padString(personnel.DataRow["PersonnelNumber"].ToString(), 3, "0", "BEGINNING");
                                ExceptionLogger.Log(GetLogEntryPrefix() + "Updated Short Personnel Number: . Set PersonnelNumber = " + personnel.DataRow["PersonnelNumber"], this._exportLogFile);
                            }
                            // Writes "Last, First" and "Last, First (005)" into the DisplayName
                            // and DisplayNameAndNumber columns of the loaded view.
                            personnel.DataRow["DisplayName"] = string.Format("{0}, {1}", personnel.DataRow["LastName"], personnel.DataRow["FirstName"]);
                            personnel.DataRow["DisplayNameAndNumber"] = string.Format("{0}, {1} ({2})", personnel.DataRow["LastName"], personnel.DataRow["FirstName"], personnel.DataRow["PersonnelNumber"]);

                            // A login name shorter than three characters is replaced by the
                            // personnel number, which by now is at least three characters long.
                            if (personnel.DataRow["LoginName"].ToString().Length < 3)
                            {
                                personnel.DataRow["LoginName"] = personnel.DataRow["PersonnelNumber"];
                                ExceptionLogger.Log(GetLogEntryPrefix() + "Updated Personnel Number: " + personnel.DataRow["PersonnelNumber"] + ". Set LoginName = " + personnel.LOGINNAME, this._exportLogFile);
                            }
                            // Converts the supervisor id to the supervisor's barcode through
                            // _personnelList, then pads it to three characters with leading zeros,
                            // the same as the personnel numbers.
                            if (!personnel.IsColumnNull("SUPERVISOR_ID"))
                            {
                                personnel.DataRow["SupervisorNumber"] = this._personnelList[personnel.SUPERVISOR_ID];
                                if (personnel.DataRow["SupervisorNumber"].ToString().Length < 3)
                                {
                                    personnel.DataRow["SupervisorNumber"] = padString(personnel.DataRow["SupervisorNumber"].ToString(), 3, "0", "BEGINNING");
                                    ExceptionLogger.Log(GetLogEntryPrefix() + "Updated Personnel Number: " + personnel.DataRow["PersonnelNumber"] + ". Set SupervisorNumber = " + personnel.DataRow["SupervisorNumber"], this._exportLogFile);
                                }
                            }

                            // Turns the comma list into a pipe list and removes spaces next to the
                            // pipes. For example "Lead, Operator" becomes "Lead|Operator".
                            if (!personnel.IsColumnNull("JOBROLESUMMARY"))
                            {
                                personnel.JOBROLESUMMARY = personnel.DataRow["JOBROLESUMMARY"].ToString().Replace(", ", "|").Replace(" |", "|").Replace("| ", "|").Trim();
                            }


                        } while (personnel.MoveNext());
                    }



                    var dataSource = personnel.DefaultView.Table; Utilities.ConvertDateTimeColumnsToTextFormat(ref dataSource);
                    DataSource = dataSource;
                    break;
                }

                case "ClassSessionsForWebEdition":
                {
                    // Logs the start of the class session section.
                    ExceptionLogger.Log(Environment.NewLine + GetLogEntryPrefix() + "Begin exporting " + this.SelectedRecordType, this._exportLogFile);

                    var classSession = new ClassSessionsDataView();
                    classSession.LoadAll();
                    classSession.ConvertUTCToLocalTime();

                    // Renames to web edition names. CLASSSESSIONID, STARTDATETIME, ENDDATETIME and
                    // TRAINER_ID keep their names because the typed properties below read them.
                    classSession.DefaultView.Table.Columns["CAPACITY"].ColumnName = "Capacity";
                    classSession.DefaultView.Table.Columns["COURSETITLE"].ColumnName = "CourseTitle";
                    classSession.DefaultView.Table.Columns["COURSEVERSION"].ColumnName = "CourseVersion";
                    classSession.DefaultView.Table.Columns["ENROLLEDSTUDENTS"].ColumnName = "EnrolledStudents";
                    classSession.DefaultView.Table.Columns["FIXEDCOST"].ColumnName = "FixedCost";
                    classSession.DefaultView.Table.Columns["HOURS"].ColumnName = "Hours";
                    classSession.DefaultView.Table.Columns["LOCATION"].ColumnName = "LocationName";
                    classSession.DefaultView.Table.Columns["NOTES"].ColumnName = "Notes";

                    classSession.Rewind();
                    // Added empty and filled in the first pass, so every session gets an
                    // identifier of the form "CLS0000042".
                    var sessionNumber = new DataColumn();
                    sessionNumber.ColumnName = "SessionNumber";
                    classSession.DefaultView.Table.Columns.Add(sessionNumber);

                    if(classSession.RowCount > 0)
                    {
                        do
                        {
                            classSession.DataRow[sessionNumber.ColumnName] = ConvertIdToSessionNumber(classSession.CLASSSESSIONID);
                        }
                        while (classSession.MoveNext());
                    }

                    classSession.Rewind();

                    if (classSession.RowCount > 0)
                    {
                            // The trainer name lookup is needed only when there are rows. It is
                            // loaded before the pass that reads it.
                            this.LoadPersonnelHashtable();

                        do
                        {
                            // Drops whole seconds from both times, so 09:15:37 becomes 09:15:00.
                            // Only whole seconds are subtracted.
                            classSession.STARTDATETIME = classSession.STARTDATETIME.AddSeconds(-classSession.STARTDATETIME.Second);
                            classSession.ENDDATETIME = classSession.ENDDATETIME.AddSeconds(-classSession.ENDDATETIME.Second);
                            // After truncation, a start later than the end has its end set to the
                            // start. The change is logged with the session id.
                            if (classSession.STARTDATETIME > classSession.ENDDATETIME)
                            {
                                classSession.ENDDATETIME = classSession.STARTDATETIME;
                                ExceptionLogger.Log(GetLogEntryPrefix() + "Updated Session due to end date < start date. Set EndDateTime = " + classSession.ENDDATETIME + " for SessionID: " + classSession.CLASSSESSIONID, this._exportLogFile);
                            }
                            if (!classSession.IsColumnNull("TRAINER_ID"))
                            {
                                // Replaces the trainer column with "Last, First" from
                                // _personnelHashTable.
                                classSession.TRAINER = this._personnelHashTable[classSession.TRAINER_ID].ToString();
                            }
                        } while (classSession.MoveNext());
                    }
                    // The table is named "ClassSessions", the same name the plain "Class Sessions"
                    // case uses.
                    classSession.DefaultView.Table.TableName = "ClassSessions";

                    var dataSource = classSession.DefaultView.Table; Utilities.ConvertDateTimeColumnsToTextFormat(ref dataSource);
                    DataSource = dataSource;
                    break;
                }

                case "Class Sessions":
                {
                    // The plain session export only loads, converts times and names the table.
                    var classSessions = new ClassSessionsDataView();
                    classSessions.LoadAll();
                    classSessions.ConvertUTCToLocalTime();
                    classSessions.DefaultView.Table.TableName = "ClassSessions";

                    var dataSource = classSessions.DefaultView.Table; Utilities.ConvertDateTimeColumnsToTextFormat(ref dataSource);
                    DataSource = dataSource;
                    break;
                }

                case "Transcripts":
                {
                    // The plain transcript export keeps every column under its loaded name.
                    var transcripts = new TranscriptView();
                    transcripts.LoadAll();
                    transcripts.ConvertUTCToLocalTime();
                    transcripts.DefaultView.Table.TableName = "Transcripts";

                    var dataSource = transcripts.DefaultView.Table; Utilities.ConvertDateTimeColumnsToTextFormat(ref dataSource);
                    DataSource = dataSource;
                    break;
                }

                case "TrainingRecordsForWebEdition":
                {
                    // Logs the start of the training record section.
                    ExceptionLogger.Log(Environment.NewLine + GetLogEntryPrefix() + "Begin exporting " + this.SelectedRecordType, this._exportLogFile);
                    var transcripts = new TranscriptView();
                    transcripts.LoadAll();
                    transcripts.ConvertUTCToLocalTime();

                    // The personnel number column is renamed StudentNumber and the group name
                    // column is dropped from this export.
                    transcripts.DefaultView.Table.Columns["PERSONNELNUMBER"].ColumnName = "StudentNumber";
                    transcripts.DefaultView.Table.Columns.Remove("PERSONNELGROUPNAME");

                    var sessionNumber = new DataColumn();
                    sessionNumber.ColumnName = "SessionNumber";
                    transcripts.DefaultView.Table.Columns.Add(sessionNumber);

                    // Both passes sit inside one guard. Each pass rewinds first because the one
                    // before left the cursor past the last row.
                    if (transcripts.RowCount > 0)
                    {
                        transcripts.Rewind();
                        do
                        {
                            // Builds the same "CLS" session number as the class session export, so
                            // records match their sessions.
                            transcripts.DataRow[sessionNumber.ColumnName] = ConvertIdToSessionNumber(transcripts.CLASSSESSIONID);
                        }
                        while (transcripts.MoveNext());

                        transcripts.Rewind();
                        do
                        {
                            // Pads student numbers the same way as personnel numbers, so "5"
                            // becomes "005".
                            if (transcripts.DataRow["StudentNumber"].ToString().Length < 3)
                            {
                                transcripts.DataRow["StudentNumber"] = padString(transcripts.DataRow["StudentNumber"].ToString(), 3, "0", "BEGINNING");
                                ExceptionLogger.Log(GetLogEntryPrefix() + "Updated Short Student Number: . Set StudentNumber = " + transcripts.DataRow["StudentNumber"], this._exportLogFile);
                            }
                        }
                        while (transcripts.MoveNext());
                    }

                    transcripts.DefaultView.Table.TableName = "Transcripts";

                    var dataSource = transcripts.DefaultView.Table; Utilities.ConvertDateTimeColumnsToTextFormat(ref dataSource);
                    DataSource = dataSource;
                    break;
                }

                case "Assignments":
                {
                    // Assignments are exported from the same distinct requirements view as
                    // RequirementsForWebEdition, without reshaping.
                    var assignments = new RequiredCoursesAllDistinct();
                    assignments.LoadAll();
                    assignments.ConvertUTCToLocalTime();

                    assignments.DefaultView.Table.TableName = "Assignments";

                    var dataSource = assignments.DefaultView.Table; Utilities.ConvertDateTimeColumnsToTextFormat(ref dataSource);
                    DataSource = dataSource;
                    break;
                }

                case "Required Training":
                {
                    // Calls UpdateForStatusReport on the loaded rows instead of
                    // ConvertUTCToLocalTime before naming the table.
                    var training = new RequiredCoursesAllWithRequiredVersion();
                    training.LoadAll();
                    training.UpdateForStatusReport();
                    training.DefaultView.Table.TableName = "RequiredTraining";

                    var dataSource = training.DefaultView.Table; Utilities.ConvertDateTimeColumnsToTextFormat(ref dataSource);
                    DataSource = dataSource;
                    break;
                }

                case "RequirementsForWebEdition":
                {
                    // Logs the start of the requirements section.
                    ExceptionLogger.Log(Environment.NewLine + GetLogEntryPrefix() + "Begin exporting " + this.SelectedRecordType, this._exportLogFile);
                    var requirements = new RequiredCoursesAllDistinct();
                    requirements.LoadAll();
                    // Renames to web edition names and adds five empty columns that the pass below
                    // fills per row.
                    requirements.DefaultView.Table.Columns["COURSENUMBER"].ColumnName = "CourseNumber";
                    requirements.DefaultView.Table.Columns["INITIALTYPE"].ColumnName = "InitialTrainingDueType";
                    requirements.DefaultView.Table.Columns["GRACEPERIODFROMHIREDATE"].ColumnName = "GracePeriod";
                    requirements.DefaultView.Table.Columns["RECERTIFICATIONVALUE"].ColumnName = "RetrainingPeriod";
                    requirements.DefaultView.Table.Columns["REQTYPE"].ColumnName = "AssignmentScope";
                    requirements.DefaultView.Table.Columns.Add(new DataColumn("RequirementNumber"));
                    requirements.DefaultView.Table.Columns.Add(new DataColumn("GracePeriodUnits"));
                    requirements.DefaultView.Table.Columns.Add(new DataColumn("RetrainingFrequency"));
                    requirements.DefaultView.Table.Columns.Add(new DataColumn("RetrainingUnits"));
                    requirements.DefaultView.Table.Columns.Add(new DataColumn("AssignmentTarget"));

                    //Load group list
                        this.LoadPersonnelGroupHashtable();
                    // The group paths are loaded just above because GetGroupIdentifier reads them
                    // for rows with Group scope.
                    requirements.Rewind();

                    do
                    {
                        // This loop has no RowCount guard around it, so this check ends it on its
                        // first pass when there are no rows.
                        if (requirements.RowCount == 0)
                            break;

                        // Rows with a null REQID are skipped whole and keep nulls in every added
                        // column.
                        if (!requirements.IsColumnNull("REQID"))
                        {
                            requirements.DataRow["GracePeriodUnits"] = "Days";
                            // The requirement number comes from TRAININGTEMPLATEITEMID and not
                            // from REQID. For example 305 becomes "REQ0000305".
                            requirements.DataRow[requirements.DefaultView.Table.Columns["RequirementNumber"]] = ConvertIdToRequirementNumber(requirements.TRAININGTEMPLATEITEMID);
                            // The comparison ignores case, so any casing of "immediately" gets a
                            // grace period of "0".
                            if (requirements.DataRow["InitialTrainingDueType"].ToString().ToLowerInvariant() == "immediately")
                            {
                                requirements.DataRow["GracePeriod"] = "0";
                            }
                            // Ids 0 and 2 set units to Days and period to 0. Id 1 keeps the period
                            // from RECERTIFICATIONVALUE. Any other id leaves the frequency null.
                            switch (requirements.RECERTIFICATIONREQUIREMENT_ID)
                            {
                                case 0:
                                    requirements.DataRow["RetrainingFrequency"] = "One Time";
                                    requirements.DataRow["RetrainingUnits"] = "Days";
                                    requirements.DataRow["RetrainingPeriod"] = 0;
                                    break;
                                case 1:
                                    requirements.DataRow["RetrainingFrequency"] = "Calendar Based";
                                    break;
                                case 2:
                                    requirements.DataRow["RetrainingFrequency"] = "Version Based";
                                    requirements.DataRow["RetrainingUnits"] = "Days";
                                    requirements.DataRow["RetrainingPeriod"] = 0;
                                    break;
                                default:
                                    break;
                            }

                            // Runs after the switch above, so a non-null unit id overrides the
                            // "Days" set for ids 0 and 2. Ids 0 to 3 map to Days, Weeks, Months
                            // and Years, and other ids keep what was set before.
                            if (!requirements.IsColumnNull("RECERTIFICATIONUNIT_ID"))
                            {
                                switch (requirements.RECERTIFICATIONUNIT_ID)
                                {
                                    case 0:
                                        requirements.DataRow["RetrainingUnits"] = "Days";
                                        break;
                                    case 1:
                                        requirements.DataRow["RetrainingUnits"] = "Weeks";
                                        break;
                                    case 2:
                                        requirements.DataRow["RetrainingUnits"] = "Months";
                                        break;
                                    case 3:
                                        requirements.DataRow["RetrainingUnits"] = "Years";
                                        break;
                                    default:
                                        break;
                                }
                            }

                            // Group scope uses the group path with "All " stripped. Job and
                            // Individual scope each make their own database load per row, through
                            // GetJobRoleIdentifier and GetPersonIdentifier.
                            switch (requirements.DataRow["AssignmentScope"].ToString())
                            {
                                case "Group":
                                    requirements.DataRow["AssignmentTarget"] = GetGroupIdentifier(requirements.REQID);
                                    if (requirements.DataRow["AssignmentTarget"].ToString().StartsWith("All "))
                                        requirements.DataRow["AssignmentTarget"] = requirements.DataRow["AssignmentTarget"].ToString().Substring(4, requirements.DataRow["AssignmentTarget"].ToString().Length - 4);
                                    break;
                                case "Job":
                                    requirements.DataRow["AssignmentTarget"] = GetJobRoleIdentifier(requirements.REQID);
                                    break;
                                case "Individual":
                                    requirements.DataRow["AssignmentTarget"] = GetPersonIdentifier(requirements.REQID);
                                    break;
                                default:
                                    break;
                            }

                            // Only Individual targets are padded. They are barcodes, so they get
                            // the same three-character minimum as personnel numbers.
                            if (requirements.DataRow["AssignmentScope"].ToString() == "Individual" &&
                                requirements.DataRow["AssignmentTarget"].ToString().Length < 3)
                            {
                                requirements.DataRow["AssignmentTarget"] =
                                    padString(requirements.DataRow["AssignmentTarget"].ToString(), 3, "0", "BEGINNING");
                                ExceptionLogger.Log(GetLogEntryPrefix() + "Updated Short Personnel Number: . Set AssignmentTarget = " + requirements.DataRow["AssignmentTarget"], this._exportLogFile);
                            }
                        }
                    } while (requirements.MoveNext());

                    // This table is named "RequiredTraining", the same name the "Required
                    // Training" case uses.
                    requirements.DefaultView.Table.TableName = "RequiredTraining";

                    var dataSource = requirements.DefaultView.Table; Utilities.ConvertDateTimeColumnsToTextFormat(ref dataSource);
                    DataSource = dataSource;
                    break;
                }

                case "Audit Trail":
                {
                    // The audit trail export converts times and names the table "AuditTrail"
                    // without other changes.
                    var auditTrail = new AuditTrailLog();
                    auditTrail.LoadAll();
                    auditTrail.ConvertUTCToLocalTime();

                    auditTrail.DefaultView.Table.TableName = "AuditTrail";

                    var dataSource = auditTrail.DefaultView.Table; Utilities.ConvertDateTimeColumnsToTextFormat(ref dataSource);
                    DataSource = dataSource;
                    break;
                }
            }
        }

        /// <summary>
        /// For each row in DataSource, passes the first column value and a record number to
        /// SaveFileFromDatabaseToDisk, which finds the attachments by that value and record type
        /// and writes them to folderPath. The record number only goes into the output file names.
        /// Every case except Logo needs DataSource filled by GetData for the same
        /// SelectedRecordType.
        /// </summary>
        public void ExportFileAttachments(string folderPath)
        {
            ExceptionLogger.Log(Environment.NewLine + GetLogEntryPrefix() + "Begin exporting " + this.SelectedRecordType + " File Attachments", this._exportLogFile);
            switch (SelectedRecordType)
            {
                case "CoursesForWebEdition":
                {
                    foreach (DataRow r in DataSource.Rows)
                    {
                        // Convert.ToInt32 on r[0] throws if the first column holds a null or a
                        // value that is not numeric.
                        int fileId = Convert.ToInt32(r[0]);
                        string relatedRecordId = r["COURSENUMBER"].ToString();
                        SaveFileFromDatabaseToDisk(fileId, relatedRecordId, "Course", folderPath);
                    }
                    break;
                }

                case "PersonnelForWebEdition":
                {
                    foreach (DataRow r in DataSource.Rows)
                    {
                        // Reads PersonnelNumber after GetData's renaming and padding, so the file
                        // names match the exported personnel numbers.
                        int fileId = Convert.ToInt32(r[0]);
                        string relatedRecordId = r["PersonnelNumber"].ToString();
                        SaveFileFromDatabaseToDisk(fileId, relatedRecordId, "Person", folderPath);
                    }
                    break;
                }

                case "ClassSessionsForWebEdition":
                {
                    foreach (DataRow r in DataSource.Rows)
                    {
                        int fileId = Convert.ToInt32(r[0]);
                        // Rebuilds the "CLS" session number from CLASSSESSIONID, so the file names
                        // match the exported SessionNumber column.
                        string relatedRecordId = ConvertIdToSessionNumber(Convert.ToInt32(r["CLASSSESSIONID"]));
                        SaveFileFromDatabaseToDisk(fileId, relatedRecordId, "ClassSession", folderPath);
                    }
                    break;
                }

                case "Logo":
                {
                    // The logo does not depend on DataSource. The fixed record number string and
                    // the type "Options" only shape the output file name, and the attachments are
                    // picked by GetLogoMetaData.
                    SaveLogoFromDatabaseToDisk("00000000-0000-0000-0000-000000000000",
                        "Options", folderPath);
                    break;
                }

            } // End: switch
        }

        //START Table caching methods

        private string GetGroupIdentifier(int id)
        {
            // An id of -1 means the root group. Any other id must be in _personnelGroupHierarchy,
            // or the ToString call on the missing entry throws.
            if (id == -1)
            {
                return this.rootGroupName;
            }

            return this._personnelGroupHierarchy[id].ToString().Trim();
        }

        private string GetJobRoleIdentifier(int id)
        {
            // Loads one pick list row by primary key and returns its display text trimmed.
            var jobRole = new PickListValues();
            jobRole.LoadByPrimaryKey(id);
            return jobRole.DisplayText.Trim();
        }

        private string GetPersonIdentifier(int id)
        {
            // Loads one personnel row by primary key and returns its barcode unpadded. The caller
            // pads it.
            var person = new Personnel();
            person.LoadByPrimaryKey(id);
            return person.PersonnelBarcode;
        }

        private void LoadCourseCategoryHashtable()
        {
            // Each call replaces the table, so repeated exports reload the categories.
            _courseCategoryHierarchy = new Hashtable();
            var categories = new CourseCategorySelectionValues();
            categories.Load();
            categories.Rewind();
            if (categories.RowCount == 0)
                return;
            do
            {
                // " >> " becomes "//", then " //" becomes "//" to remove a leftover space before a
                // separator. For example "All Safety >> Forklift" becomes "All Safety//Forklift".
                // Hashtable.Add throws on a duplicate key, so each CHILDCATEGORYID must appear
                // once.
                this._courseCategoryHierarchy.Add(categories.DataRow["CHILDCATEGORYID"], categories.DataRow["HIERARCHY"].ToString().Replace(" >> ", "//").Replace(" //", "//"));
            } while (categories.MoveNext());
        }

        private void LoadCourseHashtable()
        {
            _courseHashtable = new Hashtable();
            var courses = new Courses();
            courses.LoadAll();
            courses.Rewind();
            if (courses.RowCount == 0)
                return;
            do
            {
                // CourseNumber passes through the same " >> " replacement as the other lookups.
                // Duplicate course ids would make Add throw.
                this._courseHashtable.Add(courses.CourseID, courses.CourseNumber.Replace(" >> ", "//"));
            } while (courses.MoveNext());
        }

        private void LoadPersonnelGroupHashtable()
        {
            this._personnelGroupHierarchy = new Hashtable();
            var personnelGroups = new PersonnelGroupsSelectionValues();
            personnelGroups.Load();
            personnelGroups.Rewind();
            if (personnelGroups.RowCount == 0)
                return;
            do
            {
                // Builds group paths the same way as category paths. Each CHILDGROUPID must be
                // unique or Add throws.
                this._personnelGroupHierarchy.Add(personnelGroups.DataRow["CHILDGROUPID"], personnelGroups.DataRow["HIERARCHY"].ToString().Replace(" >> ", "//").Replace(" //", "//"));
            } while (personnelGroups.MoveNext());
        }

        private void LoadPersonnelList()
        {
            this._personnelList = new Hashtable();
            var personnel = new PersonnelDataView();
            personnel.LoadAll();
            personnel.Rewind();
            if (personnel.RowCount == 0)
                return;
            do
            {
                // The barcode is stored as a string. A null barcode becomes an empty string
                // through DataRow's DBNull.ToString.
                this._personnelList.Add(personnel.DataRow["PersonnelID"], personnel.DataRow["PersonnelBarcode"].ToString().Replace(" >> ", "//"));
            } while (personnel.MoveNext());
        }

        private void LoadPersonnelHashtable()
        {
            this._personnelHashTable = new Hashtable();
            var personnel = new PersonnelDataView();
            personnel.LoadAll();
            personnel.Rewind();
            if (personnel.RowCount == 0)
                return;
            do
            {
                // A null value in the row becomes an empty string through ToString. IsNullOrEmpty
                // then turns both null and empty names into "Missing", so the value is never ", ".
                var first = personnel.DataRow["FIRSTNAME"].ToString();
                if (string.IsNullOrEmpty(first))
                    first = "Missing";
                var last = personnel.DataRow["LASTNAME"].ToString();
                if (string.IsNullOrEmpty(last))
                    last = "Missing";
                this._personnelHashTable.Add(personnel.DataRow["PersonnelID"], $"{last}, {first}");
            } while (personnel.MoveNext());
        }


        //END table caching methods

        private string padString(string stringToPad, int finalLength, string padCharacter, string padLocation)
        {
            // Returns the input when it already has finalLength characters or more. Otherwise it
            // adds padCharacter (finalLength - length) times, appending only for "END" and
            // prepending for any other location. For example ("7", 3, "0", "BEGINNING") gives
            // "007", and "Begin" prepends too.
            if (stringToPad.Length >= finalLength)
                return stringToPad;
            else
                for (int i = finalLength - stringToPad.Length, j = 0; j < i; j++)
                {
                    if (padLocation == "END")
                    {
                        stringToPad = stringToPad + padCharacter;
                    }
                    else
                    {
                        stringToPad = padCharacter + stringToPad;
                    }
                }
            return stringToPad;
        }

        private string GetLogEntryPrefix()
        {
            // Formats the current local time with the current culture's default format, followed
            // by a tab, at the start of every log entry.
            return DateTime.Now + "\t";
        }

        public string ConvertIdToSessionNumber(int id)
        {
            // Pads the id with zeros to seven digits after "CLS", so 42 becomes "CLS0000042". Ids
            // longer than seven digits are kept whole.
            return "CLS" + id.ToString().PadLeft(7, '0');
        }

        public string ConvertIdToRequirementNumber(int id)
        {
            // Uses the same scheme with "REQ", so 305 becomes "REQ0000305".
            return "REQ" + id.ToString().PadLeft(7, '0');
        }

        private byte[] getFileByFileId(int fileId)
        {
            // Loads the full attachment row, including its bytes, for a single id.
            var fileRecord = new FileAttachments();
            fileRecord.LoadByPrimaryKey(fileId);

            if (fileRecord.FileData == null || fileRecord.FileData.Length == 0)
            {
                // Thrown for missing data. The callers' per-file catch shows a warning and moves
                // on to the next file.
                throw new ApplicationException("Null or empty file in database");
            }

            return fileRecord.FileData;
        }


        private FileAttachments getFileMetaData(int relatedRecordId, string recordType)
        {
            // Selects only metadata columns and leaves out FileData. The bytes are fetched one
            // file at a time through getFileByFileId.
            var result = new FileAttachments();

            result.Query.AddResultColumn("FileAttachmentID");
            result.Query.AddResultColumn("IsPicture");
            result.Query.AddResultColumn("FileName");
            result.Query.AddResultColumn("Record_ID");
            result.Query.AddResultColumn("RecordType");
            // Filters on Record_ID equal to the given value AND RecordType equal to the given
            // type.
            result.Where.Record_ID.Value = relatedRecordId;
            result.Where.Record_ID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
            result.Where.RecordType.Conjuction = MyGeneration.dOOdads.WhereParameter.Conj.And;
            result.Where.RecordType.Value = recordType;
            result.Where.RecordType.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;

            result.Query.Load();

            return result;
        }

        private FileAttachments GetLogoMetaData()
        {
            // Uses the same metadata columns as getFileMetaData, but its only filter is RecordType
            // = "Logo".
            var result = new FileAttachments();

            result.Query.AddResultColumn("FileAttachmentID");
            result.Query.AddResultColumn("IsPicture");
            result.Query.AddResultColumn("FileName");
            result.Query.AddResultColumn("Record_ID");
            result.Query.AddResultColumn("RecordType");
            result.Where.RecordType.Conjuction = MyGeneration.dOOdads.WhereParameter.Conj.And;
            result.Where.RecordType.Value = "Logo";
            result.Where.RecordType.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;

            result.Query.Load();

            return result;
        }

        private void saveFile(byte[] fileData, string filePath)
        {
            // Every attachment write goes through this one call to FileManager.CreateFile.
            FileManager.CreateFile(fileData, filePath);
        }

        private void SaveFileFromDatabaseToDisk(int relatedRecordId, string relatedRecordNumber, string recordType, string folderPath)
        {
            // Separates the parts of the output file name. For the same reason, "---" is removed
            // from the attachment's own name below.
            const string separator = "---";
            FileAttachments fileMetaData = getFileMetaData(relatedRecordId, recordType);
            // Sorting by RecordType, Record_ID and FileName places rows with the same name next to
            // each other. The duplicate check below compares each row only with the row before it.
            fileMetaData.Sort = "RecordType, Record_ID, FileName";


            var previousId = -1;
            var previousFileName = string.Empty;
            var duplicateNumber = 0;

            if (fileMetaData.RowCount > 0)
            {
                do
                {
                    try
                    {
                        // A new record or a different name, compared ignoring case, becomes the
                        // new reference. The reference name is not updated when a duplicate is
                        // renamed, so a run of equal names keeps matching it.
                        if (fileMetaData.Record_ID != previousId || // different record
                            fileMetaData.Record_ID == previousId && previousFileName.ToLowerInvariant() != fileMetaData.FileName.ToLowerInvariant())
                        {
                            previousId = fileMetaData.Record_ID;
                            previousFileName = fileMetaData.FileName;
                        }
                        else if (previousFileName.ToLowerInvariant() == fileMetaData.FileName.ToLowerInvariant())
                        {
                            // The counter is never reset within a call. Three copies of
                            // "report.pdf" give "report.pdf", "report-001.pdf" and
                            // "report-002.pdf", and a later duplicate of another name continues at
                            // "-003".
                            duplicateNumber++;
                            var duplicateNumberDashed = "-" + this.padString(duplicateNumber.ToString(), 3, "0", "Begin");
                            var lastPeriodIndex = fileMetaData.FileName.LastIndexOf(".", StringComparison.Ordinal);

                            // The suffix goes before the last period, or at the end when there is
                            // none, so "notes" becomes "notes-001". This changes FileName in the
                            // loaded row itself.
                            fileMetaData.FileName = fileMetaData.FileName.Insert(lastPeriodIndex != -1 ? lastPeriodIndex : fileMetaData.FileName.Length, duplicateNumberDashed);
                            ExceptionLogger.Log(GetLogEntryPrefix() + "Duplicate File Name: " + previousFileName + " renamed to " + fileMetaData.FileName + ", for RecordType: " + recordType + ", RecordNumber: " + relatedRecordNumber, this._exportLogFile);
                        } 

                        // The commas and dashes are removed only from this local copy. The log and
                        // the warning still show the stored name.
                        var fileName = fileMetaData.FileName;

                        if (fileName.Contains(","))
                        {
                            fileName = fileName.Replace(",", "");
                            ExceptionLogger.Log(GetLogEntryPrefix() + "Removed comma from file name: " + fileMetaData.FileName + ". Set File name = " + fileName, this._exportLogFile);
                        }

                        // Removes triple dashes so the name cannot be taken for the separator when
                        // the output name is split on "---".
                        if (fileName.Contains("---"))
                        {
                            fileName = fileName.Replace("---", "");
                            ExceptionLogger.Log(GetLogEntryPrefix() + "Removed 3 dashes from file name: " + fileMetaData.FileName + ". Set File name = " + fileName, this._exportLogFile);
                        }

                        //Get the byte data from database
                        var fileData = getFileByFileId(fileMetaData.FileAttachmentID);

                        var typeLabel = fileMetaData.IsPicture ? "Pic" : "File";

                        // Builds folderPath, "//", then recordType---number---Pic or File---name.
                        // For example "Course---007---File---manual.pdf".
                        saveFile(fileData, folderPath + @"//" + recordType + separator + relatedRecordNumber + separator + typeLabel + separator + fileName);
                    }
                    catch (OutOfMemoryException)
                    {
                        // Both catches show a warning and let the loop go on to the next
                        // attachment, so one bad file does not stop the export.
                        MessageBoxWarning.Show("An out of memory exception occurred while loading a file. The system will continue processing the remaining files.", "Out of memory");
                    }
                    catch (Exception extension)
                    {
                        MessageBoxWarning.Show("An exception occurred attempting to save the file named: " + fileMetaData.FileName + ". The system will continue processing the remaining files. Details: " + extension.Message, "Exception");
                    }
                } while (fileMetaData.MoveNext());
            }
        }

        /// <summary>
        /// Works like SaveFileFromDatabaseToDisk without the duplicate renaming. Every logo
        /// attachment is written under the same record type and record number passed in.
        /// </summary>
        private void SaveLogoFromDatabaseToDisk(string relatedRecordNumber, string recordType, string folderPath)
        {
            const string separator = "---";

            FileAttachments fileMetaData = GetLogoMetaData();
            if (fileMetaData.RowCount > 0)
            {
                do
                {
                    try
                    {
                        var fileName = fileMetaData.FileName;
                        // Uses the same comma and "---" cleanup as the other attachments, so the
                        // output name keeps four parts separated by "---".
                        if (fileName.Contains(","))
                        {
                            fileName = fileName.Replace(",", "");
                            ExceptionLogger.Log(GetLogEntryPrefix() + "Removed comma from file name: " + fileMetaData.FileName + ". Set File name = " + fileName, this._exportLogFile);
                        }

                        if (fileName.Contains("---"))
                        {
                            fileName = fileName.Replace("---", "");
                            ExceptionLogger.Log(GetLogEntryPrefix() + "Removed 3 dashes from file name: " + fileMetaData.FileName + ". Set File name = " + fileName, this._exportLogFile);
                        }

                        //Get the byte data from database
                        var fileData = getFileByFileId(fileMetaData.FileAttachmentID);

                        var typeLabel = fileMetaData.IsPicture ? "Pic" : "File";

                        // Two logo attachments with the same name and type label produce the same
                        // path.
                        saveFile(fileData, folderPath + @"//" + recordType + separator + relatedRecordNumber + separator + typeLabel + separator + fileName);
                    }
                    catch (OutOfMemoryException)
                    {
                        // Shows the same warnings as the other attachment writer and continues
                        // with the next logo row.
                        MessageBoxWarning.Show("An out of memory exception occurred while loading a file. The system will continue processing the remaining files.", "Out of memory");
                    }
                    catch (Exception extension)
                    {
                        MessageBoxWarning.Show("An exception occurred attempting to save the file named: " + fileMetaData.FileName + ". The system will continue processing the remaining files. Details: " + extension.Message, "Exception");
                    }
                } while (fileMetaData.MoveNext());
            }
        }

        private void ClearLogFile(FileInfo logFile)
        {
            // Errors from the delete are swallowed, so a log that cannot be deleted does not stop
            // the export from being constructed.
            try
            {
                if (logFile != null && logFile.Exists)
                    logFile.Delete();
            }
            catch { }
        }

        private string sqlForCourses()
        {
            // The lowercase aliases give the column names that the web edition case then renames.
            // The right outer join keeps courses with no trainer, and the left joins keep courses
            // with no current version or location. The inner join drops any course whose category
            // id has no matching CourseCategory row. Double-quoted identifiers keep the mixed-case
            // table and column names.
            return
@"select 
    ""Courses"".""CourseID"" courseid,
    ""Courses"".""CourseCategory_ID"" coursecategory_id,
    ""Courses"".""CourseNumber"" coursenumber,
    ""Courses"".""CourseTitle"" coursetitle,
    ""Courses"".""DefaultLocation_ID"" defaultlocation_id,
    ""Courses"".""DefaultTrainer_ID"" defaulttrainer_id,
    ""Courses"".""Status_ID"" status_id,
    ""Courses"".""DateCreated"" datecreated,
    ""Courses"".""DateUpdated"" dateupdated,
    ""Courses"".""Credits"" credits,
    currentcourseversionsall.""CurrentCourseVersion"" currentcourseversion,
    ""CourseVersionHistory"".""EffectiveDate"" currenteffectivedate,
    ""CourseVersionHistory"".""DocumentNumber"" currentdocumentnumber,
    ""CourseVersionHistory"".""DocumentTitle"" currentdocumenttitle,
    ""CourseVersionHistory"".""DocumentVersion"" currentdocumentversion,
    ""CourseVersionHistory"".""ExpirationDate"" currentdocumentexpirationdate,
    ""CourseCategory"".""CourseCategoryName"" coursecategory,
    personnelview.displayname defaulttrainer,
    ""PickListValues"".""DisplayText"" defaultlocation,
    ""Courses"".""DefaultFixedCost"" defaultfixedcost,
    ""Courses"".""DefaultStudentCost"" defaultstudentcost,
    ""Courses"".""NOTES""
from personnelview
   right outer join ""Courses"" on (personnelview.personnelid = ""Courses"".""DefaultTrainer_ID"")
   left outer join currentcourseversionsall on (""Courses"".""CourseID"" = currentcourseversionsall.""Course_ID"")
   left outer join ""CourseVersionHistory"" on (currentcourseversionsall.""Course_ID"" = ""CourseVersionHistory"".""Course_ID"") and (currentcourseversionsall.""CurrentCourseVersion"" = ""CourseVersionHistory"".""CourseVersion"")
   inner join ""CourseCategory"" on (""Courses"".""CourseCategory_ID"" = ""CourseCategory"".""CourseCategoryID"")
   left outer join ""PickListValues"" on (""Courses"".""DefaultLocation_ID"" = ""PickListValues"".""PickListValueID"")
;";
        }
    }
}
