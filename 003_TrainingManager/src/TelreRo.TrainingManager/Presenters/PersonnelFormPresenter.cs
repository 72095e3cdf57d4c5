/*
 * Opens the personnel edit window from the main view's person list and saves it. The constructor
 * subscribes to the view's new, click and edit events, and each of these leads to openPersonForm.
 * That method builds a PersonnelForm and sets its mode, then binds the record, grids, pick lists
 * and combo boxes. Save and Close runs SavePersonnelForm, which writes the person row first, then
 * the picture, attachments, job roles, job-role summary and system roles, and finally refreshes
 * the list row. The static data-source fields are shared by every instance and are replaced each
 * time a form is bound.
 */
using System;
using System.Linq;
using TelreRo.TrainingManager.BLL;
using TelreRo.TrainingManager.Forms;
using TelreRo.TrainingManager.BLL.SelectionFields;
using System.Data;
using TelreRo.TrainingManager.UserControls.Personnel;
using System.IO;
using TelreRo.Common.Forms;
using System.Windows.Forms;
using TelreRo.Common.Services;

namespace TelreRo.TrainingManager.Presenters
{
    /// <summary>
    /// One presenter serves every personnel form opened from the view; per-form state lives on the
    /// form itself, such as Mode and TrainingPlanLoaded.
    /// </summary>
    class PersonnelFormPresenter
    {

        /// <summary>
        /// These statics are overwritten on each bind, so after several forms are open they point
        /// at the data sources of the last form bound.
        /// </summary>
        private static PersonnelView personnelView;
        private static PersonnelGroups personnelGroups;
        private static PersonnelSelectionValues supervisor;
        private static ClassificationView personnelClassification;
        private static PickListValues jobRoles;
        private static PickListValues systemRoles;
        /// <summary>
        /// When true, edit forms skip loading the assignments grid while binding and load it
        /// instead when the form raises AssignmentsTabLayout.
        /// </summary>
        private static bool delayAssignmentLoadOnStartup = false;
        private MessageBoxService _messageBoxService;

        #region Constructor

        /// <summary>
        /// Reads record counts once, here, so the delay decision does not change while the
        /// presenter lives.
        /// </summary>
        public PersonnelFormPresenter()
        {
            _messageBoxService = new MessageBoxService();
            personnelView = Program.MainView.PersonnelView;
            personnelView.NewPersonClicked += new EventHandler(PersonnelView_NewPersonClicked);
            personnelView.PersonClicked += new EventHandler(PersonnelView_PersonClicked);
            // A plain click and an explicit edit share one handler, so both open the selected
            // person in Edit mode.
            personnelView.EditPersonClicked += new EventHandler(PersonnelView_PersonClicked);
            
            // The comparisons are strict: 80 groups gives true whatever the template count, 50
            // groups with 600 template items also gives true, and exactly 75 groups with 500 items
            // gives false.
            delayAssignmentLoadOnStartup = (PersonnelGroups.TotalRecordCount > 75 || TrainingTemplateItems.TotalRecordCount > 500);
        }

        void PersonnelView_PersonClicked(object sender, EventArgs e)
        {
            openPersonForm(FormMode.Edit);
        }
        void PersonnelView_NewPersonClicked(object sender, EventArgs e)
        {
            openPersonForm(FormMode.New);

        }


        #endregion
        #region Get Personnel Records

        /// <summary>
        /// Builds an unsaved record with defaults; the group comes from the group currently
        /// selected in the view's tree.
        /// </summary>
        private Personnel GetNewPersonnelRecord()
        {
            Personnel person = new Personnel();
            // AddNew creates the row that the following property assignments write into, so it
            // must come first.
            person.AddNew();
            person.AutoBarcode = true;
            person.Classification_ID = (int)ClassificationType.Employee;
            person.Status_ID = (int)PersonnelStatus.Active;
            person.HireDate = DateTime.Today;
            person.IsSupervisor = false;
            person.IsTrainer = false;
            person.ExcludeFromAssignments = false;
            person.PersonnelGroup_ID = personnelView.PersonnelTreeView.SelectedGroupID;
            person.PASSWORDHASH = null;

            return person;
        }
        /// <summary>
        /// Returns null when the list has no current row or when the database query finds no row
        /// for that ID; openPersonForm reports both cases with one message.
        /// </summary>
        private Personnel GetExistingPersonnelRecord()
        {
            if (PersonnelListPresenter.CurrencyManager.Current == null)
                return null;

            // Only the ID is taken from the list row; the record itself is reloaded so the form
            // edits current database values.
            object personnelid = ((DataRowView)PersonnelListPresenter.CurrencyManager.Current)["PersonnelID"];

            Personnel person = new Personnel();
            person.Where.PersonnelID.Value = Convert.ToInt32(personnelid);
            person.Where.PersonnelID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
            if (!person.Query.Load())
                return null;
            return person;
        }
        
        #endregion
        #region Bind Forms

        /// <summary>
        /// DataSource is set first because loadAssignmentsTab reads DataSource.PersonnelID, and
        /// bindSupervisorComboBox, called later, reads it as well.
        /// </summary>
        private static void bindControlValues(PersonnelForm personnelForm, Personnel person)
        {
            personnelForm.DataSource = person;
            TranscriptView transcriptView = configureTranscriptGrid(personnelForm);
            RequiredCourses_All requiredCourses = configureRequiredCoursesGrid(personnelForm);
            // New forms skip assignments, pictures and attachments here; SavePersonnelForm gives
            // the picture navigator and attachments their record number after the row is saved.
            if (personnelForm.Mode == FormMode.Edit)
            {
                if (!PersonnelFormPresenter.delayAssignmentLoadOnStartup)
                    loadAssignmentsTab(personnelForm);

                personnelForm.PersonPictureNavigator.RecordNumber = person.PersonnelID;
                personnelForm.PersonPictureNavigator.RecordType = "Person";
                personnelForm.PersonPictureNavigator.Build();

                personnelForm.FileAttachments.RecordNumber = person.PersonnelID;
                personnelForm.FileAttachments.Build();
            }

            transcriptView.Where.PERSONNELID.Value = person.PersonnelID;
            transcriptView.Where.PERSONNELID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
            // The transcript is filtered to this person in both modes.
            transcriptView.Query.Load();

            // Both adjustments run on the loaded rows before the grid is bound, so the grid shows
            // the adjusted data.
            transcriptView.UpdateCompletionDateBasedOnStatus();
            transcriptView.AddBeginDateColumn();

            personnelForm.TranscriptDataSource = transcriptView;

            jobRoles = new PickListValues();
            jobRoles.Where.PickList_ID.Value = (int)PickLists.JobRole;
            jobRoles.Where.PickList_ID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
            jobRoles.Query.Load();
            // Only job roles are sorted; system roles keep the order returned by the query.
            jobRoles.Sort = "SortValue";
            personnelForm.JobRolesDataSource = jobRoles;
            
            systemRoles = new PickListValues();
            systemRoles.Where.PickList_ID.Value = (int)PickLists.SystemRoles;
            systemRoles.Where.PickList_ID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
            systemRoles.Query.Load();
            personnelForm.SystemRolesDataSource = systemRoles;
        }
        /// <summary>
        /// Sets the grid's identity and columns before any data is bound, and returns a new, empty
        /// business object.
        /// </summary>
        private static RequiredCourses_All configureRequiredCoursesGrid(PersonnelForm personnelForm)
        {
            personnelForm.TrainingPlanControl.Grid.GridID = 10; // GridID
            personnelForm.TrainingPlanControl.Grid.GridItemType = "Assignment"; // GridItemType
            personnelForm.TrainingPlanControl.Grid.RecordType = "RequiredCoursesAll";
            personnelForm.TrainingPlanControl.Grid.SetColumns();
            return new RequiredCourses_All();
        }
        /// <summary>
        /// Same pattern as the required-courses grid, for the transcript grid, which
        /// bindControlValues then fills.
        /// </summary>
        private static TranscriptView configureTranscriptGrid(PersonnelForm personnelForm)
        {
            personnelForm.TranscriptControl.Grid.GridID = 9; // GridID
            personnelForm.TranscriptControl.Grid.GridItemType = "Training Record"; // GridItemType
            personnelForm.TranscriptControl.Grid.RecordType = "TranscriptView";
            personnelForm.TranscriptControl.Grid.SetColumns();
            return new TranscriptView();
        }
        private static void bindComboBoxSelections(PersonnelForm personForm)
        {
            bindPersonnelGroupComboBox(personForm);
            bindSupervisorComboBox(personForm);

            bindPersonnelStatusComboBox(personForm);
            bindPersonnelClassificationComboBox(personForm);
        }
        private static void bindPersonnelClassificationComboBox(PersonnelForm personForm)
        {
            personnelClassification = new ClassificationView();
            personnelClassification.LoadAll();
            personnelClassification.Sort = "DISPLAYTEXT ASC";
            personForm.PersonnelClassificationDataSource = personnelClassification;
        }
        private static void bindPersonnelStatusComboBox(PersonnelForm personForm)
        {
            personForm.PersonnelStatusDataSource = PickListValues.PickListDataSource((int)PickLists.PersonnelStatus, false);
        }
        /// <summary>
        /// In Edit mode with a supervisor set, the person's current SUPERVISOR_ID is passed to the
        /// load; otherwise the AllActiveSupervisors scope is loaded.
        /// </summary>
        private static void bindSupervisorComboBox(PersonnelForm personForm)
        {
            supervisor = new PersonnelSelectionValues();
            if (personForm.Mode == FormMode.Edit && !personForm.DataSource.IsColumnNull("SUPERVISOR_ID"))
            {
                supervisor.LoadActiveSupervisors(personForm.DataSource.SUPERVISOR_ID);
            }
            else
            {
                supervisor.Load(PersonnelScope.AllActiveSupervisors);
            }
            // The blank row, with a DBNull ID and empty text, lets the user choose no supervisor;
            // it sorts first because an empty name comes before any non-empty name in ascending
            // order.
            DataRow blankRecord = supervisor.DefaultView.Table.NewRow();
            blankRecord["PersonnelID"] = System.DBNull.Value;
            blankRecord["PersonnelNameAndNumber"] = String.Empty;
            supervisor.DefaultView.Table.Rows.Add(blankRecord);
            supervisor.Sort = "PersonnelNameAndNumber ASC";
            personForm.SupervisorDataSource = supervisor;
        }
        /// <summary>
        /// Also called again after a new group is added, which replaces the static list and rebinds
        /// the combo so that the new group appears.
        /// </summary>
        private static void bindPersonnelGroupComboBox(PersonnelForm personForm)
        {
            personnelGroups = new PersonnelGroups();
            personnelGroups.LoadAll();
            // A blank row with a DBNull ID gives the user a no-group choice, as in the supervisor
            // list.
            DataRow blankRecord = personnelGroups.DefaultView.Table.NewRow();
            blankRecord["PersonnelGroupID"] = System.DBNull.Value;
            blankRecord["PersonnelGroupName"] = String.Empty;
            personnelGroups.DefaultView.Table.Rows.Add(blankRecord);
            personnelGroups.Sort = "PersonnelGroupName ASC";
            personForm.PersonnelGroupDataSource = personnelGroups;
        }

        #endregion
        private void personnelForm_SaveAndCloseClicked(object sender, EventArgs e)
        {
            ((PersonnelForm)sender).PersonnelGeneralControl.CommitDateChange();
            // The form closes only when every save step succeeds; on false it stays open with the
            // user's edits.
            if (SavePersonnelForm((PersonnelForm)sender))
                ((PersonnelForm)sender).Close();
        }
        /// <summary>
        /// Each handled failure shows a message and returns false, but steps that already ran stay
        /// saved: if an attachment is in use, the person row and picture are already written.
        /// </summary>
        public static bool SavePersonnelForm(PersonnelForm personnelForm)
        {
            // Validation lets bound controls commit pending edits into DataSource before Save
            // writes it.
            personnelForm.ValidateChildren();
            try
            {
                personnelForm.DataSource.Save();
            }
            catch (InvalidPersonnelNumberException)
            {
                MessageBoxInformation.Show("The personnel number already exists.  Please enter a unique personnel number.", "Duplicate personnel number"); 
                return false;
            }
            catch (DuplicateLoginNameException)
            {
                MessageBoxInformation.Show("The login name already exists.  Please enter a unique login name.", "Duplicate login name.");
                return false;
            }
            catch (MissingFirstAndLastNameException)
            {
                MessageBoxInformation.Show("The first and last name have not been entered.  Please enter a first or last name.", "Missing first and last name.");
                return false;
            }
            catch (MissingPersonnelNumberException)
            {
                MessageBoxInformation.Show("The personnel number has not been entered.  Please enter a personnel number or set it to Automatic.", "Missing personnel number.");
                return false;
            }
            catch (TrainingRecordAccessDeniedException)
            {
                Authorization.DisplayAccessDeniedMessage();
                return false;
            }
            catch (CannotRemoveLastSystemAdministratorException)
            {
                string caption = "Cannot delete or inactivate this user.";
                MessageBoxInformation.Show("You cannot delete or inactivate the last remaining system administrator or the current user.", caption);
                return false;
            }
            catch (AttemptToRemoveLoggedInUserException)
            {
                string caption = "Cannot delete or inactivate this user.";
                MessageBoxInformation.Show("You cannot delete or inactivate the last remaining system administrator or the current user.", caption);
                return false;
            }
            catch (InvalidLoginNameException)
            {
                string caption = "Invalid login name.";
                MessageBoxInformation.Show("Please enter a valid login name.", caption);
                return false;
            }


            // PersonnelID is read after Save, so this also gives newly created people their record
            // number for the picture and attachments.
            personnelForm.PersonPictureNavigator.RecordNumber = personnelForm.DataSource.PersonnelID; 
            personnelForm.PersonPictureNavigator.RecordType = "Person";
            personnelForm.PersonPictureNavigator.Save();
            try
            {
                personnelForm.FileAttachments.RecordNumber = personnelForm.DataSource.PersonnelID;
                personnelForm.FileAttachments.Save();
            }
            catch (TelreRo.Common.FileInUseException)
            {

                string caption = "File in use.";
                MessageBoxInformation.Show("A file attachment is in use by another application. Please close the file and try again.", caption);
                return false;
            }

            // Need to to the job roles first so reports will update correctly
            try 
            { 
                personnelForm.PersonnelGeneralControl.SaveJobRoles(); 
            }
            catch (ApplicationException aex)
            {
                // The record no longer exists, so true is returned and the caller closes the form;
                // any other ApplicationException is caught here too, and the save goes on.
                if (aex.Message.Contains("PersonnelDeletedBeforeSave"))
                    return true;
            }
            // The summary depends on the job roles just saved, so this line must stay after
            // SaveJobRoles.
            personnelForm.DataSource.SetJobRoleSummary();
            try
            {
                personnelForm.PersonnelGeneralControl.SaveSystemRoles();
            }
            catch (CannotRemoveLastSystemAdministratorException)
            {
                string caption = "Cannot remove role.";
                MessageBoxInformation.Show("You cannot remove the system administrator role from the last remaining system administrator.", caption);
                return false;
            }
            catch (InvalidLoginNameException)
            {
                string caption = "Cannot assign system role.";
                MessageBoxInformation.Show("You cannot assign a system role to a user who does not have a Login Name.  Please assign a login name to the user and then assign the role.", caption);
                return false;
            }

            // Cleared only after every step has succeeded.
            personnelForm.IsDirty = false;
            // An empty string form means the group is null; then -1 is passed. For example, a
            // person in group 4 updates the list with 4, and a person with no group uses -1.
            if (!String.IsNullOrEmpty(personnelForm.DataSource.s_PersonnelGroup_ID))
            {
                PersonnelListPresenter.UpdateRowByDbKey(personnelForm.DataSource.PersonnelID, (int)personnelForm.DataSource.PersonnelGroup_ID);
            }
            else
            {
                PersonnelListPresenter.UpdateRowByDbKey(personnelForm.DataSource.PersonnelID, -1);
            }
            return true;

        }
        private void openPersonForm(FormMode mode)
        {
            // Only new records are counted against the trial limit, and only when the program is
            // unlicensed.
            if (mode == FormMode.New && !Program.IsLicensed())
                if (Program.TrialExceeded("Personnel"))
                    return;

            Personnel person = (mode == FormMode.Edit) ? GetExistingPersonnelRecord() : GetNewPersonnelRecord();
            if (person == null)
            {
                _messageBoxService.ShowInformation("The personnel record cannot be opened. It may have been deleted by another user, or is not currently selected.",
                "Cannot open personnel record");
                return;
            }

            // The finally block restores the cursor even when building or binding the form throws.
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                PersonnelForm personForm = new PersonnelForm();
                SetFormSecurity(personForm);
                // Mode must be set before binding, because bindControlValues and
                // bindSupervisorComboBox branch on it.
                personForm.Mode = mode;
                PersonnelListPresenter.SetFormListener(personForm);
                personForm.SaveAndCloseClicked += new EventHandler(personnelForm_SaveAndCloseClicked);
                // Record binding comes before the combo boxes, since the supervisor combo reads
                // the record's SUPERVISOR_ID.
                bindControlValues(personForm, person);
                bindComboBoxSelections(personForm);

                personForm.Text = personForm.DataSource.DisplayNameAndNumber;
                personForm.Show();

                // These handlers are attached after Show; the layout handler then loads the
                // assignments grid on demand.
                personForm.NewPersonnelGroupEntered += new EventHandler(personnelForm_NewPersonnelGroupEntered);
                personForm.AssignmentsTabLayout += new EventHandler(personnelForm_AssignmentsTabLayout);
            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }
        }

        void personnelForm_AssignmentsTabLayout(object sender, EventArgs e)
        {
            PersonnelForm personnelForm = (PersonnelForm)sender;
            // TrainingPlanLoaded is set by loadAssignmentsTab, so repeated layout events load the
            // grid at most once per form.
            if (personnelForm.TrainingPlanLoaded || personnelForm.Mode == FormMode.New) return;
            loadAssignmentsTab(personnelForm);
        }

        private static void loadAssignmentsTab(PersonnelForm personnelForm)
        {
            try
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
                RequiredCourses_All requiredCourses = new RequiredCourses_All();
                // Fills the training plan grid for the person already bound to the form, then
                // marks it loaded.
                requiredCourses.LoadByPersonnelID(personnelForm.DataSource.PersonnelID,true);
                personnelForm.TrainingPlanDataSource = requiredCourses;
                personnelForm.TrainingPlanControl.Grid.FillColumnsEvenly();
                personnelForm.TrainingPlanLoaded = true;
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }
        /// <summary>
        /// Runs when the user types a group name not in the list: a dialog opens with that text
        /// prefilled.
        /// </summary>
        void personnelForm_NewPersonnelGroupEntered(object sender, EventArgs e)
        {
            try
            {
                PersonnelGroupForm newPersonnelGroupForm = new PersonnelGroupForm();
                newPersonnelGroupForm.PersonnelGroupText = ((PersonnelForm)sender).PersonnelGroupText;
                if (newPersonnelGroupForm.ShowDialog() == DialogResult.OK)
                {
                    // After the group is added, the combo is rebound so the new row exists before
                    // it is selected by its ID; on cancel the typed text is cleared instead.
                    int personnelGroupID = PersonnelListPresenter.AddNewPersonnelGroup(newPersonnelGroupForm);
                    bindPersonnelGroupComboBox((PersonnelForm)sender);

                    ((PersonnelForm)sender).PersonnelGroupText = newPersonnelGroupForm.PersonnelGroupText;
                    ((PersonnelForm)sender).SetPersonnelGroupValue(personnelGroupID);

                }
                else
                {
                    ((PersonnelForm)sender).PersonnelGroupText = string.Empty;
                }
            }
            catch (TrainingRecordAccessDeniedException)
            {
                Authorization.DisplayAccessDeniedMessage();
            }
        }
        private void SetFormSecurity(PersonnelForm personForm)
        {
            personForm.AllowSystemAdministratorFunctions(Personnel.CurrentUser.IsSystemAdministrator);
            // System administrators also get training-records administrator functions, so they
            // hold both sets of rights.
            personForm.AllowTrainingRecordsAdministratorFunctions(Personnel.CurrentUser.IsTrainingRecordsAdministrator || Personnel.CurrentUser.IsSystemAdministrator);
        }
    }
}
