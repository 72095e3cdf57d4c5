/*
 * Builds a plain-text data validation report over the training database and writes it to a file.
 * CreateValidationReport runs GetDataValidationErrors once per record type, and each case loads
 * its rows, checks them and returns newline-separated messages. Most duplicate checks sort a view
 * and compare each row with the previous one, so each needs only one pass. Three Hashtable fields
 * hold lookups that the Course Version and Class Session checks rely on. Each lookup is rebuilt by
 * its loader inside the case that uses it. The constructor deletes any earlier report file before
 * anything is logged.
 */
using System;
using System.IO;
using System.Data;
using System.Collections;
using TelreRo.Common;
using TelreRo.Common.DAL;
using Training = TelreRo.TrainingManager;
using TrainingDAL = TelreRo.TrainingManager.DAL;
using Environment = System.Environment;

using BLL.Extensions;
using TelreRo.TrainingManager.BLL.Extensions;

namespace TelreRo.TrainingManager.BLL
{
	/// <summary>
	/// Loads training data, checks it, and logs the results to one report file; the constructor
	/// sets up the file and CreateValidationReport writes to it.
	/// </summary>
	public class ValidationReporter : ExportDataSourceBase
	{
        /// <summary>
        /// Maps CourseID to course number, with " &gt;&gt; " replaced by "//"; filled by
        /// LoadCourseHashtable and read only by the CourseVersions case to label its messages.
        /// </summary>
        private Hashtable _courseHashtable;
        /// <summary>
        /// Maps a key of the form "CourseID-CourseVersion" (for example "12-3") to CourseVersionID;
        /// the Class Sessions case looks up its sessions' versions in it.
        /// </summary>
        private Hashtable _courseVersionsHashtable;
        /// <summary>
        /// Holds each class session ID that has at least one transcript row, used as a set; filled
        /// by LoadSessionIDsInTranscriptHashtable and read by the Class Sessions case.
        /// </summary>
        private Hashtable _trainingRecordsHashtable;
        /// <summary>
        /// Target of every ExceptionLogger.Log call in this class; CreateValidationReport sets it
        /// to null when it finishes.
        /// </summary>
        private FileInfo _validationReportFile;

        /// <summary>
        /// Creates the report's folder if it is missing and deletes any existing report, so the
        /// report starts from an empty file. A null file skips the directory step through the
        /// null-conditional calls.
        /// </summary>
        public ValidationReporter(string connectionString, FileInfo validationReportFile)
            : base(connectionString)
		{
            _validationReportFile = validationReportFile;
            validationReportFile?.Directory?.Create();
            // Any error from deleting the old file, including a null argument, is caught and
            // ignored inside ClearLogFile.
            ClearLogFile(_validationReportFile);
		}

        /// <summary>
        /// Collects all nine section reports before writing anything. If any query throws, the
        /// catch prints it to the console and the report file gets no header or sections.
        /// </summary>
        public void CreateValidationReport()
        {
            // The order of the calls matters: Class Sessions must run before Training Records,
            // because the Training Records case replaces _trainingRecordsHashtable with a new
            // empty table.
            try
            {
                string coursesReport = GetDataValidationErrors("Courses");
                string courseVersionsReport = GetDataValidationErrors("CourseVersions");
                string personnelReport = GetDataValidationErrors("Personnel");
                string sessionsReport = GetDataValidationErrors("Class Sessions");
                string trainingRecordsReport = GetDataValidationErrors("Training Records");
                string personnelGroupReport = GetDataValidationErrors("Personnel Groups");
                string courseCategoryReport = GetDataValidationErrors("Course Categories");
                string jobRolesReport = GetDataValidationErrors("Job Roles");
                string fileAttachmentsReport = GetDataValidationErrors("File Attachments");

                ExceptionLogger.Log("--------------------------", _validationReportFile);
                ExceptionLogger.Log("  DATA VALIDATION REPORT", _validationReportFile);
                ExceptionLogger.Log("--------------------------" + Environment.NewLine, _validationReportFile);

                // Set by any non-empty section and used to print a single "No data errors found."
                // line when every section came back empty.
                bool hasErrors = false;
                if (coursesReport.Length > 0)
                {
                    hasErrors = true;
                    ExceptionLogger.Log("Course Data Issues:", _validationReportFile);
                    ExceptionLogger.Log(coursesReport, _validationReportFile);
                }
                if (courseVersionsReport.Length > 0)
                {
                    hasErrors = true;
                    ExceptionLogger.Log("Course Version Data Issues:", _validationReportFile);
                    ExceptionLogger.Log(courseVersionsReport, _validationReportFile);
                }
                if (personnelReport.Length > 0)
                {
                    hasErrors = true;
                    ExceptionLogger.Log("Personnel Data Issues:", _validationReportFile);
                    ExceptionLogger.Log(personnelReport, _validationReportFile);
                }
                if (sessionsReport.Length > 0)
                {
                    hasErrors = true;
                    ExceptionLogger.Log("Session Data Issues:", _validationReportFile);
                    ExceptionLogger.Log(sessionsReport, _validationReportFile);
                }
                if (trainingRecordsReport.Length > 0)
                {
                    hasErrors = true;
                    ExceptionLogger.Log("Transcript Data Issues:", _validationReportFile);
                    ExceptionLogger.Log(trainingRecordsReport, _validationReportFile);
                }
                if (personnelGroupReport.Length > 0)
                {
                    hasErrors = true;
                    ExceptionLogger.Log("Personnel Group Data Issues:", _validationReportFile);
                    ExceptionLogger.Log(personnelGroupReport, _validationReportFile);
                }
                if (courseCategoryReport.Length > 0)
                {
                    hasErrors = true;
                    ExceptionLogger.Log("Course Category Data Issues:", _validationReportFile);
                    ExceptionLogger.Log(courseCategoryReport, _validationReportFile);
                }
                if (jobRolesReport.Length > 0)
                {
                    hasErrors = true;
                    ExceptionLogger.Log("Job Role Data Issues:", _validationReportFile);
                    ExceptionLogger.Log(jobRolesReport, _validationReportFile);
                }
                if (fileAttachmentsReport.Length > 0)
                {
                    hasErrors = true;
                    ExceptionLogger.Log("File Attachment Issues:", _validationReportFile);
                    ExceptionLogger.Log(fileAttachmentsReport, _validationReportFile);
                }

                if (!hasErrors)
                {
                    ExceptionLogger.Log("No data errors found." + Environment.NewLine, _validationReportFile);
                }

                ExceptionLogger.Log("END OF DATA VALIDATION REPORT" + Environment.NewLine, _validationReportFile);

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
            // Runs on both success and failure, so this instance has no report file after one
            // call; a second call would pass null as the file to every Log call.
            _validationReportFile = null;
        }

        /// <summary>
        /// Returns newline-separated messages for one record type, or an empty string when nothing
        /// is wrong. An unknown type name also returns an empty string. Each call reloads its data
        /// from the database.
        /// </summary>
        public string GetDataValidationErrors(string selectedRecordType)
        {
            string reportString = string.Empty;

            switch (selectedRecordType)
            {
                case "Courses":
                    // Loads rows from the custom join in sqlForCourses rather than a plain table
                    // load, so category and current-version columns are present on each row.
                    CourseCatalogWithNotes Courses = new CourseCatalogWithNotes();
                    Courses.LoadFromRawSql(sqlForCourses());
                    // Must run before the loop, because the notes length check further down reads
                    // the NotesString column rather than the raw NOTES value.
                    Courses.ConvertNotesFromBlobsToStrings();
                    Courses.Rewind();

                    // The guard stops the do/while loops below from reading a current row when the
                    // query returned none.
                    if (Courses.RowCount > 0)
                    {
                        do
                        {
                            // Scans every column of the current row, so a hit may come from any
                            // field, not only the course number.
                            string invalidChars = Courses.DataRow.GetNonPrintableCharacters();
                            if (!string.IsNullOrEmpty(invalidChars))
                            {
                                reportString += "-Course Number: " + Courses.COURSENUMBER + ". contains non-printable characters: " + invalidChars;
                            reportString += Environment.NewLine;
                            }

                            // Flags a course number holding any of the characters colon,
                            // semicolon, less-than, greater-than or backslash; for example "AB:1"
                            // is reported.
                            if (System.Text.RegularExpressions.Regex.IsMatch(Courses.COURSENUMBER, @"[:;<>\\]+"))
                            {
                                reportString += "-Course Number contains invalid characters: " + Courses.COURSENUMBER;
                                reportString += Environment.NewLine;
                            }

                            // A course number of one or two characters, such as "AB", is reported
                            // as too short.
                            if (Courses.COURSENUMBER.Length < 3)
                            {
                                reportString += "-Course Number too short: " + Courses.COURSENUMBER;
                                reportString += Environment.NewLine;
                            }


                            if (Courses.COURSETITLE.Length < 3)
                            {
                                reportString += "-Course Title short or missing for Course Number: " + Courses.COURSENUMBER + ". Title: '" + Courses.COURSETITLE + "'";
                                reportString += Environment.NewLine;
                            }


                            // Checked on the string converted from the notes blob; a value of
                            // exactly 4096 characters passes.
                            if (Courses.DataRow["NotesString"].ToString().Length > 4096)
                            {
                                reportString += "-Course Notes Length > 4096 for Course Number: " + Courses.COURSENUMBER;
                                reportString += Environment.NewLine;
                            }

                        } while (Courses.MoveNext());
                        {
                            // After the first loop ends, the cursor is past the last row, so
                            // re-sorting and rewinding is needed before the second pass. The
                            // braces before this line only group the duplicate check, which runs
                            // once.
                            Courses.Sort = "COURSENUMBER";
                            Courses.Rewind();

                            // check for duplicate Course Numbers
                            string priorCourseNumber = string.Empty;
                            // With the view sorted, equal numbers sit next to each other. For
                            // example, the order "A100", "a100", "B200" reports "a100", because
                            // the comparison ignores case.
                            do
                            {
                                if (string.Equals(Courses.COURSENUMBER, priorCourseNumber, StringComparison.OrdinalIgnoreCase))
                                {
                                    reportString += "-Duplicate Course Number: '" + Courses.COURSENUMBER + "'";
                                    reportString += Environment.NewLine;
                                }

                                priorCourseNumber = Courses.COURSENUMBER;
                            } while (Courses.MoveNext());
                        }
                    }

                    break;
                case "CourseVersions":
                    // Loads every version row so that each one can be checked separately.
                    CourseVersionHistory CourseVersions = new CourseVersionHistory();
                    CourseVersions.LoadAll();

                    // Rebuilds the CourseID to course number lookup used to fill the extra column
                    // added next.
                    LoadCourseHashtable();
                    DataColumn CourseNumberColumn = new DataColumn();
                    CourseNumberColumn.ColumnName = "CourseNumber";
                    // Adds a column to the loaded table only, so the messages below can name the
                    // course instead of giving only its ID.
                    CourseVersions.DefaultView.Table.Columns.Add(CourseNumberColumn);
                    if (CourseVersions.RowCount > 0)
                    {
                        do
                        {
                            // The lookup is keyed by CourseID. A Course_ID with no matching course
                            // gets null from the Hashtable indexer.
                            CourseVersions.DataRow["CourseNumber"] = _courseHashtable[CourseVersions.Course_ID];
                        }
                        while (CourseVersions.MoveNext());
                    }

                    // Rewind is needed because the fill loop above left the cursor past the last
                    // row.
                    if (CourseVersions.RowCount > 0)
                    {
                        CourseVersions.Rewind();

                        do
                        {
                            string invalidChars = CourseVersions.DataRow.GetNonPrintableCharacters();
                            if (!string.IsNullOrEmpty(invalidChars))
                            {
                                reportString += "-Course Version ID: " + CourseVersions.CourseVersionID + ". contains non-printable characters: " + invalidChars;
                            reportString += Environment.NewLine;
                            }
                            // Valid years run from 1950 to 2100 inclusive; the same range is used
                            // for hire, session and completion dates.
                            if ((CourseVersions.EffectiveDate.Year < 1950) || (CourseVersions.EffectiveDate.Year > 2100))
                            {
                                reportString += "-Effective date out of range for Course Number: " + CourseVersions.DataRow["CourseNumber"]?.ToString() + ". Year: " + CourseVersions.EffectiveDate.Year;
                                reportString += Environment.NewLine;
                            }

                        }
                        while (CourseVersions.MoveNext());
                    }

                    break;
                case "Personnel":
                    // Unlike the other cases, this one has no RowCount guard before its loops.
                    PersonnelDataViewWithSupv Personnel = new PersonnelDataViewWithSupv();
                    Personnel.LoadAll();
                    Personnel.ConvertNotesFromBlobsToStrings();
                    // Sorting by email puts equal addresses next to each other, so the duplicate
                    // email test inside this loop only compares with the previous row.
                    Personnel.Sort = "EMAILADDRESS";
                    Personnel.Rewind();
                    string priorEmailAddress = string.Empty;
                    do
                    {
                        string invalidChars = Personnel.DataRow.GetNonPrintableCharacters();
                        if (!string.IsNullOrEmpty(invalidChars))
                        {
                            reportString += "-Personnel Number: " + Personnel.PERSONNELBARCODE + ". contains non-printable characters: " + invalidChars;
                            reportString += Environment.NewLine;
                        }

                        // Uses the same colon, semicolon, angle-bracket and backslash rule as
                        // course numbers.
                        if (System.Text.RegularExpressions.Regex.IsMatch(Personnel.PERSONNELBARCODE, @"[:;<>\\]+"))
                        {
                            reportString += "-Personnel Number contains invalid characters: " + Personnel.PERSONNELBARCODE;
                            reportString += Environment.NewLine;
                        }

                        if ((Personnel.HIREDATE.Year < 1950) || (Personnel.HIREDATE.Year > 2100))
                        {
                            reportString += "-Hire date out of range for Personnel Number: " + Personnel.PERSONNELBARCODE + ". Year: " + Personnel.HIREDATE.Year;
                            reportString += Environment.NewLine;
                        }

                        // Identifiers shorter than three characters, for example "P1", are
                        // reported.
                        if (Personnel.PERSONNELBARCODE.Length < 3)
                        {
                            reportString += "-Personnel Number too short: " + Personnel.PERSONNELBARCODE;
                            reportString += Environment.NewLine;
                        }

                        if (Personnel.PERSONNELBARCODE.Contains(" "))
                        {
                            reportString += "-Personnel Number contains spaces: '" + Personnel.PERSONNELBARCODE + "'";
                            reportString += Environment.NewLine;
                        }

                        if (Personnel.FIRSTNAME.Length < 1)
                        {
                            reportString += "-Personnel First Name Missing for Personnel Number: " + Personnel.PERSONNELBARCODE;
                            reportString += Environment.NewLine;
                        }

                        if (Personnel.LASTNAME.Length < 1)
                        {
                            reportString += "-Personnel Last Name Missing for Personnel Number: " + Personnel.PERSONNELBARCODE;
                            reportString += Environment.NewLine;
                        }

                        if (Personnel.LOGINNAME.Length < 3)
                        {
                            reportString += "-Personnel LOGINNAME too short for Personnel Number: " + Personnel.PERSONNELBARCODE + ". Login Name: '" + Personnel.LOGINNAME + "'";
                            reportString += Environment.NewLine;
                        }

                        // Reports any login name containing a character outside ASCII digits and
                        // letters; "j.smith" is reported because of the dot.
                        if (ContainsSpecialCharacters(Personnel.LOGINNAME))
                        {
                            reportString += "-Personnel Login Name contains special characters for Personnel Number: " + Personnel.PERSONNELBARCODE + ". Login Name: '" + Personnel.LOGINNAME + "'";
                            reportString += Environment.NewLine;
                        }

                        if (Personnel.LOGINNAME.Contains(" "))
                        {
                            reportString += "-Personnel Login Name contains spaces for Personnel Number: " + Personnel.PERSONNELBARCODE + ". Login Name: '" + Personnel.LOGINNAME + "'";
                            reportString += Environment.NewLine;
                        }

                        // Empty email addresses skip both the format check and the duplicate
                        // check, so many people may have no email without being reported.
                        if (Personnel.EMAILADDRESS.Length > 0)
                        {
                            if (!(Personnel.EMAILADDRESS.IsValidEmailAddress()))
                            {
                                reportString += "-Invalid Email Address (does not match Regex) for Personnel Number: " + Personnel.PERSONNELBARCODE + ". Email: '" + Personnel.EMAILADDRESS + "'";
                            reportString += Environment.NewLine;
                            }

                            if (string.Equals(Personnel.EMAILADDRESS, priorEmailAddress, StringComparison.OrdinalIgnoreCase))
                            {
                                reportString += "-Duplicate Email Address: '" + Personnel.EMAILADDRESS + "'";
                                reportString += Environment.NewLine;
                            }
                        }

                        // Updated for every row, including empty ones, so a row with an empty
                        // address separates the two rows on either side of it in this comparison.
                        priorEmailAddress = Personnel.EMAILADDRESS;

                        // A phone number of exactly 25 characters passes.
                        if (Personnel.PHONENUMBER.Length > 25)
                        {
                            reportString += "-Phone number too long for Personnel Number: " + Personnel.PERSONNELBARCODE + ". Phone: '" + Personnel.PHONENUMBER + "' (Limit: 25)";
                            reportString += Environment.NewLine;
                        }

                        // Compares the string forms of the two ID columns.
                        if (Personnel.s_PERSONNELID == Personnel.s_SUPERVISOR_ID)
                        {
                            reportString += "-Person cannot be their own Supervisor for Personnel Number: " + Personnel.PERSONNELBARCODE;
                            reportString += Environment.NewLine;

                        }

                        string loginName = Personnel.LOGINNAME;
                        // Calls the extension method ContainsSpecialCharacters, which is different
                        // from the private static method of the same name called above.
                        if (loginName.ContainsSpecialCharacters())
                        {
                            reportString += "-LoginName contains special characters for Personnel Number: " + Personnel.PERSONNELBARCODE + ". LoginName: " + loginName;
                            reportString += Environment.NewLine;
                        }

                        // Reads NotesString, which ConvertNotesFromBlobsToStrings produced before
                        // the loop.
                        if (Personnel.DataRow["NotesString"].ToString().Length > 4096)
                        {
                            reportString += "-Personnel Notes Length > 4096 for Personnel Number: " + Personnel.PERSONNELBARCODE;
                            reportString += Environment.NewLine;
                        }
                    } while (Personnel.MoveNext());

                    // Check for duplicate login names
                    Personnel.Sort = "LOGINNAME";
                    // Rewind is required because the loop above ended with the cursor past the
                    // last row.
                    Personnel.Rewind();
                    // Because this starts as an empty string, a first row with an empty login name
                    // matches it and is reported as a duplicate.
                    string priorLoginName = string.Empty;
                    do
                    {
                        // Case-insensitive, so "JSmith" and "jsmith" next to each other after
                        // sorting are reported.
                        if (string.Equals(Personnel.LOGINNAME, priorLoginName, StringComparison.OrdinalIgnoreCase))
                        {
                            reportString += "-Duplicate Login Name: '" + Personnel.LOGINNAME + "'";
                            reportString += Environment.NewLine;
                        }

                        priorLoginName = Personnel.LOGINNAME;
                    } while (Personnel.MoveNext());

                    // Check for duplicate personnel numbers
                    Personnel.Sort = "PERSONNELBARCODE";
                    // Same adjacent-row check as for login names, now over the view sorted by
                    // personnel number.
                    Personnel.Rewind();
                    string priorPersonnelNumber = string.Empty;
                    do
                    {
                        if (string.Equals(Personnel.PERSONNELBARCODE, priorPersonnelNumber, StringComparison.OrdinalIgnoreCase))
                        {
                            reportString += "-Duplicate Personnel Number: '" + Personnel.PERSONNELBARCODE + "'";
                            reportString += Environment.NewLine;
                        }

                        priorPersonnelNumber = Personnel.PERSONNELBARCODE;
                    } while (Personnel.MoveNext());

                    break;
                case "Class Sessions":
                    ClassSessionsDataView ClassSessionsDataView = new ClassSessionsDataView();

                    ClassSessionsDataView.LoadAll();
                    // Converts the loaded times to local time, so the year checks and the minute
                    // truncation below work on local values.
                    ClassSessionsDataView.ConvertUTCToLocalTime();
                    ClassSessionsDataView.Rewind();

                    if (ClassSessionsDataView.RowCount > 0)
                    {
                        // Both lookups are built only when there are sessions to check; the
                        // transcript set is rebuilt here, not taken from any earlier call.
                        LoadSessionIDsInTranscriptHashtable();
                        LoadCourseVersionHashtable();

                        do
                        {
                            string invalidChars = ClassSessionsDataView.DataRow.GetNonPrintableCharacters();
                            if (!string.IsNullOrEmpty(invalidChars))
                            {
                                reportString += "-Session Number: " + ClassSessionsDataView.s_CLASSSESSIONID + ". contains non-printable characters: " + invalidChars;
                                reportString += Environment.NewLine;
                            }
                            // Builds the same "CourseID-CourseVersion" key as
                            // LoadCourseVersionHashtable. A missing key returns null from the
                            // Hashtable indexer, and the session is reported.
                            if (_courseVersionsHashtable[(ClassSessionsDataView.COURSE_ID.ToString() + "-" + ClassSessionsDataView.COURSEVERSION)] == null)
                            {
                                reportString += "-Missing course version: " + ClassSessionsDataView.COURSEVERSION + " for Course Number: " + ClassSessionsDataView.COURSENUMBER;
                                reportString += Environment.NewLine;
                            }
                            if ((ClassSessionsDataView.STARTDATETIME.Year < 1950) || (ClassSessionsDataView.STARTDATETIME.Year > 2100))
                            {
                                reportString += "-Start date out of range for session: " + ClassSessionsDataView.CLASSSESSIONID + ". Year: " + ClassSessionsDataView.STARTDATETIME.Year;
                                reportString += Environment.NewLine;
                            }

                            if ((ClassSessionsDataView.ENDDATETIME.Year < 1950) || (ClassSessionsDataView.ENDDATETIME.Year > 2100))
                            {
                                reportString += "-End date out of range for session: " + ClassSessionsDataView.CLASSSESSIONID + ". Year: " + ClassSessionsDataView.ENDDATETIME.Year;
                                reportString += Environment.NewLine;
                            }

                            // Subtracting the current seconds truncates to the whole minute
                            // (09:15:42 becomes 09:15:00). Milliseconds are kept, and the change
                            // affects only the loaded row.
                            ClassSessionsDataView.STARTDATETIME = ClassSessionsDataView.STARTDATETIME.AddSeconds(-ClassSessionsDataView.STARTDATETIME.Second);
                            ClassSessionsDataView.ENDDATETIME = ClassSessionsDataView.ENDDATETIME.AddSeconds(-ClassSessionsDataView.ENDDATETIME.Second);

                            // Compared after truncation, so a start of 10:00:30 and an end of
                            // 10:00:10 both become 10:00:00 and are not reported.
                            if (ClassSessionsDataView.STARTDATETIME > ClassSessionsDataView.ENDDATETIME)
                            {
                                // Changes only the in-memory row; this method makes no save call.
                                ClassSessionsDataView.ENDDATETIME = ClassSessionsDataView.STARTDATETIME;
                                reportString += "-Session start date > end date for SessionID: " + ClassSessionsDataView.CLASSSESSIONID + ". Manually set the End Date = Start Date.";
                                reportString += Environment.NewLine;
                            }

                            if (ClassSessionsDataView.NOTES.Length > 4096)
                            {
                                reportString += "-Notes too long for session: " + ClassSessionsDataView.CLASSSESSIONID;
                                reportString += Environment.NewLine;
                            }

                            // A session whose ID is missing from the transcript set has no
                            // training records and is reported.
                            if (!(_trainingRecordsHashtable.Contains(ClassSessionsDataView.CLASSSESSIONID)))
                            {
                                reportString += "-Zero training records for session: " + ClassSessionsDataView.CLASSSESSIONID;
                                reportString += Environment.NewLine;
                            }
                        }

                        while (ClassSessionsDataView.MoveNext());
                    }

                    break;
                case "Training Records":
                    // Leaves the shared set empty. The Class Sessions case builds its own copy, so
                    // it has to run before this case when both are used.
                    _trainingRecordsHashtable = new Hashtable();

                    TrainingDAL.Transcript TranscriptDataView = new TrainingDAL.Transcript();
                    TranscriptDataView.LoadAll();
                    // Sorting by session, then by person, puts repeated enrolments next to each
                    // other for the one-pass duplicate test.
                    TranscriptDataView.Sort = "ClassSession_ID,Personnel_ID";
                    TranscriptDataView.Rewind();
                    // Start values of -1 keep the first row from matching a previous row, as long
                    // as no real ID is -1.
                    int CurrentClassSessionID = -1;
                    int CurrentPersonnelID = -1;
                    if (TranscriptDataView.RowCount > 0)
                    {
                        do
                        {
                            string invalidChars = TranscriptDataView.DataRow.GetNonPrintableCharacters();
                            if (!string.IsNullOrEmpty(invalidChars))
                            {
                                reportString += "-Training Record ID: " + TranscriptDataView.s_TranscriptID + ". contains non-printable characters: " + invalidChars;
                                reportString += Environment.NewLine;
                            }

                            // A null completion date is allowed; only a date that is present is
                            // checked against the 1950 to 2100 range.
                            if ((!(TranscriptDataView.IsColumnNull("CompletionDate")) && ((TranscriptDataView.CompletionDate.Year < 1950) || (TranscriptDataView.CompletionDate.Year > 2100))))
                            {
                                reportString += "-Completion Date out of range on SessionID: " + TranscriptDataView.ClassSession_ID + ". Year: " + TranscriptDataView.CompletionDate.Year;
                                reportString += Environment.NewLine;
                            }

                            // For example, rows (5, 17), (5, 17), (5, 18) report the second (5,
                            // 17). A third identical row would be reported again.
                            if ((CurrentClassSessionID == TranscriptDataView.ClassSession_ID) && (CurrentPersonnelID == TranscriptDataView.Personnel_ID))
                            {
                                reportString += "-Duplicate student record in SessionID: " + TranscriptDataView.ClassSession_ID + ". PersonnelID: " + TranscriptDataView.Personnel_ID;
                                reportString += Environment.NewLine;
                            }
                            // Updated on every row, so each row is compared only with the row just
                            // before it.
                            CurrentClassSessionID = TranscriptDataView.ClassSession_ID;
                            CurrentPersonnelID = TranscriptDataView.Personnel_ID;

                        }
                        while (TranscriptDataView.MoveNext());
                    }

                    break;
                case "Personnel Groups":
                    PersonnelGroups PersonnelGroups = new PersonnelGroups();
                    PersonnelGroups.LoadAll();
                    PersonnelGroups.Rewind();

                    if (PersonnelGroups.RowCount > 0)
                    {
                        do
                        {
                            string invalidChars = PersonnelGroups.DataRow.GetNonPrintableCharacters();
                            if (!string.IsNullOrEmpty(invalidChars))
                            {
                                reportString += "-Personnel Group Name: " + PersonnelGroups.PersonnelGroupName + ". contains non-printable characters: " + invalidChars;
                                reportString += Environment.NewLine;
                            }

                            // Only a leading or trailing space is reported; spaces inside the name
                            // pass.
                            if (PersonnelGroups.PersonnelGroupName.StartsWith(" ") || PersonnelGroups.PersonnelGroupName.EndsWith(" "))
                            {
                                reportString += "-Personnel group begins or ends with a space: '" + PersonnelGroups.PersonnelGroupName + "'";
                                reportString += Environment.NewLine;
                            }

                        } while (PersonnelGroups.MoveNext());
                    }
                    break;
                case "Course Categories":
                    CourseCategory CourseCategory = new CourseCategory();
                    CourseCategory.LoadAll();
                    CourseCategory.Rewind();

                    if (CourseCategory.RowCount > 0)
                    {
                        do
                        {
                            string invalidChars = CourseCategory.DataRow.GetNonPrintableCharacters();
                            if (!string.IsNullOrEmpty(invalidChars))
                            {
                                reportString += "-Course Category Name: " + CourseCategory.CourseCategoryName + ". contains non-printable characters: " + invalidChars;
                                reportString += Environment.NewLine;
                            }
                            // Same leading and trailing space rule as personnel groups.
                            if (CourseCategory.CourseCategoryName.StartsWith(" ") || CourseCategory.CourseCategoryName.EndsWith(" "))
                            {
                                reportString += "-Course Category begins or ends with a space: '" + CourseCategory.CourseCategoryName + "'";
                                reportString += Environment.NewLine;
                            }

                        } while (CourseCategory.MoveNext());
                    }

                    break;
                case "Job Roles":
                    PickListValues PickListValues = new PickListValues();
                    // Restricts the load to pick-list values of the job role list instead of
                    // loading every pick list.
                    PickListValues.Where.PickList_ID.Value = PickList.PickListTypeOfValues.JobRole;
                    PickListValues.Where.PickList_ID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
                    PickListValues.Query.Load();
                    PickListValues.Rewind();

                    if (PickListValues.RowCount > 0)
                    {
                        do
                        {
                            string invalidChars = PickListValues.DataRow.GetNonPrintableCharacters();
                            if (!string.IsNullOrEmpty(invalidChars))
                            {
                                reportString += "-Job Role: " + PickListValues.DisplayText + ". contains non-printable characters: " + invalidChars;
                                reportString += Environment.NewLine;
                            }

                            if (PickListValues.DisplayText.StartsWith(" ") || PickListValues.DisplayText.EndsWith(" "))
                            {
                                reportString += "-Job Role begins or ends with a space: '" + PickListValues.DisplayText + "'";
                                reportString += Environment.NewLine;
                            }
                            // Only a comma followed by a space is reported; "Safety,Ops" passes.
                            if (PickListValues.DisplayText.Contains(", "))
                            {
                                reportString += "-Job Role contains a comma plus space: '" + PickListValues.DisplayText + "'. The comma space will be replaced with a | field separator on export. Change to a comma (no space) to prevent it from being identified as a field separator.";
                                reportString += Environment.NewLine;
                            }
                        } while (PickListValues.MoveNext());
                    }

                    break;
                case "File Attachments":
                    // Check for empty files
                    TrainingDAL.FileAttachments FileAttachmentsWithEmptyFiles = new TrainingDAL.FileAttachments();

                    // Uses octet_length to select attachments whose stored data has zero bytes or
                    // is null.
                    string sql = @"select * from ""FileAttachments"" where octet_length(""FileData"") = 0 or ""FileData"" is null";

                    FileAttachmentsWithEmptyFiles.LoadFromRawSql(sql);
                    if (FileAttachmentsWithEmptyFiles.RowCount > 0)
                    {
                        do
                        {
                            // Checks the loaded value again, so only rows whose data is null or
                            // has zero length produce a message.
                            if ((FileAttachmentsWithEmptyFiles.FileData == null) || (FileAttachmentsWithEmptyFiles.FileData.Length == 0))
                            {
                                reportString += "-Null or empty file: " + FileAttachmentsWithEmptyFiles.FileName + ". Record type: " + FileAttachmentsWithEmptyFiles.RecordType + ". RecordID: " + FileAttachmentsWithEmptyFiles.Record_ID;
                            reportString += Environment.NewLine;
                            }
                        } while (FileAttachmentsWithEmptyFiles.MoveNext());
                    }

                    // Check for huge files
                    TrainingDAL.FileAttachments FileAttachmentsHogs = new TrainingDAL.FileAttachments();
                    // Selects only the name and owner columns, so the large blobs are not loaded.
                    // The limit is 100000000 bytes.
                    sql = @"select ""FileName"", ""RecordType"", ""Record_ID"" from ""FileAttachments"" where octet_length(""FileData"") > 100000000";

                    FileAttachmentsHogs.LoadFromRawSql(sql);
                    if (FileAttachmentsHogs.RowCount > 0)
                    {
                        do
                        {
                            reportString += "-File too large: " + FileAttachmentsHogs.FileName + ". Record type: " + FileAttachmentsHogs.RecordType + ". RecordID: " + FileAttachmentsHogs.Record_ID;
                            reportString += Environment.NewLine;
                        } while (FileAttachmentsHogs.MoveNext());
                    }

                    // Check for duplicate file name and recordtype
                    TrainingDAL.FileAttachments FileAttachments = new TrainingDAL.FileAttachments();

                    // Only these three columns are fetched, which keeps file contents out of
                    // memory for the duplicate scan.
                    FileAttachments.Query.AddResultColumn("FileName");
                    FileAttachments.Query.AddResultColumn("Record_ID");
                    FileAttachments.Query.AddResultColumn("RecordType");
                    FileAttachments.Query.Load();
                    // Sorting by record type, record ID and file name groups equal names of one
                    // record together for the adjacent-row test.
                    FileAttachments.Sort = "RecordType, Record_ID, FileName";
                    // Start values of -1 and empty are not expected to match the first real row,
                    // so it always becomes the first remembered row.
                    int LastID = -1;
                    string LastFileName = string.Empty;
                    if (FileAttachments.RowCount > 0)
                    {
                        do
                        {
                            // Any change in ID or name starts a new remembered row. Otherwise ID
                            // and name both equal the previous row, and it is reported. For
                            // example, (7, "a.pdf"), (7, "a.pdf") reports the second row.
                            if ((FileAttachments.Record_ID != LastID) || ((FileAttachments.Record_ID == LastID) && (LastFileName != FileAttachments.FileName)))
                            {
                                LastID = FileAttachments.Record_ID;
                                LastFileName = FileAttachments.FileName;
                            }
                            else if (LastFileName == FileAttachments.FileName)
                            {
                                reportString += "-Duplicate File Name: " + LastFileName + ", for RecordType: " + FileAttachments.RecordType + ", RecordId: " + FileAttachments.Record_ID + ". The file will be renamed when exported.";
                                reportString += Environment.NewLine;
                            }

                        } while (FileAttachments.MoveNext());
                    }

                    // Check for invalid characters 

                    TrainingDAL.FileAttachments InvalidFileNameFileAttachments = new TrainingDAL.FileAttachments();

                    InvalidFileNameFileAttachments.Query.AddResultColumn("FileName");
                    InvalidFileNameFileAttachments.Query.AddResultColumn("Record_ID");
                    InvalidFileNameFileAttachments.Query.AddResultColumn("RecordType");

                    // TearOff adds a separate condition on the same column each time it is used,
                    // so two LIKE tests can be applied to FileName.
                    MyGeneration.dOOdads.WhereParameter commaFileNameParameter = InvalidFileNameFileAttachments.Where.TearOff.FileName;
                    commaFileNameParameter.Value = "%,%";
                    commaFileNameParameter.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Like;
                    // With Or on both conditions, a row matches if its name contains a comma or
                    // three dashes in a row, for example "a,b.pdf" or "x---y.doc".
                    commaFileNameParameter.Conjuction = MyGeneration.dOOdads.WhereParameter.Conj.Or;
                    MyGeneration.dOOdads.WhereParameter dashesFileNameParameter = InvalidFileNameFileAttachments.Where.TearOff.FileName;
                    dashesFileNameParameter.Value = "%---%";
                    dashesFileNameParameter.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Like;
                    dashesFileNameParameter.Conjuction = MyGeneration.dOOdads.WhereParameter.Conj.Or;

                    InvalidFileNameFileAttachments.Query.Load();

                    if (InvalidFileNameFileAttachments.RowCount > 0)
                    {
                        do
                        {
                            reportString += "-Invalid File Name: File name contains commas or 3 dashes which cannot be imported: " + InvalidFileNameFileAttachments.FileName + ". Record type: " + InvalidFileNameFileAttachments.RecordType + ". RecordID: " + InvalidFileNameFileAttachments.Record_ID + ". The file will be renamed when exported.";
                            reportString += Environment.NewLine;
                        } while (InvalidFileNameFileAttachments.MoveNext());
                    }

                    break;
                default:
                    // do nothing
                    break;
            }

            return reportString;
        }

        /// <summary>
        /// Overrides the base class's GetData with an empty body; all of this class's work goes
        /// through CreateValidationReport.
        /// </summary>
        public override void GetData()
        {
        }
        /// <summary>
        /// Rebuilds the CourseID lookup from a full course load. For example, number "A &gt;&gt; B"
        /// is stored as "A//B". Hashtable.Add throws if a CourseID repeats.
        /// </summary>
        private void LoadCourseHashtable()
        {
            _courseHashtable = new Hashtable();
            Courses Courses = new Courses();
            Courses.LoadAll();
            Courses.Rewind();
            // With no courses, the table stays empty rather than null, so later lookups return
            // null instead of failing.
            if (Courses.RowCount == 0)
            {
                return;
            }

            do
            {
                _courseHashtable.Add(Courses.CourseID, Courses.CourseNumber.Replace(" >> ", "//"));
            } while (Courses.MoveNext());
        }
        /// <summary>
        /// Key format is CourseID, a dash, then the CourseVersion text. A null version gives a key
        /// like "12-", which matches only a session whose version text is empty.
        /// </summary>
        private void LoadCourseVersionHashtable()
        {
            _courseVersionsHashtable = new Hashtable();
            CourseVersionHistory CourseVersionsHistory = new CourseVersionHistory();
            CourseVersionsHistory.LoadAll();
            CourseVersionsHistory.Rewind();
            if (CourseVersionsHistory.RowCount == 0)
            {
                return;
            }

            do
            {
                _courseVersionsHashtable.Add(CourseVersionsHistory.Course_ID.ToString() + "-" + CourseVersionsHistory.DataRow["CourseVersion"]?.ToString(), CourseVersionsHistory.CourseVersionID);
            } while (CourseVersionsHistory.MoveNext());
        }

        /// <summary>
        /// Collects each distinct session ID that appears in any transcript row. The table stays
        /// empty, not null, when there are no transcripts.
        /// </summary>
        private void LoadSessionIDsInTranscriptHashtable()
        {
            _trainingRecordsHashtable = new Hashtable();
            TrainingDAL.Transcript Transcript = new TrainingDAL.Transcript();
            Transcript.LoadAll();
            Transcript.Rewind();
            if (Transcript.RowCount == 0)
            {
                return;
            }

            do
            {

                // The Contains test is needed because a session usually has many transcript rows,
                // and Hashtable.Add throws on a repeated key.
                if (!(_trainingRecordsHashtable.Contains(Transcript.ClassSession_ID)))
                {
                    _trainingRecordsHashtable.Add(Transcript.ClassSession_ID, Transcript.ClassSession_ID);
                }

            } while (Transcript.MoveNext());
        }

        /// <summary>
        /// Pads the ID to seven digits after the "CLS" prefix: 42 gives "CLS0000042". IDs longer
        /// than seven digits are not cut short.
        /// </summary>
        public string ConvertIdToSessionNumber(int id)
        {
            return "CLS" + id.ToString().PadLeft(7, '0');
        }

        /// <summary>
        /// Swallows every exception, including the one thrown when the file is null or cannot be
        /// deleted. Logging then goes to whatever file remains.
        /// </summary>
        private void ClearLogFile(FileInfo logFile)
        {
            try
            {
                if (logFile.Exists)
                {
                    logFile.Delete();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Returns true at the first character that is not an ASCII digit or ASCII letter. Null or
        /// empty gives false, "abc123" gives false, and "abc_1" gives true, as does any accented
        /// letter.
        /// </summary>
        private static bool ContainsSpecialCharacters(string str)
        {
            if (string.IsNullOrEmpty(str)) return false;

            foreach (char c in str)
            {
                if ((c < '0' || c > '9') && (c < 'A' || c > 'Z') && (c < 'a' || c > 'z'))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Gives the Courses check one row per course, with trainer, location and current version
        /// joined in. The right outer join keeps courses with no trainer. The inner join on
        /// CourseCategory leaves out courses whose category ID matches no category row.
        /// </summary>
        private string sqlForCourses()
        {
            return @"select 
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
