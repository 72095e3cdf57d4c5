/*
 * Edits a class session. EnrolledStudents is the Enrolled Students tab: a toolbar and a grid whose
 * add and remove actions are passed on as events, with the hosting form as sender. It also counts
 * attending rows and sums their costs from the grid's DataView. ClassSessionForm binds its combos,
 * date pickers and notes to the ClassSessions record, either on Load or when DataSource is set
 * after the handle exists. Capacity and costs are unbound and copied by hand: ShowNumbers reads
 * them from the record and CommitDateChange writes them back. Toolbar buttons only raise events
 * for a listener to handle. Closing a dirty form asks whether to save through the presenter.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using MyGeneration.dOOdads;
using TelreRo.Common.Forms;
using TelreRo.TrainingManager.BLL;
using TelreRo.TrainingManager.BLL.SelectionFields;
using TelreRo.TrainingManager.UserControls;
using TelreRo.TrainingManager.UserControls.ClassSessions;
using TrainingManagerWindows.Properties;

namespace TelreRo.TrainingManager.UserControls.ClassSessions
{
    /// <summary>The Enrolled Students tab of a class session: the grid, add/remove, and the counts the session stores.</summary>
    public class EnrolledStudents : UserControl
    {
        /// <summary>
        /// The sender is TopLevelControl, the form hosting the tab, not this control.
        /// </summary>
        public event EventHandler AddStudent, RemoveStudent;

        public EnrolledStudents()
        {
            var bar = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden };
            bar.Items.Add("Add/Remove Students...", Resources.personal16, (s, e) => AddStudent?.Invoke(TopLevelControl, e));
            bar.Items.Add("Remove Selected", Resources.Delete16, (s, e) => RemoveStudent?.Invoke(TopLevelControl, e));
            Controls.Add(Grid);
            // The bar is added after the grid, so it docks at the top first and the grid fills the
            // rest.
            Controls.Add(bar);
            // The grid's own add/remove request goes through the same AddStudent event.
            Grid.AddRemoveStudentsClicked += (s, e) => AddStudent?.Invoke(TopLevelControl, e);
        }

        public EnrolledStudentsGrid Grid { get; } = new() { Dock = DockStyle.Fill };

        /// <summary>
        /// Reads all rows of the view's underlying table, ignoring any view filter. Deleted rows
        /// are skipped because reading their fields throws. With no DataView bound, the result is
        /// an empty array.
        /// </summary>
        private DataRow[] Rows => (Grid.DataSource as DataView)?.Table.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Deleted).ToArray() ?? new DataRow[0];

        // Attending = enrolled, completed or failed (as the database's UPDATETOTALSTUDENTCOST counts them).
        private DataRow[] Attending => Rows.Where(r => r["STATUSVALUE"] is int s && (s == 0 || s == 2 || s == 3)).ToArray();

        /// <summary>
        /// The number of live rows whose STATUSVALUE is 0, 2 or 3.
        /// </summary>
        public int AttendingStudentsCount => Attending.Length;

        /// <summary>
        /// True when any live row has STATUSVALUE 2. A DBNull or other non-int value never matches.
        /// </summary>
        public bool ContainsCompletedTraining => Rows.Any(r => r["STATUSVALUE"] is int s && s == 2);

        /// <summary>The sum of the attending students' costs.</summary>
        public decimal StudentCost => Attending.Where(r => r["STUDENTCOST"] != DBNull.Value).Sum(r => Convert.ToDecimal(r["STUDENTCOST"]));
    }
}

namespace TelreRo.TrainingManager.Forms
{
    /// <summary>A class session: course and version, location, trainer, dates, capacity, costs, notes, enrolled students, attachments.</summary>
    public class ClassSessionForm : TrainingManagerFormBase
    {
        /// <summary>
        /// Each combo gets its display and value columns up front, so SetList only has to supply
        /// the list.
        /// </summary>
        private readonly ComboBox comboCourse = Combo("CourseTitleAndNumberWithStatus", "CourseID"), comboVersion = Combo("COURSEVERSION", "COURSEVERSION"),
            comboLocation = Combo("DisplayText", "PickListValueID"), comboTrainer = Combo("PersonnelNameAndNumber", "PersonnelID");
        /// <summary>
        /// Shows both date and time in the current culture's short patterns.
        /// </summary>
        private readonly DateTimePicker pickerStart = Picker(), pickerEnd = Picker();
        /// <summary>
        /// Money fields allow two decimal places.
        /// </summary>
        private readonly NumericUpDown numericCapacity = new() { Maximum = 100000 }, numericStudentCost = Money(), numericFixedCost = Money();
        private readonly TextBox textBoxNotes = new() { Multiline = true, Height = 44 };
        /// <summary>
        /// Kept so it can be disabled and checked when the form closes.
        /// </summary>
        private readonly ToolStripButton buttonSave;
        private ClassSessions dataSource;

        public event EventHandler SaveAndCloseClicked, ClassRosterButtonClicked, BlankRosterMenuItemClicked, ExtraRowsMenuItemClicked,
            PrintCertificatesButtonClicked, EmailReminderButtonClicked, SelectedCourseChanged;

        public ClassSessionForm()
        {
            Text = "Class Session";
            Size = new Size(760, 660);
            var bar = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden };
            // The split button's main part raises ClassRosterButtonClicked, and its drop-down
            // items raise the blank-roster and extra-rows events.
            var roster = new ToolStripSplitButton("Class Roster", Resources.preview16);
            roster.ButtonClick += (s, e) => ClassRosterButtonClicked?.Invoke(this, e);
            roster.DropDownItems.Add("Blank Roster...", null, (s, e) => BlankRosterMenuItemClicked?.Invoke(this, e));
            roster.DropDownItems.Add("Extra Rows...", null, (s, e) => ExtraRowsMenuItemClicked?.Invoke(this, e));
            bar.Items.AddRange(new ToolStripItem[]
            {
                buttonSave = new ToolStripButton("Save && Close", Resources.filesave16, (s, e) => SaveAndCloseClicked?.Invoke(this, e)),
                roster,
                new ToolStripButton("Certificates", null, (s, e) => PrintCertificatesButtonClicked?.Invoke(this, e)),
                new ToolStripButton("E-mail Reminder", Resources.mail_send16, (s, e) => EmailReminderButtonClicked?.Invoke(this, e)),
                new ToolStripButton("Help", Resources.help16, (s, e) => Program.OpenHelp("Class_Session_Form.htm"))
            });
            // A fixed 336-pixel panel holds the ten rows, placed 30 pixels apart from y = 10 to y
            // = 280.
            var top = new Panel { Dock = DockStyle.Top, Height = 336 };
            top.AddRow("Course:", comboCourse, 10, 420);
            top.AddRow("Version:", comboVersion, 40, 120);
            top.AddRow("Location:", comboLocation, 70);
            top.AddRow("Trainer:", comboTrainer, 100);
            top.AddRow("Start:", pickerStart, 130, 180);
            top.AddRow("End:", pickerEnd, 160, 180);
            top.AddRow("Capacity:", numericCapacity, 190, 80);
            top.AddRow("Student cost:", numericStudentCost, 220, 100);
            top.AddRow("Fixed cost:", numericFixedCost, 250, 100);
            top.AddRow("Notes:", textBoxNotes, 280, 420);
            var tabs = new TabControl { Dock = DockStyle.Fill };
            tabs.TabPages.Add("Enrolled Students");
            tabs.TabPages.Add("Attachments");
            tabs.TabPages[0].Controls.Add(EnrolledStudentsGrid);
            tabs.TabPages[1].Controls.Add(FileAttachmentsControl);
            // The attachments control is told which tab page hosts it.
            FileAttachmentsControl.TabPageControl = tabs.TabPages[1];
            // The list is docked in reverse: the toolbar at the top first, the field panel below
            // it, and the tabs fill the rest.
            Controls.AddRange(new Control[] { tabs, top, bar });
            // Only the user's course choices go through here; the Shown handler makes the null
            // call itself.
            comboCourse.SelectionChangeCommitted += (s, e) => RaiseSelectedCourseChanged(e);
            // Bindings are made on Load because a DataSource set before the handle exists is not
            // bound yet.
            Load += (s, e) => BindAll();
            // The null call lets the listener load the course's versions. IsShown is then set and
            // IsDirty cleared, so nothing changed during loading counts as an edit.
            Shown += (s, e) => { RaiseSelectedCourseChanged(null); IsShown = true; IsDirty = false; };
            // Edits count only after the form has been shown.
            EventHandler changed = (s, e) => { if (IsShown) IsDirty = true; };
            // This covers every control in the field panel, including its labels.
            foreach (Control c in top.Controls) c.TextChanged += changed;
            // These two combos also mark the form dirty on a committed choice, besides the
            // TextChanged handler.
            foreach (ComboBox c in new[] { comboLocation, comboTrainer }) c.SelectionChangeCommitted += changed;
            pickerStart.ValueChanged += changed;
            pickerEnd.ValueChanged += changed;
            FormClosing += ClassSessionForm_FormClosing;
        }

        private static ComboBox Combo(string display, string value) => new() { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = display, ValueMember = value };
        private static DateTimePicker Picker() => new() { Format = DateTimePickerFormat.Custom, CustomFormat = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern + " " + System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortTimePattern };
        private static NumericUpDown Money() => new() { DecimalPlaces = 2, Maximum = 10000000 };

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ClassSessions DataSource
        {
            get => dataSource;
            set
            {
                dataSource = value;
                // Once the handle exists, a new record is bound at once; before that, Load binds
                // it.
                if (IsHandleCreated) BindAll();
            }
        }

        // The controls bind once the presenter has given the session its row (new or loaded).
        private void BindAll()
        {
            // Each binding formats values and writes back on every property change.
            Bind(comboCourse, "SelectedValue", "NullableCourseID");
            Bind(comboVersion, "SelectedValue", "NullableCourseVersion");
            Bind(comboLocation, "SelectedValue", "NullableLocationID");
            Bind(comboTrainer, "SelectedValue", "NullableTrainerID");
            Bind(pickerStart, "Value", "StartDateTime");
            Bind(pickerEnd, "Value", "EndDateTime");
            Bind(textBoxNotes, "Text", "Notes");
            ShowNumbers();
        }

        // Capacity and costs may be null in the database: shown as 0, written back by CommitDateChange.
        private void ShowNumbers()
        {
            // The numeric controls are not bound. A null capacity or cost shows as 0.
            numericCapacity.Value = dataSource.IsColumnNull("Capacity") ? 0 : dataSource.Capacity;
            numericStudentCost.Value = dataSource.IsColumnNull("DefaultStudentCost") ? 0 : dataSource.DefaultStudentCost;
            numericFixedCost.Value = dataSource.IsColumnNull("FixedCost") ? 0 : dataSource.FixedCost;
        }

        private void Bind(Control control, string property, string member)
        {
            // Clearing first keeps a second BindAll from adding another binding to the same
            // property, which would throw.
            control.DataBindings.Clear();
            control.DataBindings.Add(property, dataSource, member, true, DataSourceUpdateMode.OnPropertyChanged);
        }

        public EnrolledStudents EnrolledStudentsGrid { get; } = new() { Dock = DockStyle.Fill };
        public UserControls.FileAttachments FileAttachmentsControl { get; } = new() { Dock = DockStyle.Fill, RecordType = "ClassSession" };

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public EnrolledStudentsView EnrolledStudentsDataSource { set => EnrolledStudentsGrid.Grid.DataSource = value.DefaultView; }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public PickListValues Locationdatasource { set => SetList(comboLocation, value.DefaultView); }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public PersonnelSelectionValues TrainerDataSource { set => SetList(comboTrainer, value.DefaultView); }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CourseSelectionValues CourseDataSource { set => SetList(comboCourse, value.DefaultView); }
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CourseDocumentVersions VersionDataSource { set => SetList(comboVersion, value.DefaultView); }

        private static void SetList(ComboBox combo, DataView list)
        {
            combo.DataSource = list;
            // After the new list is in place, each binding rereads the record's value, so the
            // combo selects the matching item.
            combo.DataBindings.Cast<Binding>().ToList().ForEach(b => b.ReadValue());
        }

        /// <summary>
        /// -1 when there is no record, no row, or a row without an ID yet.
        /// </summary>
        public int ClassSessionID => dataSource == null || dataSource.RowCount == 0 || dataSource.IsColumnNull("ClassSessionID") ? -1 : dataSource.ClassSessionID;
        public string CourseTitle => comboCourse.Text;
        /// <summary>
        /// "g" gives the short date and short time for each end of the session.
        /// </summary>
        public string ClassSession => pickerStart.Value.ToString("g") + " - " + pickerEnd.Value.ToString("g");
        public int Capacity => (int)numericCapacity.Value;
        public decimal DefaultStudentCost => numericStudentCost.Value;
        public DateTime EndDate => pickerEnd.Value;
        public int SelectedCourseID => comboCourse.SelectedValue is int id ? id : -1;
        public bool IsShown { get; private set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool IsDirty { get; set; }

        public void CommitDateChange()
        {
            // DataBindings[0] is the Value binding from BindAll, so BindAll must have run.
            // WriteValue pushes the pickers' current values into the record.
            pickerStart.DataBindings[0].WriteValue();
            pickerEnd.DataBindings[0].WriteValue();
            // Written unconditionally, so a null capacity or cost is stored as 0 from here on.
            dataSource.Capacity = (int)numericCapacity.Value;
            dataSource.DefaultStudentCost = numericStudentCost.Value;
            dataSource.FixedCost = numericFixedCost.Value;
        }

        /// <summary>
        /// Disabling save also skips the save prompt on closing.
        /// </summary>
        public void AllowTrainingRecordsAdministratorFunctions(bool allow) => buttonSave.Enabled = allow;

        /// <summary>Tells the presenter the course changed (e null: only reload its versions), then shows the defaults it set.</summary>
        private void RaiseSelectedCourseChanged(EventArgs e)
        {
            // Before the form is shown only the null call reaches the listener. After that, every
            // committed course choice does.
            if (IsShown || e == null)
                SelectedCourseChanged?.Invoke(this, e);
            // Rereads these bindings so the combos show any values the listener wrote into the
            // record.
            foreach (Control c in new Control[] { comboVersion, comboLocation, comboTrainer })
                c.DataBindings.Cast<Binding>().ToList().ForEach(b => b.ReadValue());
            // Only for a user's choice, the capacity and costs are reloaded from the record,
            // picking up any defaults the listener set.
            if (dataSource != null && e != null) ShowNumbers();
            // A user's choice marks the form dirty; the null call leaves IsDirty as it was.
            IsDirty |= e != null;
        }

        private void ClassSessionForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Nothing is asked when there are no changes or saving is disabled.
            if (!IsDirty || !buttonSave.Enabled) return;
            var answer = MessageBox.Show("Save the changes to this class session?", "Save changes", MessageBoxButtons.YesNoCancel);
            // Cancel keeps the form open. Yes saves through the presenter and keeps the form open
            // if that save fails. No closes without saving.
            if (answer == DialogResult.Cancel) e.Cancel = true;
            else if (answer == DialogResult.Yes) e.Cancel = !Presenters.ClassSessionFormPresenter.SaveClassSessionForm(this);
        }
    }
}
