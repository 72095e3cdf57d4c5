/*
 * Drives the course editor window, from the catalog's new, open and edit events through loading,
 * binding, validating and saving one course record. A course opened for editing is read from the
 * catalog's current row, along with its active-personnel assignments, attachments and version
 * history. A new course starts as a fresh row with default values. The combo boxes are filled only
 * after the course is set, because trainer loading reads it. Saving writes the course, then its
 * attachments, then makes sure a first version record exists. Version-history events open a
 * separate version presenter or delete versions together with their related class sessions and
 * transcript entries.
 */
using System;
using System.Collections;
using System.Data;
using System.Windows.Forms;
using TelreRo.Common;
using TelreRo.Common.Forms;
using TelreRo.TrainingManager.BLL;
using TelreRo.TrainingManager.BLL.SelectionFields;
using TelreRo.TrainingManager.DAL;
using TelreRo.TrainingManager.Forms;
using TelreRo.TrainingManager.UserControls;
using MyGeneration.dOOdads;
namespace TelreRo.TrainingManager.Presenters
{
    class CourseFormPresenter
    {
        /// <summary>
        /// Held statically, so each construction reassigns it and adds another set of handlers to
        /// the catalog view's events.
        /// </summary>
        private static CourseCatalogView courseCatalogView;
        public CourseFormPresenter()
        {
            courseCatalogView = Program.MainView.CourseCatalogView;
            courseCatalogView.NewCourseClicked += new System.EventHandler(CourseCatalogView_NewCourseClicked);
            courseCatalogView.CourseClicked += new System.EventHandler(CourseCatalogView_CourseClicked);
            // Clicking a course and choosing edit both go to the same handler, so both open the
            // form in Edit mode.
            courseCatalogView.EditCourseClicked += new System.EventHandler(CourseCatalogView_CourseClicked);
        }
        private void CourseCatalogView_CourseClicked(object sender, System.EventArgs e)
        {
            openCourseForm(FormMode.Edit);
        }
        private void CourseCatalogView_NewCourseClicked(object sender, System.EventArgs e)
        {
            openCourseForm(FormMode.New);
        }
        private void courseForm_SaveAndCloseClicked(object sender, System.EventArgs e)
        {
            // The sender must be the CourseForm itself, and e must be a CourseSaveEventArgs, or
            // the cast below throws.
            CourseForm courseForm = (CourseForm)sender;
            if (SaveCourseForm(courseForm))
            {
                // The dirty flag is cleared only after a successful save; on failure the form
                // keeps its unsaved state and stays open.
                courseForm.IsDirty = false;
                if (((CourseSaveEventArgs)e).CloseAfterSave)
                {
                    courseForm.Close();
                }
                // The catalog row is refreshed after the optional Close; the course ID and
                // category are still read from the form's data source, which was saved with the ID
                // it now holds.
                CourseCatalogPresenter.UpdateRowByDbKey(courseForm.DataSource.CourseID, courseForm.DataSource.CourseCategory_ID);
            }
        }
        private void courseForm_NewCourseCategoryEntered(object sender, System.EventArgs e)
        {
            // The category dialog is prefilled with the text typed into the course form's category
            // box.
            CourseCategoryForm frm = new CourseCategoryForm();
            frm.CourseCategoryText = ((CourseForm)sender).CourseCategoryText;
            if (frm.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The category combo is rebound before its value is set, so the newly added
                // category row exists in the list when it is selected.
                int newCategoryID = CourseCatalogPresenter.AddCourseCategory(frm);
                bindCourseCategoryComboBox((CourseForm)sender);
                ((CourseForm)sender).CourseCategoryText = frm.CourseCategoryText;
                ((CourseForm)sender).SetCourseCategoryValue(newCategoryID);
            }
            else
            {
                ((CourseForm)sender).CourseCategoryText = string.Empty;
            }
        }
        /// <summary>
        /// Sets grid ID 11 and the assignment item and record types, then builds the columns; the
        /// returned empty entity is queried and bound by the caller only in Edit mode.
        /// </summary>
        private static RequiredCoursesAllDistinct configureCoursesAssignmentsGrid(CourseForm courseForm)
        {
            courseForm.TrainingPlanControl.Grid.GridID = 11;
            courseForm.TrainingPlanControl.Grid.GridItemType = "Assignment";
            courseForm.TrainingPlanControl.Grid.RecordType = "RequiredCoursesAllDi";
            courseForm.TrainingPlanControl.Grid.SetColumns();
            return new RequiredCoursesAllDistinct();
        }
        /// <summary>
        /// Mode must be set before this runs, because it picks between a new row with defaults and
        /// a database load keyed by the catalog's current row.
        /// </summary>
        private static void bindControlValues(CourseForm courseForm)
        {
            Courses course = new Courses();
            RequiredCoursesAllDistinct courseAssignments = configureCoursesAssignmentsGrid(courseForm);
            if (courseForm.Mode == FormMode.New)
            {
                // A new course gets status ID 15, recertification requirement 0, the catalog's
                // selected category and automatic barcode; attachments get only a record type
                // because there is no CourseID yet.
                course.AddNew();
                course.Status_ID = 15;
                course.RecertificationRequirement_ID = 0;
                course.CourseCategory_ID = CourseCatalogPresenter.SelectedCourseCategoryID;
                course.AutoBarcode = true;
                courseForm.FileAttachmentsControl.RecordType = "Course";
            }
            else
            {
                // The course key comes from the catalog CurrencyManager's current DataRowView,
                // turned into text and then parsed, so a row without a numeric CourseID throws
                // here.
                course.Where.CourseID.Value = System.Convert.ToInt32(((DataRowView)CourseCatalogPresenter.CurrencyManager.Current)["CourseID"].ToString());
                course.Where.CourseID.Operator = WhereParameter.Operand.Equal;
                course.Query.Load();
                // Assignments are limited to this course AND personnel whose status is not the
                // text "Inactive", then shown in local time rather than the stored UTC.
                courseAssignments.Where.COURSEID.Value = course.CourseID;
                courseAssignments.Where.COURSEID.Operator = WhereParameter.Operand.Equal;
                courseAssignments.Where.COURSEID.Conjuction = WhereParameter.Conj.And;
                courseAssignments.Where.PERSONNELSTATUS.Value = "Inactive";
                courseAssignments.Where.PERSONNELSTATUS.Operator = WhereParameter.Operand.NotEqual;
                courseAssignments.Where.PERSONNELSTATUS.Conjuction = WhereParameter.Conj.And;
                courseAssignments.Query.Load();
                courseAssignments.ConvertUTCToLocalTime();
                courseForm.TrainingPlanDataSource = courseAssignments;
                courseForm.FileAttachmentsControl.RecordType = "Course";
                // In Edit mode the attachment control is tied to the loaded CourseID before Build,
                // so it can show files already stored for this course.
                courseForm.FileAttachmentsControl.RecordNumber = course.CourseID;
                courseForm.FileAttachmentsControl.Build();
            }
            // Assigned last, so that bindTrainerComboBox, called after this method, sees the
            // loaded or new course.
            courseForm.DataSource = course;
        }
        /// <summary>
        /// All four lists are rebuilt from the database on every call; none is cached between
        /// forms.
        /// </summary>
        private static void bindComboBoxSelections(CourseForm courseForm)
        {
            bindCourseCategoryComboBox(courseForm);
            bindTrainerComboBox(courseForm);
            bindCourseStatusComboBox(courseForm);
            bindLocationsComboBox(courseForm);
        }
        /// <summary>
        /// Static, so each call replaces the list held here for the last form bound.
        /// </summary>
        private static PickListValues locations;
        /// <summary>
        /// Loads pick list 5 and adds a row with a DBNull key and empty text, so the combo can show
        /// no location. Sorting by DisplayText puts that empty-text row first.
        /// </summary>
        private static void bindLocationsComboBox(CourseForm courseForm)
        {
            locations = new PickListValues();
            locations.Where.PickList_ID.Value = 5;
            locations.Where.PickList_ID.Operator = WhereParameter.Operand.Equal;
            locations.Query.Load();
            DataRow newRow = locations.DefaultView.Table.NewRow();
            newRow["PickListValueID"] = System.DBNull.Value;
            newRow["DisplayText"] = string.Empty;
            locations.DefaultView.Table.Rows.Add(newRow);
            locations.Sort = "DisplayText ASC";
            courseForm.Locationdatasource = locations;
        }
        private static void bindCourseStatusComboBox(CourseForm courseForm)
        {
            // The status choices come from pick list 4 through the shared helper rather than a
            // hand-built query.
            courseForm.CourseStatusDataSource = PickListValues.PickListDataSource(4, false);
        }
        private static PersonnelSelectionValues personnelData;
        private static void bindTrainerComboBox(CourseForm courseForm)
        {
            personnelData = new PersonnelSelectionValues();
            // Only an existing course with a non-null DefaultTrainer_ID loads active trainers with
            // that ID passed in; a new course, or one with no default trainer, loads the Employees
            // scope.
            if (courseForm.Mode == FormMode.Edit && !courseForm.DataSource.IsColumnNull("DefaultTrainer_ID"))
            {
                personnelData.LoadActiveTrainers(courseForm.DataSource.DefaultTrainer_ID);
            }
            else
            {
                personnelData.Load(PersonnelScope.Employees);
            }
            // Same blank-row pattern as locations: a DBNull PersonnelID with empty text, which
            // sorts ahead of every named person.
            DataRow newRow = personnelData.DefaultView.Table.NewRow();
            newRow["PersonnelID"] = System.DBNull.Value;
            newRow["PersonnelNameAndNumber"] = string.Empty;
            personnelData.DefaultView.Table.Rows.Add(newRow);
            personnelData.Sort = "PersonnelNameAndNumber ASC";
            courseForm.TrainerDataSource = personnelData;
        }
        private static CourseCategory courseCategories;
        /// <summary>
        /// Also called again after a new category is added, so the form's list picks up the new
        /// row; a blank DBNull row lets the combo show no category.
        /// </summary>
        private static void bindCourseCategoryComboBox(CourseForm courseForm)
        {
            courseCategories = new CourseCategory();
            courseCategories.LoadAll();
            DataRow newRow = courseCategories.DefaultView.Table.NewRow();
            newRow["CourseCategoryID"] = System.DBNull.Value;
            newRow["CourseCategoryName"] = string.Empty;
            courseCategories.DefaultView.Table.Rows.Add(newRow);
            courseCategories.Sort = "CourseCategoryName ASC";
            courseForm.CourseCategoryDataSource = courseCategories;
        }
        /// <summary>
        /// Returns false only when the user cancels. The check runs just for an Edit-mode course
        /// whose title changed. For example, a renamed course with 3 transcript entries shows a
        /// dialog saying it is in use in 3 existing Transcript records. A count of 0, or any dialog
        /// result other than Cancel, lets the save go ahead.
        /// </summary>
        private static bool changesAreValidated(CourseForm courseForm)
        {
            if (courseForm.Mode == FormMode.Edit && courseForm.DataSource.CourseTitleChanged)
            {
                Hashtable change = new Hashtable();
                change.Add(courseForm.DataSource.CourseID, courseForm.DataSource.CourseID);    // fake there is not a changed ID
                // The count helper takes a table of course IDs, so the single course is wrapped in
                // a Hashtable with its own ID as both key and value.
                int transcriptRelatedCount = BLL.Courses.CountRelatedTranscriptEntries(change);
                if (transcriptRelatedCount > 0)
                {
                    string cannotSave = "Update related records?";
                    string warning = "This master Course record is in use in " +
                                     transcriptRelatedCount.ToString() +
                                     " existing Transcript records. If you continue with this change, all related records will display the updated Course Title." +
                                     System.Environment.NewLine + System.Environment.NewLine +
                                     "Do you want to continue with this update to the Course Title and all related records?";
                    DialogResult result;
                    // The delete-confirmation dialog is reused as a yes/cancel prompt: its delete
                    // button text is replaced and its set-inactive button is hidden.
                    using (ConfirmRecordDelete confirm = new ConfirmRecordDelete(KZDialogType.Information))
                    {
                        confirm.HeaderText = warning;
                        confirm.HeaderSummaryText = cannotSave;
                        confirm.DeleteAllButtonText = "Yes, continue with change.";
                        confirm.DisplaySetInactiveButton(false);
                        result = confirm.ShowDialog();
                    }
                    if (result == DialogResult.Cancel)
                    {
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>
        /// Returns true only when the course and its attachments are saved. Known business errors
        /// are shown to the user and return false; any other exception from Save propagates to the
        /// caller.
        /// </summary>
        public static bool SaveCourseForm(CourseForm courseForm)
        {
            // Runs the child controls' validation first, so values still being edited are
            // committed to the bound course before the title-change check and the save read it.
            courseForm.ValidateChildren();
            if (!changesAreValidated(courseForm))
            {
                return false;
            }
            // For a new course, the CourseID read by the following steps is available only once
            // this save has succeeded.
            try
            {
                courseForm.DataSource.Save();
            }
            catch (BLL.InvalidCourseNumberException)
            {
                TelreRo.Common.Forms.MessageBoxInformation.Show("The course number already exists. Please enter a unique course number.",
                "Duplicate course number");
                return false;
            }
            catch (BLL.MissingCourseNumberException)
            {
                TelreRo.Common.Forms.MessageBoxInformation.Show("The course number has not been entered. Please enter a course number or set it to Automatic.",
                    "Missing course number");
                return false;
            }
            catch (BLL.TrainingRecordAccessDeniedException)
            {
                BLL.Authorization.DisplayAccessDeniedMessage();
                return false;
            }
            try
            {
                // Attachments are saved after the course, so a new course's freshly assigned
                // CourseID can be used as their record number.
                courseForm.FileAttachmentsControl.RecordType = "Course";
                courseForm.FileAttachmentsControl.RecordNumber = courseForm.DataSource.CourseID;
                courseForm.FileAttachmentsControl.Save();
            }
            catch (TelreRo.Common.FileInUseException)
            {
                string message = "File in use.";
                TelreRo.Common.Forms.MessageBoxInformation.Show("A file attachment is in use by another application. Please close the file and try again.",
                    message);
                return false;
            }
            // An empty version grid means no history was bound, which is always the case for a new
            // course, since history is loaded only in Edit mode. A version 1 row is then created,
            // dated today with retraining required, unless one already exists for the course.
            if (courseForm.VersionHistoryControl.CourseVersionHistoryGrid.GridView.RowCount == 0)
            {
                CourseVersionHistory version = new CourseVersionHistory();
                version.Where.Course_ID.Value = courseForm.DataSource.CourseID;
                version.Where.CourseVersion.Value = 1;
                version.Query.Load();
                if (version.RowCount == 0)
                {
                    version.AddNew();
                    version.Course_ID = courseForm.DataSource.CourseID;
                    version.CourseVersion = 1;
                    version.EffectiveDate = System.DateTime.Today;
                    version.RetrainingRequired = true;
                    version.Save();
                }
            }
            return true;		// save was successfull
        }
        private static bool deleteInactiveAssignments(CourseForm courseForm)
        {
            DialogResult result = DialogResult.Yes;
            if (courseForm.DataSource.RelatedAssignmentsCount > 0 && courseForm.DataSource.Status_ID != 15)
            {
                string warning = "Delete related assignments?";
                result = TelreRo.Common.Forms.MessageBoxYesNoQuestion.Show("This course has related Training Assignments." + System.Environment.NewLine +
                    "By setting the course status to 'Inactive', the related Training 'Assignments' will be permanently deleted." + System.Environment.NewLine +
                    "Completed training for the course will not be deleted, and will continue to be displayed on Transcripts," + System.Environment.NewLine +
                    "but required training reports will no longer display any Assignments for this course." + System.Environment.NewLine + System.Environment.NewLine +
                    "Do you want to set the course to 'Inactive' and delete all related Training Assignments?", warning);
            }
            return result == DialogResult.Yes;
        }
        /// <summary>
        /// For a new course an unlicensed install stops here when the trial limit for "Courses" is
        /// reached. Mode is set before binding because binding branches on it, and the finally
        /// block restores the cursor even if setup throws.
        /// </summary>
        private void openCourseForm(FormMode mode)
        {
            if (mode == FormMode.New && !Program.IsLicensed() && Program.TrialExceeded("Courses"))
            {
                return;
            }
            System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
            try
            {
                CourseForm courseForm = new CourseForm();
                SetFormSecurity(courseForm);
                courseForm.Mode = mode;
                courseForm.SaveAndCloseClicked += new System.EventHandler(courseForm_SaveAndCloseClicked);
                bindControlValues(courseForm);
                bindComboBoxSelections(courseForm);
                courseForm.Text = courseForm.DataSource.CourseDisplayValue;
                courseForm.Show();
                courseForm.NewCourseCategoryEntered += new System.EventHandler(courseForm_NewCourseCategoryEntered);
                // The version grid gets ID 5 and its record type, then its columns, before any
                // data source is given to it.
                courseForm.VersionHistoryControl.CourseVersionHistoryGrid.GridID = 5;
                courseForm.VersionHistoryControl.CourseVersionHistoryGrid.GridItemType = "Course Version";
                courseForm.VersionHistoryControl.CourseVersionHistoryGrid.RecordType = "CourseVersionHistory";
                courseForm.VersionHistoryControl.CourseVersionHistoryGrid.SetColumns();
                if (mode == FormMode.Edit)
                {
                    configureVersionHistoryDataSource(courseForm);
                    // Marks the course row's loaded values as unchanged after binding, so later
                    // change tracking, such as the title check, starts from the loaded state.
                    courseForm.DataSource.AcceptChanges();
                }
                courseForm.VersionHistoryControl.NewCourseVersionClicked += new System.EventHandler(VersionHistoryControl_NewCourseVersionClicked);
                courseForm.VersionHistoryControl.EditCourseVersionClicked += new System.EventHandler(VersionHistoryControl_EditCourseVersionClicked);
                courseForm.VersionHistoryControl.DeleteCourseVersionClicked += new System.EventHandler(VersionHistoryControl_DeleteCourseVersionClicked);
                courseForm.VersionHistoryControl.Grid.FillColumnsEvenly();
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }
        /// <summary>
        /// Loads every version of the course, sorted by version number ascending, for the version
        /// history control.
        /// </summary>
        private static void configureVersionHistoryDataSource(CourseForm courseForm)
        {
            CourseVersionHistory courseVersionHistory = new CourseVersionHistory();
            courseVersionHistory.Where.Course_ID.Value = courseForm.DataSource.CourseID;
            courseVersionHistory.Where.Course_ID.Operator = WhereParameter.Operand.Equal;
            courseVersionHistory.Query.Load();
            courseVersionHistory.Sort = "CourseVersion ASC";
            CourseVersionHistory newVersionHistory = courseVersionHistory;
            courseForm.VersionHistoryControl.DataSource = newVersionHistory;
        }
        /// <summary>
        /// Administrator functions are enabled when the current user is either a training records
        /// administrator or a system administrator.
        /// </summary>
        private void SetFormSecurity(CourseForm courseForm)
        {
            courseForm.AllowTrainingRecordsAdministratorFunctions(Personnel.CurrentUser.IsTrainingRecordsAdministrator || TelreRo.TrainingManager.BLL.Personnel.CurrentUser.IsSystemAdministrator);
        }
        /// <summary>
        /// Returns the CourseVersionID of the first loaded row for the course, or -1 when the
        /// course has no version rows.
        /// </summary>
        private int getVersionHistoryRecordID(int courseID)
        {
            CourseVersionHistory courseVersionHistory = new CourseVersionHistory();
            courseVersionHistory.Where.Course_ID.Value = courseID;
            courseVersionHistory.Where.Course_ID.Operator = WhereParameter.Operand.Equal;
            courseVersionHistory.Query.Load();
            return courseVersionHistory.RowCount > 0 ? courseVersionHistory.CourseVersionID : -1;
        }
        /// <summary>
        /// The sender is the grid's selected-row collection. Modify rights are checked before any
        /// prompt, so a user without them only sees the access-denied message.
        /// </summary>
        private void VersionHistoryControl_DeleteCourseVersionClicked(object sender, System.EventArgs e)
        {
            try
            {
                BLL.Authorization.CheckModifyPriviliges();
            }
            catch (BLL.TrainingRecordAccessDeniedException)
            {
                BLL.Authorization.DisplayAccessDeniedMessage();
                return;
            }
            // The related counts are summed over every selected row. For example, 2 class sessions
            // and 5 transcript entries show "There are 2 Class Sessions, and 5 transcript entries"
            // in a warning dialog. With none, a plain yes/no prompt is shown, and its No is turned
            // into Cancel.
            DialogResult result = DialogResult.No;
            int transcriptRelatedCount = getRelatedTranscriptCount(sender);
            int classSessionRelatedCount = getRelatedClassSessionCount(sender);
            if (transcriptRelatedCount + classSessionRelatedCount > 0)
            {
                string warning = "Delete related records?";
                string message = "There are " + classSessionRelatedCount.ToString() +
                                 " Class Sessions, and " +
                                          transcriptRelatedCount.ToString() +
                                          " transcript entries related to the selected master Course Version record(s). If you delete the selected master Course Version(s), all related Class Sessions and Transcript entries will also be deleted." +
                                          System.Environment.NewLine + System.Environment.NewLine +
                                          "Are you sure you want to delete the selected Course Version record(s) and all related Class Sessions and Transcript entries?";
                using (ConfirmRecordDelete confirm = new ConfirmRecordDelete(KZDialogType.Warning))
                {
                    confirm.HeaderText = message;
                    confirm.HeaderSummaryText = warning;
                    confirm.DisplaySetInactiveButton(false);
                    confirm.DeleteAllButtonText = "Yes, delete the Course Version and related training records.";
                    result = confirm.ShowDialog();
                }
            }
            else
            {
                result = MessageBoxYesNoQuestion.Show("Are you sure you want to delete the selected course version(s)?", "Confirm delete");
                if (result == DialogResult.No)
                {
                    result = DialogResult.Cancel;
                }
            }
            try
            {
                // Deletion runs only on Yes. Each selected version is reloaded by its ID and
                // deleted with its related records only when exactly one row matches. The owning
                // course form is then found through the first selected row's grid and its history
                // is refreshed.
                if (result == DialogResult.Yes)
                {
                    foreach (DataGridViewRow row in ((DataGridViewSelectedRowCollection)sender))
                    {
                        int courseVersionID = System.Convert.ToInt32(((DataRowView)row.DataBoundItem).Row["CourseVersionID"]);
                        CourseVersionHistory courseVersionHistory = new CourseVersionHistory();
                        courseVersionHistory.Where.CourseVersionID.Value = courseVersionID;
                        courseVersionHistory.Where.CourseVersionID.Operator = WhereParameter.Operand.Equal;
                        courseVersionHistory.Query.Load();
                        if (courseVersionHistory.RowCount == 1)
                        {
                            courseVersionHistory.DeleteRelatedRecords();
                            courseVersionHistory.MarkAsDeleted();
                            courseVersionHistory.Save();
                        }
                    }
                    ((CourseForm)((DataGridViewSelectedRowCollection)sender)[0].DataGridView.TopLevelControl).RefreshCourseVersionHistoryDataSource();
                }
            }
            catch (BLL.TrainingRecordAccessDeniedException)
            {
                BLL.Authorization.DisplayAccessDeniedMessage();
            }
        }
        /// <summary>
        /// Adds up, for each selected version row, the enrolled-student rows whose course ID and
        /// version both match. Only the two key columns are fetched, since only the row count is
        /// used.
        /// </summary>
        private int getRelatedTranscriptCount(object Sender)
        {
            int count = 0;
            foreach (DataGridViewRow row in (DataGridViewSelectedRowCollection)Sender)
            {
                int version = System.Convert.ToInt32(((DataRowView)row.DataBoundItem).Row["CourseVersion"]);
                int id = System.Convert.ToInt32(((DataRowView)row.DataBoundItem).Row["Course_ID"]);
                EnrolledStudentsView enrolledStudents = new EnrolledStudentsView();
                enrolledStudents.Query.AddResultColumn("COURSEID");
                enrolledStudents.Query.AddResultColumn("COURSEVERSION");
                enrolledStudents.Where.COURSEID.Value = id;
                enrolledStudents.Where.COURSEID.Operator = WhereParameter.Operand.Equal;
                enrolledStudents.Where.COURSEID.Conjuction = WhereParameter.Conj.And;
                enrolledStudents.Where.COURSEVERSION.Value = version;
                enrolledStudents.Where.COURSEVERSION.Operator = WhereParameter.Operand.Equal;
                enrolledStudents.Where.COURSEVERSION.Conjuction = WhereParameter.Conj.And;
                enrolledStudents.Query.Load();
                count += enrolledStudents.RowCount;
            }
            return count;
        }
        /// <summary>
        /// Counts class sessions per selected version in the same way, matching both Course_ID and
        /// CourseVersion and fetching only those two columns.
        /// </summary>
        private int getRelatedClassSessionCount(object Sender)
        {
            int count = 0;
            foreach (DataGridViewRow row in (DataGridViewSelectedRowCollection)Sender)
            {
                int version = System.Convert.ToInt32(((DataRowView)row.DataBoundItem).Row["CourseVersion"]);
                int id = System.Convert.ToInt32(((DataRowView)row.DataBoundItem).Row["Course_ID"]);
                ClassSessions classSessions = new ClassSessions();
                classSessions.Query.AddResultColumn("Course_ID");
                classSessions.Query.AddResultColumn("CourseVersion");
                classSessions.Where.Course_ID.Value = id;
                classSessions.Where.Course_ID.Operator = WhereParameter.Operand.Equal;
                classSessions.Where.Course_ID.Conjuction = WhereParameter.Conj.And;
                classSessions.Where.CourseVersion.Value = version;
                classSessions.Where.CourseVersion.Operator = WhereParameter.Operand.Equal;
                classSessions.Where.CourseVersion.Conjuction = WhereParameter.Conj.And;
                classSessions.Query.Load();
                count += classSessions.RowCount;
            }
            return count;
        }
        /// <summary>
        /// Here the sender is a single grid row. Its top-level control is taken as the course form,
        /// and the version editor is opened on that row's CourseVersionID.
        /// </summary>
        private void VersionHistoryControl_EditCourseVersionClicked(object sender, System.EventArgs e)
        {
            CourseForm courseForm = (CourseForm)((DataGridViewRow)sender).DataGridView.TopLevelControl;
            int courseVersionID = System.Convert.ToInt32(((DataRowView)((DataGridViewRow)sender).DataBoundItem).Row["CourseVersionID"]);
            CourseVersionHistoryFormPresenter courseVersionFormPresenter = new CourseVersionHistoryFormPresenter(courseForm.DataSource.CourseID, courseVersionID);
            // When the version editor reports a save, the course form's history grid is refreshed.
            courseVersionFormPresenter.CourseVersionSaved += new System.EventHandler(versionHistoryFormPresenter_CourseVersionSaved);
            courseVersionFormPresenter.OpenForm(courseForm);
        }
        /// <summary>
        /// The sender is the course form. It is saved first, and a failed save cancels the new
        /// version.
        /// </summary>
        private void VersionHistoryControl_NewCourseVersionClicked(object sender, System.EventArgs e)
        {
            CourseForm courseForm = (CourseForm)sender;
            if (!SaveCourseForm(courseForm))
            {
                return;
            }
            CourseVersionHistoryFormPresenter courseVersionFormPresenter;
            // An empty grid means the save just above may have created version 1. In that case the
            // editor opens on that record's ID, or on -1 if none is found, instead of starting a
            // new version.
            if (courseForm.VersionHistoryControl.CourseVersionHistoryGrid.GridView.Rows.Count == 0)
            {
                int courseVersionID = getVersionHistoryRecordID(courseForm.DataSource.CourseID);
                courseVersionFormPresenter = new CourseVersionHistoryFormPresenter(courseForm.DataSource.CourseID, courseVersionID);
            }
            else
            {
                courseVersionFormPresenter = new CourseVersionHistoryFormPresenter(courseForm.DataSource.CourseID);
            }
            courseVersionFormPresenter.CourseVersionSaved += new System.EventHandler(versionHistoryFormPresenter_CourseVersionSaved);
            courseVersionFormPresenter.OpenForm(courseForm);
        }
        /// <summary>
        /// The cast expects the saved version form's Owner to be the course form that opened it.
        /// </summary>
        private void versionHistoryFormPresenter_CourseVersionSaved(object sender, System.EventArgs e)
        {
            ((CourseForm)((CourseVersionForm)sender).Owner).RefreshCourseVersionHistoryDataSource();
        }
    }
}
