/*
 * Drives the class session editing window. It listens to the session list view for new, open and
 * copy requests, builds a ClassSessionForm bound to a ClassSessions record, fills its course,
 * trainer, location and version lists, and wires the form's buttons and enrolled-students grid
 * back to handlers here. Saving goes through SaveClassSessionForm, which writes the session record
 * and then its file attachments; the roster, certificate and reminder actions call it first,
 * through formIsSaved, when the form has unsaved changes. Enrolment changes and bulk status
 * updates write to the database and then reload the enrolled-students view, reapplying a sort
 * expression that is kept in a static field and persisted in AppSettings.
 */
using DevExpress.XtraPrinting.Preview;
using DevExpress.XtraReports.UI;
using TelreRo.Common;
using TelreRo.Common.Forms;
using TelreRo.TrainingManager.BLL;
using TelreRo.TrainingManager.BLL.SelectionFields;
using TelreRo.TrainingManager.DAL;
using TelreRo.TrainingManager.Forms;
using TelreRo.TrainingManager.Reports;
using TelreRo.TrainingManager.UserControls;
using TelreRo.TrainingManager.UserControls.ClassSessions;
using System;
using Environment = System.Environment;
using System.Data;
using System.Windows.Forms;
using Transcript = TelreRo.TrainingManager.BLL.Transcript;

namespace TelreRo.TrainingManager.Presenters
{
    /// <summary>
    /// Each instance subscribes its handlers to the main view's class session events when it is
    /// constructed. The lookup lists and the sort expression live in static fields, so every open
    /// session form shares them, and each form opening replaces the lookup lists.
    /// </summary>
    class ClassSessionFormPresenter
    {
        static ClassSessionsView classSessionsView;
        static CourseSelectionValues courses;
        static PersonnelSelectionValues trainers;
        static PickListValues locations;
        /// <summary>
        /// Sort for the enrolled-students grid, in DataView.Sort syntax. The constructor reads it
        /// from AppSettings, it is replaced when the user sorts the grid, and setSortOrder clears
        /// it when the view rejects it.
        /// </summary>
        static string sortExpression;

        public ClassSessionFormPresenter() 
        {
            classSessionsView = Program.MainView.ClassSessionsView;

            classSessionsView.NewClassSessionClicked += new EventHandler(ClassSessionsView_NewClassSessionClicked);
            classSessionsView.ClassSessionClicked += new EventHandler(ClassSessionsView_ClassSessionClicked);
            classSessionsView.CopyToNewClicked += new EventHandler(classSessionsView_CopyToNewClicked);

            sortExpression = AppSettings.Default.SortExpressionEnrolledStudents;
        }

        /// <summary>
        /// Runs after the user sorts the enrolled-students grid. It copies the grid DataView's Sort
        /// string into the static field and AppSettings, so the next reload of any session's
        /// students uses the same order. A grid with no data source leaves both unchanged.
        /// </summary>
        private void GridView_Sorted(object sender, EventArgs e)
        {
            DataView dv = (DataView)((KZDataGridView)sender).DataSource;
            if (dv != null)
            {
                sortExpression = dv.Sort;
                AppSettings.Default.SortExpressionEnrolledStudents = sortExpression;
            }
        }

        /// <summary>
        /// Opens the session under the list's current row in Edit mode, reading the ID from its
        /// CLASSSESSIONID column.
        /// </summary>
        private void ClassSessionsView_ClassSessionClicked(object sender, EventArgs e)
        {
            openClassSessionForm(FormMode.Edit,
                Convert.ToInt32(((DataRowView)ClassSessionListPresenter.CurrencyManager.Current)["CLASSSESSIONID"].ToString()));
        }

        /// <summary>
        /// Passes -1 as the ID, the same value that EnrolledStudentsGrid_AddStudent treats as an
        /// unsaved session.
        /// </summary>
        private void ClassSessionsView_NewClassSessionClicked(object sender, EventArgs e)
        {
            openClassSessionForm(FormMode.New, -1);
        }
        
        /// <summary>
        /// Duplicates the selected session, with its enrolled students, after the user confirms,
        /// and then opens the copy for editing. Any answer other than Yes stops before anything is
        /// loaded.
        /// </summary>
        void classSessionsView_CopyToNewClicked(object sender, EventArgs e)
        {
            string caption = "Confirm copy operation";
            if (MessageBoxYesNoQuestion.Show("This operation will make a new copy of the currently selected record including all enrolled students." + Environment.NewLine
                + "The record will then be opened in a Class Session form for modification." + Environment.NewLine + Environment.NewLine
                + "Do you want to continue?", caption) != DialogResult.Yes) return;

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // The source ID comes from the list's current row, as it does when an existing
                // session is opened.
                int classsessionID = Convert.ToInt32(((DataRowView)ClassSessionListPresenter.CurrencyManager.Current)["CLASSSESSIONID"].ToString());
                ClassSessions c1 = new ClassSessions();
                c1.LoadByPrimaryKey(classsessionID);

                // CopyToNew returns the ID of the new record. That record is opened in Edit mode
                // rather than New mode because Edit mode loads the row by ID, and the copy is
                // already stored.
                int newID = c1.CopyToNew();
                
                openClassSessionForm(FormMode.Edit, newID);
            }
            catch (TrainingRecordAccessDeniedException)
            {
                Authorization.DisplayAccessDeniedMessage();
            }
            catch (MissingTrainerException)
            {
                MessageBoxInformation.Show("The selected Trainer could not be found.", "Missing Trainer");
            }
            catch (MissingCourseVersionException)
            {
                MessageBoxInformation.Show("The course version is missing.", "Missing course version");
            }
            finally
            {
                // Reset in finally, so the wait cursor is cleared on success, after a handled
                // exception, and when an exception propagates.
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Removes the grid's selected students. Each selected row's TranscriptID is matched in the
        /// table that EnrolledStudentsTable returns for this session, the matches are deleted from
        /// it, and the edited table is handed to EnrollStudents. If no rows are selected, or the
        /// answer is not Yes, nothing changes.
        /// </summary>
        void EnrolledStudentsGrid_RemoveStudent(object sender, EventArgs e)
        {
            ClassSessionForm classSessionForm = (ClassSessionForm)sender;
            DataGridViewSelectedRowCollection rows = classSessionForm.EnrolledStudentsGrid.Grid.GridView.SelectedRows;
            if (rows.Count == 0 || MessageBoxYesNoQuestion.Show("Remove the " + rows.Count + " selected student(s) from this class session?", "Remove students") != DialogResult.Yes) return;

            DataTable students = ClassSessions.EnrolledStudentsTable(classSessionForm.ClassSessionID);
            foreach (DataGridViewRow row in rows)
                foreach (DataRow student in students.Select("TranscriptID = " + ((DataRowView)row.DataBoundItem)["TranscriptID"]))
                    student.Delete();
            try
            {
                ClassSessions.EnrollStudents(students, classSessionForm.ClassSessionID, classSessionForm.DefaultStudentCost);
                // Reloads the session's enrolled students so the grid shows what was stored, with
                // completion dates adjusted for status and the shared sort applied. The same
                // sequence runs after students are added and after a bulk status change.
                EnrolledStudentsView enrolledStudents = new EnrolledStudentsView();
                enrolledStudents.Where.CLASSSESSIONID.Value = classSessionForm.ClassSessionID;
                enrolledStudents.Where.CLASSSESSIONID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
                enrolledStudents.Query.Load();
                enrolledStudents.UpdateCompletionDateBasedOnStatus();
                setSortOrder(enrolledStudents);
                classSessionForm.EnrolledStudentsDataSource = enrolledStudents;
            }
            catch (TrainingRecordAccessDeniedException)
            {
                Authorization.DisplayAccessDeniedMessage();
            }
        }

        /// <summary>
        /// Lets the user pick students through the SelectStudents dialog, which is seeded with the
        /// course, the session label, the capacity and the current enrolment. On OK the dialog's
        /// table is passed to EnrollStudents and the grid is reloaded; Cancel leaves enrolment
        /// unchanged.
        /// </summary>
        void EnrolledStudentsGrid_AddStudent(object sender, EventArgs e)
        {
            ClassSessionForm classSessionForm = (ClassSessionForm)sender;

            // A session still at ID -1 is saved first, so students are enrolled against a stored
            // session. If that save fails, the handler stops before the dialog opens.
            if (classSessionForm.ClassSessionID == -1)
            {
               if (!Presenters.ClassSessionFormPresenter.SaveClassSessionForm(classSessionForm)) return;
            }

            SelectStudents selectStudents = new SelectStudents();
            selectStudents.CourseID = ((ClassSessions)classSessionForm.DataSource).Course_ID;
            selectStudents.CourseTitle = classSessionForm.CourseTitle;
            selectStudents.CourseSession = classSessionForm.ClassSession;
            selectStudents.Capacity = classSessionForm.Capacity;
            // The current enrolment is handed in. Whatever table the dialog exposes after OK is
            // what gets enrolled.
            selectStudents.StudentsToEnrollDataTable = ClassSessions.EnrolledStudentsTable(classSessionForm.ClassSessionID);
            if (selectStudents.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    Cursor.Current = Cursors.WaitCursor;
                    ClassSessions.EnrollStudents(selectStudents.StudentsToEnrollDataTable, classSessionForm.ClassSessionID, classSessionForm.DefaultStudentCost);

                    EnrolledStudentsView enrolledStudents = new EnrolledStudentsView();
                    enrolledStudents.Where.CLASSSESSIONID.Value = classSessionForm.ClassSessionID;
                    enrolledStudents.Where.CLASSSESSIONID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
                    enrolledStudents.Query.Load();

                    enrolledStudents.UpdateCompletionDateBasedOnStatus();

                    setSortOrder(enrolledStudents);

                    classSessionForm.EnrolledStudentsDataSource = enrolledStudents;
                }
                catch (TrainingRecordAccessDeniedException)
                {
                    Authorization.DisplayAccessDeniedMessage();
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Handles Save and Close. A form that reports changes is saved and closes only if the save
        /// succeeds, so a failed save leaves it open for correction. A form without changes simply
        /// closes.
        /// </summary>
        void classSessionForm_SaveAndCloseClicked(object sender, EventArgs e)
        {
            ClassSessionForm classSessionForm = (ClassSessionForm)sender;

            // Validation runs and the date change is committed before IsDirty is read, so an edit
            // still held in a control is taken into account.
            classSessionForm.ValidateChildren();

            classSessionForm.CommitDateChange();

            if (classSessionForm.IsDirty)
            {
                if (Presenters.ClassSessionFormPresenter.SaveClassSessionForm(classSessionForm))
                {
                    // The ID is read before Close and then used to refresh just that session's row
                    // in the list.
                    int classSessionID = classSessionForm.ClassSessionID;
                    // Cleared before Close because the record has just been saved.
                    classSessionForm.IsDirty = false;
                    classSessionForm.Close();

                    ClassSessionListPresenter.UpdateRowByDbKey(classSessionID);
                }
            }
            else
            {
                classSessionForm.Close();
            }
        }

        /// <summary>
        /// Shared by the three roster menu entries. After making sure the form is saved, it loads
        /// the roster rows for this session, sorted by display name, and sends them to loadReport
        /// with the menu caption as the option that ClassRosterReport.SetReportOptions receives.
        /// </summary>
        private void handleClassRosterButtonClick(object sender, string menuitem)
        {
            if (!formIsSaved(sender)) return;

            ClassRosterView classRosterView = new ClassRosterView();
            classRosterView.Where.CLASSSESSIONID.Value = ((ClassSessionForm)sender).ClassSessionID;
            classRosterView.Where.CLASSSESSIONID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
            classRosterView.Query.Load();
            classRosterView.Sort = "PERSONNELDISPLAYNAME";

            XtraReport report = new ClassRosterReport();

            loadReport(classRosterView.DefaultView, report, menuitem);
        }

        void classSessionForm_ClassRosterButtonClicked(object sender, EventArgs e)
        {
            handleClassRosterButtonClick(sender, "Class Roster"); 
        }

        void classSessionForm_ExtraRowsMenuItemClicked(object sender, EventArgs e)
        {
            handleClassRosterButtonClick(sender, "Extra Rows...");
        }

        void classSessionForm_BlankRosterMenuItemClicked(object sender, EventArgs e)
        {
            handleClassRosterButtonClick(sender, "Blank Roster...");
        }

        /// <summary>
        /// Prints certificates for this session. The form is saved first if it has changes,
        /// PrepareForCertificateReport loads the rows for the session ID, and the sender's ToString
        /// is passed as the report option.
        /// </summary>
        void classSessionForm_PrintCertificatesButtonClicked(object sender, EventArgs e)
        {
            if (!formIsSaved(sender)) return;

            ClassRosterView c1 = new ClassRosterView();
            c1.PrepareForCertificateReport(((ClassSessionForm)sender).ClassSessionID);

            XtraReport report = new CertificateReport();

            loadReport(c1.DefaultView, report, sender.ToString());
        }

        /// <summary>
        /// Sends the reminder for this session after saving any pending changes; if that save
        /// fails, nothing is sent.
        /// </summary>
        void classSessionForm_EmailReminderButtonClicked(object sender, EventArgs e)
        {
            if (!formIsSaved(sender)) return;

            int classSessionID = ((ClassSessionForm)sender).ClassSessionID;

            ClassSessionReminder r1 = new ClassSessionReminder();
            r1.ClassSessionID = classSessionID;
            r1.Send();
        }

        /// <summary>
        /// Runs when the form's course selection changes. The version list is always reloaded. A
        /// non-null EventArgs also sets the record's version to the course's highest version, while
        /// a null one only refreshes the list. Course defaults are copied only once the form is
        /// shown, so values loaded for an existing session are not replaced during setup.
        /// </summary>
        void classSessionForm_SelectedCourseChanged(object sender, EventArgs e)
        {
            ClassSessionForm classSessionForm = (ClassSessionForm)sender;

            Presenters.ClassSessionFormPresenter.SetCourseVersionDataSource(classSessionForm, e != null);

            if (!classSessionForm.IsShown) return;

            Courses courses = new Courses();
            courses.Where.CourseID.Value = classSessionForm.SelectedCourseID;
            courses.Where.CourseID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
            courses.Query.Load();

            // If no course row matches, location, trainer and costs stay as they are. Location and
            // trainer are replaced only when the course's nullable fields for them hold a value,
            // while both costs are always taken from the course.
            if (courses.RowCount > 0)
            {
                if (courses.NullableLocationID != null)
                {
                    ((ClassSessions)classSessionForm.DataSource).Location_ID = courses.DefaultLocation_ID;
                }

                if (courses.NullableDefaultTrainerID != null)
                {
                    ((ClassSessions)classSessionForm.DataSource).Trainer_ID = courses.DefaultTrainer_ID;
                }

                ((ClassSessions)classSessionForm.DataSource).DefaultStudentCost = courses.DefaultStudentCost;
                ((ClassSessions)classSessionForm.DataSource).FixedCost = courses.DefaultFixedCost;
            }
        }

        /// <summary>
        /// Applies one status, completion date, score, cost and notes to every transcript whose ID
        /// the grid sends, writing them in batches. It then reloads the enrolled-students grid of
        /// the form that hosts the sender. An empty ID list does nothing.
        /// </summary>
        void Grid_SetStatusClicked(object sender, SetStatusEventArgs e)
        {
            if (e.TranscriptIDs.Length == 0) return;

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                /* using normal Query.Load() kills the app when the transcript ID list is really long 
                 * because it makes the WHERE clause in the SQL query too long. The workaround is to
                 * break the list up into smaller chunks. 1000 transcript ids per chunk seems to work well.*/

                int count = 0;
                // Each ID adds its own TranscriptID equal condition, joined with OR, so a load
                // returns exactly the listed transcripts.
                Transcript transcript = new Transcript();
                foreach (int transcriptID in e.TranscriptIDs)
                {
                    MyGeneration.dOOdads.WhereParameter parameter = transcript.Where.TearOff.TranscriptID;
                    parameter.Value = transcriptID;
                    parameter.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
                    parameter.Conjuction = MyGeneration.dOOdads.WhereParameter.Conj.Or;

                    // Once the counter reaches 1000, the conditions gathered so far are loaded and
                    // saved, and a new Transcript starts with no conditions.
                    if (count == 1000)
                    {
                        loadAndSaveTranscripts(e, transcript);
                        transcript = new Transcript();
                        count = 0;
                    }

                    count++;
                }

                // catch remaining transcripts
                loadAndSaveTranscripts(e, transcript);

               
                /* refresh data displayed in the grid.*/
                EnrolledStudentsView enrolledStudents = new EnrolledStudentsView();
                enrolledStudents.Where.CLASSSESSIONID.Value = e.ClassSessionID;
                enrolledStudents.Where.CLASSSESSIONID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
                enrolledStudents.Query.Load();

                enrolledStudents.UpdateCompletionDateBasedOnStatus();

                setSortOrder(enrolledStudents);

                // The sender is a control inside the form, so the form is reached through
                // TopLevelControl instead of by casting the sender.
                ClassSessionForm classSessionForm = (ClassSessionForm)((Control)sender).TopLevelControl;
                classSessionForm.EnrolledStudentsDataSource = enrolledStudents;
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Loads the transcripts that match the accumulated OR conditions and overwrites their
        /// fields from the event arguments, then writes all rows with one Save. A Transcript with
        /// no conditions returns at once; this happens when the loop ends just after a batch was
        /// flushed.
        /// </summary>
        private static void loadAndSaveTranscripts(SetStatusEventArgs e, Transcript transcript)
        {
            // do nothing if no records to update
            if (transcript.Query.ParameterCount == 0) return;

            transcript.Query.Load();
            // The do-while starts on the current row, which exists only when RowCount is above
            // zero, and MoveNext advances until it returns false after the last row.
            if (transcript.RowCount > 0) 
            {
                do
                {
                    transcript.Status_ID = e.StatusValue;

                    // Only status value 2 and the exempt status keep a completion date; any other
                    // status sets it to null.
                    if (e.StatusValue == 2 || e.StatusValue == PickListValues.TrainingStatusExempt)
                        transcript.CompletionDate = e.CompletionDate;
                    else
                        transcript.SetColumnNull("CompletionDate");

                    // An empty score string stores null. Other text is converted with
                    // Convert.ToDecimal under the current culture, so "85.5" becomes 85.5 where
                    // the period is the decimal separator.
                    if (e.Score == string.Empty)
                        transcript.SetColumnNull("Score");
                    else
                        transcript.Score = Convert.ToDecimal(e.Score);

                    transcript.StudentCost = e.StudentCost;
                    transcript.Notes = e.Notes;
                }
                while (transcript.MoveNext());

                // One Save writes every row changed in the loop.
                transcript.Save();
            }
        }

        /// <summary>
        /// Disposes a report preview window once it closes. Any exception from the cast or from
        /// Dispose is ignored.
        /// </summary>
        private void PreviewForm_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            try
            {
                PrintPreviewFormEx preview = (PrintPreviewFormEx)sender;
                if (preview != null) preview.Dispose();
            }
            catch { }
        }

        /// <summary>
        /// Creates the ClassSessions record behind the form. New mode adds a blank row with
        /// capacity 10 and start and end set to the current time. Edit mode loads the row by ID and
        /// throws MissingClassSessionException when none is found; openClassSessionForm catches it,
        /// shows a message and reloads the list.
        /// </summary>
        private static void bindControlValues(ClassSessionForm classSessionForm, int ClassSessionID)
        {
            ClassSessions classSessions = new ClassSessions();
            classSessionForm.DataSource = classSessions;

            if (classSessionForm.Mode == FormMode.New)
            {
                classSessions.AddNew();

                ((ClassSessions)classSessionForm.DataSource).Capacity = 10;
                ((ClassSessions)classSessionForm.DataSource).StartDateTime = DateTime.Now;
                ((ClassSessions)classSessionForm.DataSource).EndDateTime = DateTime.Now;

                // A new record has no ID yet, so only the attachment record type is set here.
                // SaveClassSessionForm assigns the record number when it saves.
                classSessionForm.FileAttachmentsControl.RecordType = "ClassSession";
            }
            else
            {
                classSessions.Where.ClassSessionID.Value = ClassSessionID;
                classSessions.Where.ClassSessionID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
                classSessions.Query.Load();

                if (classSessions.RowCount == 0)
                {
                    throw new MissingClassSessionException("Missing Class Session Record.");
                }

                classSessionForm.FileAttachmentsControl.RecordType = "ClassSession";
                classSessionForm.FileAttachmentsControl.RecordNumber = classSessions.ClassSessionID;
                // Build runs only for stored records, after RecordType and RecordNumber identify
                // the session.
                classSessionForm.FileAttachmentsControl.Build();
            }
        }

        /// <summary>
        /// Fills the course, trainer and location lists. Each one is also kept in its static field.
        /// </summary>
        private static void bindComboBoxSelections(ClassSessionForm classSessionForm)
        {
            bindCoursesComboBox(classSessionForm);
            bindTrainersComboBox(classSessionForm);
            bindLocationsComboBox(classSessionForm);
        }

        /// <summary>
        /// Loads pick list 5 as the location choices and adds an empty row with a DBNull ID, so the
        /// combo box can show no location. Sorting ascending by DisplayText puts that empty entry
        /// first.
        /// </summary>
        private static void bindLocationsComboBox(ClassSessionForm classSessionForm)
        {
            locations = new PickListValues();
            locations.Where.PickList_ID.Value = 5;
            locations.Where.PickList_ID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
            locations.Query.Load();

            DataRow row = locations.DefaultView.Table.NewRow();
            row["PickListValueID"] = DBNull.Value;
            row["DisplayText"] = string.Empty;
            locations.DefaultView.Table.Rows.Add(row);

            locations.Sort = "DisplayText ASC";
            classSessionForm.Locationdatasource = locations;
        }

        /// <summary>
        /// Edit mode loads all personnel, so a trainer already stored on an existing session still
        /// appears; New mode offers active personnel only. A blank row with a DBNull PersonnelID is
        /// added so that no trainer can be selected.
        /// </summary>
        private static void bindTrainersComboBox(ClassSessionForm classSessionForm)
        {
            trainers = new PersonnelSelectionValues();
            if (classSessionForm.Mode == FormMode.Edit)
            {
                trainers.Load(PersonnelScope.All);
            }
            else
            {
                trainers.Load(PersonnelScope.ActiveOnly);
            }

            DataRow dummyRow = trainers.DefaultView.Table.NewRow();
            dummyRow["PersonnelID"] = DBNull.Value;
            dummyRow["PersonnelNameAndNumber"] = string.Empty;
            trainers.DefaultView.Table.Rows.Add(dummyRow);

            trainers.Sort = "SortColumn, PersonnelNameAndNumber";
            classSessionForm.TrainerDataSource = trainers;
        }

        /// <summary>
        /// Edit mode loads every course and New mode only active courses, the same rule as the
        /// trainer list. AddStatusAndSortColumns runs before Sort is set to an expression that
        /// names SortColumn and CourseTitleAndNumberWithStatus.
        /// </summary>
        private static void bindCoursesComboBox(ClassSessionForm classSessionForm)
        {
            courses = new CourseSelectionValues();
            if (classSessionForm.Mode == FormMode.Edit)
            {
                courses.LoadAll();
            }
            else
            {
                courses.LoadActive();
            }

            courses.AddStatusAndSortColumns();

            courses.Sort = "SortColumn, CourseTitleAndNumberWithStatus";
            classSessionForm.CourseDataSource = courses;
        }

        /// <summary>
        /// Passes true only for users who are training records administrators or system
        /// administrators.
        /// </summary>
        private void SetFormSecurity(ClassSessionForm classSessionForm)
        {
            classSessionForm.AllowTrainingRecordsAdministratorFunctions(BLL.Personnel.CurrentUser.IsTrainingRecordsAdministrator || BLL.Personnel.CurrentUser.IsSystemAdministrator);
        }

        /// <summary>
        /// Saves the session record and then its file attachments, and returns false when either
        /// step meets a known problem so callers keep the form open. Before the save, the
        /// enrolled-student count, the total student cost and the locked flag are copied from the
        /// grid, so the record matches the grid as it stands. A false return from the attachment
        /// step still leaves the session record saved.
        /// </summary>
        public static bool SaveClassSessionForm(ClassSessionForm classSessionForm)
        {
            classSessionForm.CommitDateChange();
            classSessionForm.ValidateChildren();

            try
            {
                ((ClassSessions)classSessionForm.DataSource).EnrolledStudents = classSessionForm.EnrolledStudentsGrid.AttendingStudentsCount;
                ((ClassSessions)classSessionForm.DataSource).TotalStudentCost = classSessionForm.EnrolledStudentsGrid.StudentCost;

                classSessionForm.DataSource.Locked = classSessionForm.EnrolledStudentsGrid.ContainsCompletedTraining;
                classSessionForm.DataSource.Save();
            }
            catch (TrainingRecordAccessDeniedException)
            {
                Authorization.DisplayAccessDeniedMessage();

                // return to form so the user has the chance to close the form
                return false;  
            }
            catch (MissingTrainerException)
            {
                MessageBoxInformation.Show("The selected Trainer could not be found.  Please select a valid trainer.", "Missing Trainer");
                return false;
            }
            catch (MissingCourseVersionException)
            {
                MessageBoxInformation.Show("Please select a course version to continue.", "Missing course version");
                return false;
            }
            catch (MissingCourseIDException)
            {
                MessageBoxInformation.Show("Please select an existing course from the list to continue.", "Missing course");
                return false;
            }

            try
            {
                // save file attachments
                classSessionForm.FileAttachmentsControl.RecordType = "ClassSession";
                // Attachments are saved after the record, keyed by the ID read from it at that
                // point; for a new session that is the ID its Save produced.
                classSessionForm.FileAttachmentsControl.RecordNumber = ((ClassSessions)classSessionForm.DataSource).ClassSessionID;
                classSessionForm.FileAttachmentsControl.Save();
            }
            catch (FileInUseException)
            {
                string caption = "File in use.";
                MessageBoxInformation.Show("A file attachment is in use by another application. Please close the file and try again.", caption);
                return false;
            }
            
            return true;
        }

        /// <summary>
        /// Builds, binds and shows a class session window. New mode is refused when the application
        /// is unlicensed and the ClassSessions trial limit has been reached. Most handlers are
        /// attached before binding. SelectedCourseChanged and the grid's add, remove and status
        /// events are attached only after the record and the students are loaded.
        /// </summary>
        public void openClassSessionForm(FormMode mode, int ClassSessionID)
        {
            if (mode == FormMode.New)
            {
                if (!Program.IsLicensed())
                {
                    if (Program.TrialExceeded("ClassSessions")) return;
                }
            }

            try
            {
                Cursor.Current = Cursors.WaitCursor;

                // Record locks held under this client's GUID are released before another record is
                // opened.
                Utilities.ReleaseRecordLocks(AppSettings.Default.ClientGUID);

                ClassSessionForm classSessionForm = new ClassSessionForm();

                SetFormSecurity(classSessionForm);

                classSessionForm.Mode = mode;

                classSessionForm.SaveAndCloseClicked += new EventHandler(classSessionForm_SaveAndCloseClicked);
                classSessionForm.ClassRosterButtonClicked += new EventHandler(classSessionForm_ClassRosterButtonClicked);
                classSessionForm.BlankRosterMenuItemClicked += new EventHandler(classSessionForm_BlankRosterMenuItemClicked);
                classSessionForm.ExtraRowsMenuItemClicked += new EventHandler(classSessionForm_ExtraRowsMenuItemClicked);
                classSessionForm.PrintCertificatesButtonClicked += new EventHandler(classSessionForm_PrintCertificatesButtonClicked);
                classSessionForm.EmailReminderButtonClicked += classSessionForm_EmailReminderButtonClicked;
                classSessionForm.EnrolledStudentsGrid.Grid.GridView.Sorted += new EventHandler(GridView_Sorted);
                
		        bindControlValues(classSessionForm, ClassSessionID);
                bindComboBoxSelections(classSessionForm);

                // Capacity is set to 10 again after the combo boxes are bound, the same default
                // that bindControlValues gives.
                if (mode == FormMode.New)
                {
                    ((ClassSessions)classSessionForm.DataSource).Capacity = 10;
                }

                // Subscribed after binding, so a course change raised while the lists are filled
                // reaches no handler here.
                classSessionForm.SelectedCourseChanged += new EventHandler(classSessionForm_SelectedCourseChanged);

                classSessionForm.Show();

                // The grid's settings and columns are configured after the form is shown and
                // before its data source is assigned.
                classSessionForm.EnrolledStudentsGrid.Grid.GridID = 4;
                classSessionForm.EnrolledStudentsGrid.Grid.GridItemType = "Enrolled Students";
                classSessionForm.EnrolledStudentsGrid.Grid.RecordType = "TranscriptView";
                classSessionForm.EnrolledStudentsGrid.Grid.SetColumns();

                EnrolledStudentsView enrolledStudents = new EnrolledStudentsView();

                // In Edit mode the session's students are loaded, and AcceptChanges is then called
                // on the session record, which marks the values set during binding as unchanged.
                // New mode binds an empty EnrolledStudentsView.
                if (mode == FormMode.Edit)
                {
                    // show enrolled students
                    enrolledStudents.Where.CLASSSESSIONID.Value = classSessionForm.ClassSessionID;
                    enrolledStudents.Where.CLASSSESSIONID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
                    enrolledStudents.Query.Load();

                    enrolledStudents.UpdateCompletionDateBasedOnStatus();

                    setSortOrder(enrolledStudents);

                    ((ClassSessions)classSessionForm.DataSource).AcceptChanges();
                }

                classSessionForm.EnrolledStudentsDataSource = enrolledStudents;

                classSessionForm.EnrolledStudentsGrid.AddStudent += new EventHandler(EnrolledStudentsGrid_AddStudent);
                classSessionForm.EnrolledStudentsGrid.RemoveStudent += new EventHandler(EnrolledStudentsGrid_RemoveStudent);

                classSessionForm.EnrolledStudentsGrid.Grid.SetStatusClicked += new EnrolledStudentsGrid.SetStatusHandler(Grid_SetStatusClicked);
            }
            catch (MissingClassSessionException)
            {
                // Reached when bindControlValues finds no row for the ID. After the message, the
                // session list is reloaded.
                string caption = "Missing Class Session";
                MessageBoxInformation.Show("The class session record is missing. It may have been deleted by another user.", caption);
                ClassSessionListPresenter.ReloadListView();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Applies the sort expression that every session form shares to a freshly loaded students
        /// view, so a sort chosen on one form carries over to later reloads.
        /// </summary>
        private void setSortOrder(EnrolledStudentsView enrolledStudents)
        {
            try
            {
                enrolledStudents.Sort = sortExpression;
            }
            catch
            {
                // sort expression may contain no longer valid columns, if this
                // is the case, clear the sort expression and procede w/o sorting.
                sortExpression = string.Empty;
                AppSettings.Default.SortExpressionEnrolledStudents = string.Empty;
            }
        }

        /// <summary>
        /// Binds a report to the view's table, sizes it from the default paper kind and the
        /// report's own default page size, and shows a preview. A report whose ToString contains
        /// "ClassRoster" first shows its options for the given option string. Cancel there returns
        /// without a preview, and finally still resets the cursor.
        /// </summary>
        private void loadReport(DataView dataView, XtraReport report, string option)
        {
            try
            {
                Cursor.Current = Cursors.WaitCursor;

                report.DataSource = dataView.Table;
                report.DataMember = dataView.Table.TableName;

                report.PaperKind = AppSettings.Default.DefaultPaperKind;
                report.PageHeight = ((TelreRoReport)(object)report).DefaultPageHeight;
                report.PageWidth = ((TelreRoReport)(object)report).DefaultPageWidth;
                ((TelreRoReport)(object)report).SizeControlsToFitWidth();

                if (report.ToString().Contains("ClassRoster") && 
                    ClassRosterReport.SetReportOptions(report, option) == DialogResult.Cancel) return;

                ReportPrintTool printTool = new ReportPrintTool(report, trackPageCount: false);
                // PreviewForm_FormClosed disposes the preview form when it closes.
                printTool.PreviewForm.FormClosed += new System.Windows.Forms.FormClosedEventHandler(PreviewForm_FormClosed);

                ((PrintPreviewFormExBase)printTool.PreviewForm).SaveState = UserControls.Reports.ReportUserControl.SaveReportState;

                printTool.ShowPreview();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        /// <summary>
        /// Returns true for a form without changes and otherwise saves it. SaveClassSessionForm's
        /// result is passed on, so report and reminder actions stop when the save fails.
        /// </summary>
        static bool formIsSaved(object sender)
        {
            ClassSessionForm classSessionForm = (ClassSessionForm)sender;
            if (classSessionForm.IsDirty)
            {
                if (!SaveClassSessionForm(classSessionForm)) return false;
            }

            return true;
        }

        /// <summary>
        /// Loads the version list for the selected course, sorted by ascending COURSEVERSION, and
        /// binds it to the form. With setDefault and at least one version, the record takes the
        /// highest version, because DefaultView.ToTable copies rows in view order. For example,
        /// versions 1, 2 and 3 give RowCount 3, index 2 and version 3.
        /// </summary>
        public static void SetCourseVersionDataSource(ClassSessionForm classSessionForm, bool setDefault)
        {
            CourseDocumentVersions versions = new CourseDocumentVersions();
            versions.Where.COURSE_ID.Value = classSessionForm.SelectedCourseID;
            versions.Where.COURSE_ID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
            versions.Query.Load();
            versions.Sort = "COURSEVERSION ASC";

            classSessionForm.VersionDataSource = versions;

            if (setDefault && versions.RowCount > 0)
            {
                ((ClassSessions)classSessionForm.DataSource).CourseVersion = Convert.ToInt32(versions.DefaultView.ToTable().Rows[versions.RowCount-1]["COURSEVERSION"]);
            }
        }
    }
}
