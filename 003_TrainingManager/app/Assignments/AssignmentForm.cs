/*
 * Edits one assignment row, a TrainingTemplateItems record, that links a course to a person, job
 * role or group, with a grace period, an initial due date and a retraining rule. Callers fill the
 * choice lists through the write-only DataSource properties and hand over the record through
 * DataSource. The record's values are copied into the controls when the form is shown, or at once
 * if it is already visible. Committed type and course choices raise AssignmentTypeChanged and
 * SelectedCourseChanged so a listener can refill lists. Save copies the controls back into the
 * record, raises AssignmentSaved and closes with OK. IsDirty tracks edits, except while values are
 * being loaded.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using TelreRo.Common.Forms;
using TelreRo.TrainingManager.BLL;
using TelreRo.TrainingManager.BLL.SelectionFields;

namespace TelreRo.TrainingManager.Forms
{
    /// <summary>An assignment (required training): the course, whom it applies to (group, job role, person) and its due dates.</summary>
    public class AssignmentForm : TrainingManagerFormBase
    {
        /// <summary>
        /// Filled by AssignmentTypesDataSource, whose table must have the AssignmentTypeDisplay and
        /// AssignmentTypeValue columns.
        /// </summary>
        private readonly ComboBox comboType = new() { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "AssignmentTypeDisplay", ValueMember = "AssignmentTypeValue" };
        private readonly ComboBox comboTarget = new() { DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ComboBox comboCourse = new() { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "CourseTitleAndNumberWithStatus", ValueMember = "CourseID" };
        private readonly CheckBox checkSubGroups = new() { Text = "Include sub-groups", ThreeState = true };
        private readonly NumericUpDown numericGrace = new() { Maximum = 10000 }, numericRetrain = new() { Maximum = 1000 };
        /// <summary>
        /// comboRule's index is stored as the retraining requirement: 0 one time only, 1 retrain
        /// every, 2 each new version.
        /// </summary>
        private readonly ComboBox comboRule = List("One time only", "Retrain every", "Retrain with each new version"), comboUnit = List("Days", "Weeks", "Months", "Years");
        private readonly DateTimePicker pickerInitialDue = new() { Format = DateTimePickerFormat.Short };
        private TrainingTemplateItems dataSource;
        /// <summary>
        /// True only inside LoadValues, so the change handlers do not mark the form dirty while it
        /// fills its controls.
        /// </summary>
        private bool loading;

        public event EventHandler AssignmentSaved, AssignmentTypeChanged, SelectedCourseChanged;

        public AssignmentForm()
        {
            Text = "Assignment";
            ClientSize = new Size(560, 320);
            StartPosition = FormStartPosition.CenterParent;
            // AddRow puts the label at x = 10 and the control at x = 140 on the given row.
            this.AddRow("Assignment type:", comboType, 12, 200);
            this.AddRow("Assigned to:", comboTarget, 42, 400);
            // The blank label keeps the checkbox aligned with the other controls.
            this.AddRow(string.Empty, checkSubGroups, 70, 200);
            this.AddRow("Course:", comboCourse, 98, 400);
            this.AddRow("Days from hire date:", numericGrace, 128, 80);
            this.AddRow("Initial due date:", pickerInitialDue, 158, 120);
            this.AddRow("Retraining:", comboRule, 188, 200);
            this.AddRow("Every:", numericRetrain, 218, 80);
            // numericRetrain spans 140 to 220, so the unit list sits just right of it on the same
            // row.
            comboUnit.Location = new Point(230, 218);
            var ok = new Button { Text = "Save && Close", Location = new Point(360, 270), Size = new Size(100, 28) };
            var cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(466, 270), Size = new Size(80, 28) };
            // Save is wired by hand rather than through a DialogResult, so the form stays open
            // when the record is incomplete.
            Controls.AddRange(new Control[] { comboUnit, ok, cancel });
            CancelButton = cancel;
            ok.Click += (s, e) => Save();
            // SelectionChangeCommitted fires only for the user's choices, not for SelectedIndex
            // changes made in code.
            comboType.SelectionChangeCommitted += (s, e) => { AssignmentTypeChanged?.Invoke(this, e); IsDirty = true; };
            comboCourse.SelectionChangeCommitted += (s, e) => { SelectedCourseChanged?.Invoke(this, e); ShowRetraining(); IsDirty = true; };
            // The retrain count and unit are enabled only for "Retrain every" (index 1).
            comboRule.SelectedIndexChanged += (s, e) => numericRetrain.Enabled = comboUnit.Enabled = comboRule.SelectedIndex == 1;
            // This covers only the form's direct children, including the combos and the numeric
            // and date controls. A drop-down list combo also changes its Text when its selection
            // changes.
            foreach (Control c in Controls) c.TextChanged += (s, e) => { if (!loading) IsDirty = true; };
            // A checkbox's Text does not change with its state, so it needs its own handler.
            checkSubGroups.CheckStateChanged += (s, e) => { if (!loading) IsDirty = true; };
            // Loading waits for Shown, so the choice lists set before showing are in place when
            // the selections are made.
            Shown += (s, e) => LoadValues();
        }

        private static ComboBox List(params object[] items)
        {
            var combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 120 };
            combo.Items.AddRange(items);
            return combo;
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TrainingTemplateItems DataSource { get => dataSource; set { dataSource = value; if (Visible) LoadValues(); } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string AssignmentType
        {
            // No type selected reads as "All".
            get => comboType.Text.Length > 0 ? comboType.Text : "All";
            set
            {
                // FindStringExact returns -1 for a type not in the list, which clears the
                // selection, so the user must pick one. The sub-group box is shown only for
                // "Group".
                comboType.SelectedIndex = comboType.FindStringExact(value); // none for "All": the user picks the type
                checkSubGroups.Visible = value == "Group";
            }
        }

        public bool AssignmentTypeEnabled { set => comboType.Enabled = value; }
        public bool CourseSelectionEnabled { set => comboCourse.Enabled = value; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CheckState SubGroupsCheckboxState { get => checkSubGroups.CheckState; set => checkSubGroups.CheckState = value; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsDirty { get; set; }
        /// <summary>
        /// -1 when no course is selected.
        /// </summary>
        public int SelectedCourseID => comboCourse.SelectedValue is int id ? id : -1;

        public DataTable AssignmentTypesDataSource
        {
            set
            {
                // Rebinding resets the selection, so the previous type is reselected by its text
                // afterwards.
                string type = comboType.Text;
                comboType.DataSource = value;
                if (type.Length > 0) AssignmentType = type;
            }
        }
        public PersonnelSelectionValues PersonnelDataSource { set => SetTargets(value.DefaultView, "PersonnelNameAndNumber", "PersonnelID"); }
        public PickListValues JobRolesDataSource { set => SetTargets(value.DefaultView, "DisplayText", "PickListValueID"); }
        public PersonnelGroups PersonnelGroupsDataSource { set => SetTargets(value.DefaultView, "PersonnelGroupName", "PersonnelGroupID"); }
        public CourseSelectionValues CourseDataSource { set => comboCourse.DataSource = value.DefaultView; }

        private void SetTargets(DataView list, string display, string value)
        {
            // Detaching the old list first lets DisplayMember and ValueMember name columns of the
            // new list.
            comboTarget.DataSource = null;
            comboTarget.DisplayMember = display;
            comboTarget.ValueMember = value;
            comboTarget.DataSource = list;
            checkSubGroups.Visible = AssignmentType == "Group";
            // Reselects the record's saved target in the new list.
            if (dataSource?.NullableRecordID != null) comboTarget.SelectedValue = dataSource.NullableRecordID;
        }

        private void LoadValues()
        {
            // With no record there is nothing to show.
            if (dataSource == null) return;
            loading = true;
            // A null course leaves the current course selection unchanged.
            if (!dataSource.IsColumnNull("Course_ID")) comboCourse.SelectedValue = dataSource.Course_ID;
            if (dataSource.NullableRecordID != null) comboTarget.SelectedValue = dataSource.NullableRecordID;
            // A null grace period shows 0, and a null due date shows today.
            numericGrace.Value = dataSource.IsColumnNull("GracePeriodFromHireDate") ? 0 : dataSource.GracePeriodFromHireDate;
            pickerInitialDue.Value = dataSource.IsColumnNull("InitialDueDate") ? DateTime.Today : dataSource.InitialDueDate;
            ShowRetraining();
            loading = false;
            // A new record starts dirty and a loaded one starts clean.
            IsDirty = Mode == FormMode.New;
        }

        private void ShowRetraining()
        {
            // A null requirement shows "One time only". Math.Min caps the ID at 2, so a stored 5
            // selects "Retrain with each new version". Setting the index also enables or disables
            // the count and unit through the handler.
            comboRule.SelectedIndex = dataSource.IsColumnNull("RecertificationRequirement_ID") ? 0 : Math.Min(2, dataSource.RecertificationRequirement_ID);
            numericRetrain.Value = dataSource.RecertificationValue;
            comboUnit.SelectedItem = dataSource.RecertificationUnit;
        }

        private void Save()
        {
            // A course and a target are both required; otherwise a message is shown and the form
            // stays open.
            if (comboCourse.SelectedValue == null || comboTarget.SelectedValue == null)
            {
                MessageBoxInformation.Show("Please choose a course and whom the assignment is for.", "Assignment incomplete");
                return;
            }
            dataSource.Course_ID = SelectedCourseID;
            dataSource.NullableRecordID = comboTarget.SelectedValue;
            dataSource.GracePeriodFromHireDate = (int)numericGrace.Value;
            // Only the date part is stored.
            dataSource.InitialDueDate = pickerInitialDue.Value.Date;
            // The inverse of ShowRetraining for indexes 0 to 2.
            dataSource.RecertificationRequirement_ID = comboRule.SelectedIndex;
            dataSource.RecertificationValue = (int)numericRetrain.Value;
            // Null when no unit is selected.
            dataSource.RecertificationUnit = (string)comboUnit.SelectedItem;
            // Listeners run while the form is still open, before the OK result closes it.
            AssignmentSaved?.Invoke(this, EventArgs.Empty);
            DialogResult = DialogResult.OK;
        }
    }
}
