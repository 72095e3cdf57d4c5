/*
 * Opens, fills and saves the modal form that edits one training template item, which is an
 * assignment of a course to a job role, an individual or a personnel group. Each
 * openAssignmentForm overload and copyAssignmentToNewForm builds an AssignmentForm, hooks the
 * save, type-changed and course-changed handlers, binds the lookup combo boxes and then the
 * record, and can show the form as a dialog. The lookup tables, the main view and the personnel or
 * course form that opened the assignment are held in static fields, so all open forms share them.
 * TemplateType_ID links the stored record to the form's type text: 3 is Job Role, 4 is Individual,
 * and 5, 6 and 7 are Group with the subgroups box indeterminate, unchecked or checked.
 */
using System;
using System.Data;
using System.Windows.Forms;

using DAL = TelreRo.TrainingManager.DAL;
using BLL = TelreRo.TrainingManager.BLL;
using Ref = TelreRo.TrainingManager.BLL.ReferenceTables;

using TelreRo.TrainingManager.Forms;
using TelreRo.TrainingManager.BLL;
using TelreRo.TrainingManager.DAL;
using TelreRo.TrainingManager.BLL.SelectionFields;
using TelreRo.Common.Forms;

namespace TelreRo.TrainingManager.Presenters
{
	class AssignmentFormPresenter
	{
		/// <summary>
		/// Static, so every instance and every open form reads the view last stored by the
		/// constructor.
		/// </summary>
		private static TelreRo.TrainingManager.UserControls.AssignTrainingView assignTrainingView;
		private static CourseSelectionValues courses;
		private static PersonnelGroups personnelGroups;
		/// <summary>
		/// Created on first use and then reused; bindPersonnelComboBox reloads its rows on each
		/// call.
		/// </summary>
		private static TelreRo.TrainingManager.BLL.SelectionFields.PersonnelSelectionValues personnelData;
		private static PickListValues jobRoles;
		/// <summary>
		/// Set by the personnel overload of openAssignmentForm and cleared by the save handler once
		/// it has saved a still-new person.
		/// </summary>
		private static PersonnelForm personnelForm;
        /// <summary>
        /// Set by the course overload and cleared by the save handler in the same way as
        /// personnelForm.
        /// </summary>
        private static CourseForm coursesForm;
	
		/// <summary>
		/// Takes the assign-training view from the main view and wires its new, open and
		/// copy-to-new actions to this presenter.
		/// </summary>
		public AssignmentFormPresenter()
		{
			assignTrainingView = Program.MainView.AssignTrainingView;

			assignTrainingView.NewAssignmentClicked += new EventHandler(AssignTrainingView_NewAssignmentClicked);
			assignTrainingView.AssignmentClicked += new EventHandler(AssignTrainingView_AssignmentClicked);
			assignTrainingView.Grid.IncludeCopyToNewContextMenu = true;
			// Copy-to-new reads the key of the list's current row and opens a copy only if that
			// item still loads; otherwise nothing happens.
			assignTrainingView.Grid.CopyToNewItemClicked += (s, e) =>
			{
				TrainingTemplateItems item = new TrainingTemplateItems();
				if (item.LoadByPrimaryKey(Convert.ToInt32(((DataRowView)AssignmentsListPresenter.CurrencyManager.Current)["TRAININGTEMPLATEITEMID"])))
					copyAssignmentToNewForm(item);
			};
		}

		/// <summary>
		/// New mode adds one blank row with RecertificationRequirement_ID 0, so RowCount is 1 and
		/// the throw cannot fire. Other modes query by templateID, and a missing row throws
		/// NullTrainingTemplateException, which the openAssignmentForm overloads catch and report.
		/// </summary>
		private static void bindControlValues(AssignmentForm assignmentsForm, int templateID)
		{
			TrainingTemplateItems templateItem = new TrainingTemplateItems();
			switch(assignmentsForm.Mode)
			{
				case FormMode.New:
					templateItem.AddNew();
					templateItem.RecertificationRequirement_ID = 0;
					break;
				default:
					templateItem.Where.TrainingTemplateItemID.Value = templateID;
					templateItem.Where.TrainingTemplateItemID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;;
					templateItem.Query.Load();
					break;
			}

			if (templateItem.RowCount == 0)
				throw new NullTrainingTemplateException("The assignment may have been deleted by another user.");

			assignmentsForm.DataSource = templateItem;
		}

		/// <summary>
		/// The type and course lists are always bound. Only "Group", "Job Role" and "Individual"
		/// also bind a target list, so other values such as "All" or "Course" bind just those two.
		/// </summary>
		private static void bindComboBoxSelections(AssignmentForm assignmentsForm, string assignmentType)
		{
			bindAssignmentTypes(assignmentsForm);
			bindCourseComboBox(assignmentsForm);

			switch (assignmentType)
			{
				case "Group":
					bindPersonnelGroupsComboBox(assignmentsForm);
					break;
                case "Job Role":
                    bindJobRolesComboBox(assignmentsForm);
                    break;
				case "Individual":
					bindPersonnelComboBox(assignmentsForm);
					break;
			}
		}

		private static void bindAssignmentTypes(AssignmentForm assignmentsForm)
		{
			assignmentsForm.AssignmentTypesDataSource = BLL.TrainingTemplateItems.AssignmentTypesTable;
		}

		/// <summary>
		/// Edit mode loads the AllPersonnel scope and sorts by SortColumn first. New mode loads
		/// only EnabledPersonnel, sorted by name.
		/// </summary>
		private static void bindPersonnelComboBox(AssignmentForm assignmentsForm)
		{
			if (personnelData == null )
				personnelData = new PersonnelSelectionValues();

			if (assignmentsForm.Mode == FormMode.Edit)
			{
				personnelData.Load(BLL.SelectionFields.PersonnelScope.AllPersonnel);
				personnelData.DefaultView.Sort = "SortColumn, PersonnelNameAndNumber ASC";
            }
			else
			{ 
				personnelData.Load(TelreRo.TrainingManager.BLL.SelectionFields.PersonnelScope.EnabledPersonnel);
				personnelData.DefaultView.Sort = "PersonnelNameAndNumber ASC";
			}

			assignmentsForm.PersonnelDataSource = personnelData;
		}

		/// <summary>
		/// Rebuilt on every call from the pick list with ID 3 and sorted by display text.
		/// </summary>
		private static void bindJobRolesComboBox(AssignmentForm assignmentsForm)
		{
			jobRoles = new PickListValues();

			jobRoles.Where.PickList_ID.Value = 3;
			jobRoles.Where.PickList_ID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
			jobRoles.Query.Load();
			jobRoles.Sort = "DisplayText ASC";

			assignmentsForm.JobRolesDataSource = jobRoles;
		}

		/// <summary>
		/// Rebuilt on every call with all groups, sorted by name.
		/// </summary>
		private static void bindPersonnelGroupsComboBox(AssignmentForm assignmentsForm)
		{
			personnelGroups = new PersonnelGroups();

			personnelGroups.LoadAll();
			personnelGroups.Sort = "PersonnelGroupName ASC";
			
			assignmentsForm.PersonnelGroupsDataSource = personnelGroups;
		}

		/// <summary>
		/// Edit mode loads all courses and new mode only active ones. Both branches add the status
		/// and sort columns, which the SortColumn sort below needs.
		/// </summary>
		private static void bindCourseComboBox(AssignmentForm assignmentsForm)
		{
			courses = new CourseSelectionValues();

			if (assignmentsForm.Mode == FormMode.Edit)
			{
				courses.LoadAll();
				courses.AddStatusAndSortColumns();
			}
			else
			{ 
				courses.LoadActive();
				courses.AddStatusAndSortColumns();
			}

			courses.Sort = "SortColumn, CourseTitle";

			assignmentsForm.CourseDataSource = courses;
		}

		/// <summary>
		/// Copies the assignment's recertification settings back onto its course, which the
		/// course-changed handler later reads as defaults. Nothing is saved if the course no longer
		/// exists.
		/// </summary>
		private static void saveCourseDefaultAssignment(AssignmentForm assignmentForm)
		{
			BLL.Courses courses = new Courses();

			courses.Where.CourseID.Value = assignmentForm.DataSource.Course_ID;
			courses.Where.CourseID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
			courses.Query.Load();

			if (courses.RowCount > 0)
			{
				courses.RecertificationRequirement_ID = assignmentForm.DataSource.RecertificationRequirement_ID;
				courses.RecertificationUnit = assignmentForm.DataSource.RecertificationUnit;
				courses.RecertificationValue = assignmentForm.DataSource.RecertificationValue;

				// A null unit ID on the assignment is not copied, so the course keeps its current
				// unit ID.
				if (assignmentForm.DataSource.IsColumnNull("RecertificationUnit_ID") == false)
					courses.RecertificationUnit_ID = assignmentForm.DataSource.RecertificationUnit_ID;

				courses.Save();
			}
		}

		/// <summary>
		/// Returns null if the trial limit blocks a new assignment or the record is gone. Otherwise
		/// it returns the form, after the user closes it when showDialog is true.
		/// </summary>
		public static AssignmentForm openAssignmentForm(FormMode mode, string assignmentType, bool showDialog, int templateID)
		{      
			Cursor.Current = Cursors.WaitCursor;

			// The list's requirement type can read "Job", while the binding switches expect "Job
			// Role".
			if (assignmentType == "Job")
				assignmentType = "Job Role";

			// The trial limit is checked only when creating, so existing assignments can still be
			// opened.
			if (mode == FormMode.New && !Program.IsLicensed() && Program.TrialExceeded("Assignments"))
				return null;

			try
			{
				AssignmentForm form = new AssignmentForm();

				form.Mode = mode;
				form.AssignmentSaved += new EventHandler(assignmentsForm_SaveAndCloseClicked);

				bindComboBoxSelections(form, assignmentType);
				bindControlValues(form, templateID);

				form.AssignmentTypeChanged += new EventHandler(assignmentsForm_AssignmentTypeChanged);
				form.SelectedCourseChanged += new EventHandler(assignmentsForm_SelectedCourseChanged);

				form.AssignmentType = assignmentType;
				// For example, a new form opened with the "All" filter lets the user choose a
				// type, but a new form opened with "Group" fixes the type to Group.
				form.AssignmentTypeEnabled = (assignmentType == "All" || form.Mode == FormMode.Edit);

				// setDefaultFormValues acts only in New mode, and setIncludeSubGroupsCheckState
				// acts only in Edit mode, so together they run one branch.
				setDefaultFormValues(mode, form);
				setIncludeSubGroupsCheckState(form);

				if (showDialog)
					form.ShowDialog();

				return form;
			}
			catch (NullTrainingTemplateException)
			{
				MessageBoxInformation.Show("The assignment could not be opened.  It may have been deleted by another user.", "Cannot open assignment");
				return null;
			}
			finally
			{
				// Runs on every return path, including the null returns and unhandled exceptions,
				// so the wait cursor never stays on.
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Builds a new, unsaved item from an existing one and always shows it as a dialog. The
		/// trial check runs before the wait cursor is set, so that early return needs no cursor
		/// reset.
		/// </summary>
		public static AssignmentForm copyAssignmentToNewForm(TrainingTemplateItems Assignment)
		{
			string assignmentType = string.Empty;

			// For example, ID 6 gives "Group" and ID 4 gives "Individual". IDs below 3 leave the
			// type empty, so only the type and course lists are bound.
			if (Assignment.TemplateType_ID == 3)
				assignmentType = "Job Role";

			if (Assignment.TemplateType_ID >= 5)
				assignmentType = "Group";

			if (Assignment.TemplateType_ID == 4)
				assignmentType = "Individual";

			if (!Program.IsLicensed() && Program.TrialExceeded("Assignments"))
				return null;

			Cursor.Current = Cursors.WaitCursor;

			try
			{
				AssignmentForm form = new AssignmentForm();

				form.Mode = FormMode.New;

				form.AssignmentSaved += new EventHandler(assignmentsForm_SaveAndCloseClicked);

				bindComboBoxSelections(form, assignmentType);

				form.AssignmentTypeChanged += new EventHandler(assignmentsForm_AssignmentTypeChanged);
				form.SelectedCourseChanged += new EventHandler(assignmentsForm_SelectedCourseChanged);

				// Only the fields below are copied. The key and the assigned record stay as AddNew
				// left them, so saving the copy creates a separate item.
				TrainingTemplateItems item = new TrainingTemplateItems();

				item.AddNew();

				item.GracePeriodFromHireDate = Assignment.GracePeriodFromHireDate;
				item.InitialDueDate = Assignment.InitialDueDate;
				item.InitialType = Assignment.InitialType;
				item.IsCalendarBased = Assignment.IsCalendarBased;
				item.IsOneTimeRequirement = Assignment.IsOneTimeRequirement;
				item.IsVersionBased = Assignment.IsVersionBased;
				item.Course_ID = Assignment.Course_ID;
				item.RecertificationRequirement_ID = Assignment.RecertificationRequirement_ID;
				item.RecertificationUnit = Assignment.RecertificationUnit;
				// The unit ID is copied only when it is not null.
				if (Assignment.IsColumnNull("RecertificationUnit_ID") == false)
					item.RecertificationUnit_ID = Assignment.RecertificationUnit_ID;
				item.RecertificationValue = Assignment.RecertificationValue;
				item.RetrainingDateBasedOn = Assignment.RetrainingDateBasedOn;
				item.TemplateType_ID = Assignment.TemplateType_ID;

				form.DataSource = item;
				form.AssignmentType = assignmentType;
				// Same mapping as setIncludeSubGroupsCheckState: 6 is unchecked, 5 is
				// indeterminate, and any other ID, including the non-group types, is checked.
				form.SubGroupsCheckboxState = item.TemplateType_ID == 6 ? CheckState.Unchecked : (item.TemplateType_ID == 5 ? CheckState.Indeterminate : CheckState.Checked);

				form.ShowDialog();

				return form;
			}
			catch (NullTrainingTemplateException)
			{
				MessageBoxInformation.Show("The assignment could not be opened.  It may have been deleted by another user.", "Cannot open assignment");
				return null;
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// In New mode the defaults are initial due by hire date, a 30-day grace period, due today,
		/// retraining from the last trained date, and subgroups included. Other modes keep the
		/// values that were loaded.
		/// </summary>
		private static void setDefaultFormValues(FormMode mode, AssignmentForm assignmentsForm)
		{
			switch (mode)
			{
				case FormMode.New:
					assignmentsForm.DataSource.InitialType = "By Hire Date";
					assignmentsForm.DataSource.GracePeriodFromHireDate = 30;
					assignmentsForm.DataSource.RetrainingDateBasedOn = "Last Trained Date";
					assignmentsForm.DataSource.InitialDueDate = DateTime.Today;
					assignmentsForm.SubGroupsCheckboxState = System.Windows.Forms.CheckState.Checked;
					break;
			}
		}

		/// <summary>
		/// Opened from a personnel form. A still-new person is saved first, so the PersonnelID used
		/// below exists. Any known save error shows a message and returns null before a form is
		/// built.
		/// </summary>
		public static AssignmentForm openAssignmentForm(PersonnelForm personForm, FormMode mode, string assignmentType, bool showDialog, int templateID)
		{
			if (assignmentType == "Job")
				assignmentType = "Job Role";

			// Stored even when null, which replaces any earlier parent held in the shared static
			// field.
			personnelForm = personForm;

			if (mode == FormMode.New && !Program.IsLicensed() && Program.TrialExceeded("Assignments"))
				return null;

			/* Save parent form (Personnel form) if new record */
			if (personForm != null && personForm.DataSource.RowState == DataRowState.Added)
			{
				try
				{
					personForm.DataSource.Save();
				}
				catch (BLL.InvalidPersonnelNumberException)
				{
					MessageBoxInformation.Show("The personnel number already exists.  Please enter a unique personnel number.", "Duplicate personnel number");
					return null;
				}
				catch (BLL.DuplicateLoginNameException)
				{
					MessageBoxInformation.Show("The login name already exists.  Please enter a unique login name to continue.", "Duplicate login name.");
					return null;
				}
				catch (BLL.MissingFirstAndLastNameException)
				{
					MessageBoxInformation.Show("The first and last name have not been entered.  Please enter a first or last name.", "Missing first and last name.");
					return null;
				}
				catch (BLL.TrainingRecordAccessDeniedException)
				{
					BLL.Authorization.DisplayAccessDeniedMessage();
					return null;
				}
			}

            Cursor.Current = Cursors.WaitCursor;

            try
            {
                AssignmentForm form = new AssignmentForm();

                form.Mode = mode;
                form.AssignmentSaved += new EventHandler(assignmentsForm_SaveAndCloseClicked);
                
                bindComboBoxSelections(form, assignmentType);
                bindControlValues(form, templateID);

                form.AssignmentTypeChanged += new EventHandler(assignmentsForm_AssignmentTypeChanged);
                form.SelectedCourseChanged += new EventHandler(assignmentsForm_SelectedCourseChanged);
                
                form.AssignmentType = assignmentType;

                setDefaultFormValues(mode, form);
                setIncludeSubGroupsCheckState(form);

                /* Get subject personnel ID */
                if (mode == FormMode.New && assignmentType == "Individual" && personForm != null)
                    form.DataSource.NullableRecordID = personForm.PersonnelID;

                if (showDialog)
                    form.ShowDialog();

                return form;
            }
			catch (NullTrainingTemplateException)
			{
				TelreRo.Common.Forms.MessageBoxInformation.Show("The assignment could not be opened.  It may have been deleted by another user.", "Cannot open assignment");
				return null;
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Opened from a course form. Unlike the other overloads, the type comes from the parameter
		/// only in the "Course" case. In Edit mode the type and subgroups box come from the stored
		/// TemplateType_ID.
		/// </summary>
		public static AssignmentForm openAssignmentForm(CourseForm courseForm, FormMode mode, string assignmentType, bool showDialog, int templateID)
		{
			if (assignmentType == "Job")
				assignmentType = "Job Role";

			coursesForm = courseForm;

			if (mode == FormMode.New && !Program.IsLicensed() && Program.TrialExceeded("Assignments"))
				return null;

			/* Save parent form (Course form) if new record */
			if (courseForm != null && courseForm.DataSource.RowState == DataRowState.Added)
			{
				try
				{
					courseForm.DataSource.Save();
				}
				catch (BLL.InvalidCourseNumberException)
				{
					MessageBoxInformation.Show("The course number already exists.  Please enter a unique course number.", "Duplicate course number");
					return null;
				}
				catch (BLL.TrainingRecordAccessDeniedException)
				{
					BLL.Authorization.DisplayAccessDeniedMessage();
					return null;
				}
			}

			Cursor.Current = Cursors.WaitCursor;

			try
			{
				AssignmentForm form = new AssignmentForm();
				
				form.Mode = mode;
				form.AssignmentSaved += new EventHandler(assignmentsForm_SaveAndCloseClicked);
				
				bindComboBoxSelections(form, assignmentType);
				bindControlValues(form, templateID);

				if (form.Mode == FormMode.Edit)
				{
					setAssignmentTypeSelectionValue(form);
					setIncludeSubGroupsCheckState(form);
                }

                form.SelectedCourseChanged += new EventHandler(assignmentsForm_SelectedCourseChanged);
				form.AssignmentTypeChanged += new EventHandler(assignmentsForm_AssignmentTypeChanged);
				
				setDefaultFormValues(mode, form);

				// A "Course" request becomes a Group assignment of ID 7, which means subgroups are
				// included. The course is fixed to the parent and its selection is disabled.
				if (mode == FormMode.New && assignmentType == "Course" && courseForm != null)
				{
					form.DataSource.NullableRecordID = courseForm.DataSource.CourseID;
					form.DataSource.Course_ID = courseForm.DataSource.CourseID;
					form.DataSource.TemplateType_ID = 7;
					form.AssignmentType = "Group";
					form.CourseSelectionEnabled = false;
				}
				
				if (showDialog)
					form.ShowDialog();

				return form;
			}
			catch (NullTrainingTemplateException)
			{
				TelreRo.Common.Forms.MessageBoxInformation.Show("The assignment could not be opened.  It may have been deleted by another user.", "Cannot open assignment");
				return null;
			}
			finally
			{
				Cursor.Current = Cursors.Default;
			}
		}

		/// <summary>
		/// Reads the requirement type and item key from the current row of the assignments list and
		/// opens that item for editing as a dialog.
		/// </summary>
		private void AssignTrainingView_AssignmentClicked(Object sender, EventArgs e)
		{
			string requirementTypeFilter = ((DataRowView)AssignmentsListPresenter.CurrencyManager.Current)["REQTYPE"].ToString();
			int templateID = Convert.ToInt32(((DataRowView)AssignmentsListPresenter.CurrencyManager.Current)["TRAININGTEMPLATEITEMID"].ToString());

			AssignmentFormPresenter.openAssignmentForm(FormMode.Edit, requirementTypeFilter, true, templateID);
		}

		private void AssignTrainingView_NewAssignmentClicked(Object sender, EventArgs e)
		{
			// The -1 is never queried, because New mode in bindControlValues adds a blank row
			// instead.
			openAssignmentForm(FormMode.New, assignTrainingView.RequirementTypeFilter, true, -1);
		}

		/// <summary>
		/// Copies the chosen course's recertification defaults into the form. Each value is copied
		/// only when the course's text form is non-empty, so blank course fields keep what the form
		/// already holds.
		/// </summary>
		private static void assignmentsForm_SelectedCourseChanged(Object sender, EventArgs e)
		{
            AssignmentForm form = (AssignmentForm)sender;
           
            Courses courses = new Courses();

            courses.Where.CourseID.Value = form.SelectedCourseID;
            courses.Where.CourseID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
            courses.Query.Load();

            if (courses.RowCount > 0)
            {
                if (!string.IsNullOrEmpty(courses.s_RecertificationRequirement_ID))
                    form.DataSource.RecertificationRequirement_ID = courses.RecertificationRequirement_ID;

                if (!string.IsNullOrEmpty(courses.s_RecertificationUnit_ID))
                    form.DataSource.RecertificationUnit_ID = courses.RecertificationUnit_ID;

                if (!string.IsNullOrEmpty(courses.s_RecertificationValue))
                    form.DataSource.RecertificationValue = courses.RecertificationValue;
            }
        }

		/// <summary>
		/// The target list changes with the type, so the lists are rebound, and the form is marked
		/// dirty so the change is saved.
		/// </summary>
		private static void assignmentsForm_AssignmentTypeChanged(Object sender, EventArgs e)
		{
			AssignmentForm form = (AssignmentForm)sender;
			bindComboBoxSelections(form, form.AssignmentType);
			form.IsDirty = true;
		}

		/// <summary>
		/// ValidateChildren runs first, so pending control edits can count toward IsDirty. A clean
		/// form returns without touching the database.
		/// </summary>
		private static void assignmentsForm_SaveAndCloseClicked(Object sender, EventArgs e)
		{
			try
			{
				AssignmentForm form = (AssignmentForm)sender;
				form.ValidateChildren();

                if (form.IsDirty == false)
                {
                    return;
                }

				// A parent that is still new is saved before the item, and the field is cleared so
				// it is not saved again.
				if (personnelForm != null && personnelForm.DataSource.RowState == DataRowState.Added)
				{
					personnelForm.DataSource.Save();
					personnelForm = null;
				}

				if (coursesForm != null && coursesForm.DataSource.RowState == DataRowState.Added)
				{
					coursesForm.DataSource.Save();
					coursesForm = null;
				}

				// The type ID must be set from the form before saving, because the form holds only
				// type text and the checkbox state.
				setTemplateType(form);
				
				form.DataSource.Save();

				saveCourseDefaultAssignment(form);

				// Refreshes the list row that matches the saved item's key, which is set once the
				// save has run.
				AssignmentsListPresenter.UpdateRowByDbKey(form.DataSource.TrainingTemplateItemID);
			}
			catch (TrainingRecordAccessDeniedException)
			{
				// Only access denial is handled here; other save errors propagate to the form's
				// event caller.
				Authorization.DisplayAccessDeniedMessage();
			}
		}

		/// <summary>
		/// Group sets 7, 6 or 5 from a checked, unchecked or indeterminate subgroups box. Job Role
		/// sets 3 and Individual sets 4. Any other type text leaves the ID unchanged.
		/// </summary>
		private static void setTemplateType(Object sender)
		{
			AssignmentForm form = (AssignmentForm)sender;

			switch (form.AssignmentType)
			{
				case "Group":

					if (form.AssignmentType == "Group")
					{
						switch (form.SubGroupsCheckboxState)
						{
							case CheckState.Checked:
								form.DataSource.TemplateType_ID = 7;
								break;
							case CheckState.Unchecked:
								form.DataSource.TemplateType_ID = 6;
								break;
							case CheckState.Indeterminate:
								form.DataSource.TemplateType_ID = 5;
								break;
						}
					}
					break;
			
				case "Job Role":
					form.DataSource.TemplateType_ID = 3;
					break;
			
				case "Individual":
					form.DataSource.TemplateType_ID = 4;
					break;
			}
		}


		/// <summary>
		/// The reverse of setTemplateType for groups. Any ID other than 5 or 6 shows the box
		/// checked. Nothing changes outside Edit mode.
		/// </summary>
		private static void setIncludeSubGroupsCheckState(Object sender)
		{
			AssignmentForm form = (AssignmentForm)sender;

			if (form.Mode == FormMode.Edit)
			{
				switch (form.DataSource.TemplateType_ID)
				{
					case 7:
						form.SubGroupsCheckboxState = CheckState.Checked;
						break;
					case 6:
						form.SubGroupsCheckboxState = CheckState.Unchecked;
						break;
					case 5:
						form.SubGroupsCheckboxState = CheckState.Indeterminate;
						break;
					default:
						form.SubGroupsCheckboxState = CheckState.Checked;
						break;
				}
			}
		}


		/// <summary>
		/// Sets the type text from the stored ID. IDs other than 3 to 7 leave the current type
		/// unchanged.
		/// </summary>
		private static void setAssignmentTypeSelectionValue(AssignmentForm assignmentsForm)
		{
	
			if (assignmentsForm.Mode == FormMode.Edit)
			{
				switch (assignmentsForm.DataSource.TemplateType_ID)
				{
					case 3:
						assignmentsForm.AssignmentType = "Job Role";
						break;
					case 4:
						assignmentsForm.AssignmentType = "Individual";
						break;
					case 7:
						assignmentsForm.AssignmentType = "Group";
						break;
					case 6:
						assignmentsForm.AssignmentType = "Group";
						break;
					case 5:
						assignmentsForm.AssignmentType = "Group";
						break;
				}
			}
		}
	}
}
