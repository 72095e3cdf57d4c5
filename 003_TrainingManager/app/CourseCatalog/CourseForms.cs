/*
 * Defines two modal edit dialogs on a two-panel form base, plus an event-args type that carries
 * whether to close after saving. The category dialog lists every existing category as a possible
 * parent and will not close with OK while the name is blank. The version dialog loads or creates a
 * version record and copies its fields into the controls. It then shows itself and copies the
 * controls back into the record only on OK. Saving is left to whoever reads DataSource afterwards.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Krypton.Toolkit;
using TelreRo.Common.Forms;
using TelreRo.TrainingManager.BLL;

namespace TelreRo.TrainingManager.Forms
{
    public class CourseSaveEventArgs : EventArgs
    {
        public bool CloseAfterSave { get; set; } = true;
    }

    /// <summary>Name and parent of a course category.</summary>
    public class CourseCategoryForm : TwoPanelFormBase
    {
        private readonly KryptonTextBox textBoxName = new() { MaxLength = 50 };
        private readonly ComboBox comboBoxParent = new() { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "CourseCategoryName", ValueMember = "CourseCategoryID" };
        /// <summary>
        /// A parent set before the combo has a handle may not take effect on the combo, so it waits
        /// here and Shown applies it. It is also the fallback that ParentCourseCategoryID returns
        /// while the combo has no selection.
        /// </summary>
        private int parentID = -1;

        public CourseCategoryForm()
        {
            Text = "Course Category";
            ClientSize = new Size(430, 150);
            panelMiddle.AddRow("Category name:", textBoxName, 12);
            panelMiddle.AddRow("Parent category:", comboBoxParent, 44);
            var categories = new CourseCategory();
            categories.LoadAll();
            categories.Sort = "CourseCategoryName";
            comboBoxParent.DataSource = categories.DefaultView;
            // Runs after the combo is bound to the category view, so the stored parent can be
            // matched against CourseCategoryID values.
            Shown += (s, e) => { comboBoxParent.SelectedValue = parentID; textBoxName.Focus(); };
            // The check runs on closing rather than on the OK click, so cancelling the close keeps
            // the dialog open with its typed values. Cancel and the window's close button pass
            // because DialogResult is not OK.
            FormClosing += (s, e) =>
            {
                if (DialogResult == DialogResult.OK && textBoxName.Text.Trim().Length == 0)
                {
                    e.Cancel = true;
                    MessageBoxInformation.Show("Please enter a name for the course category.", "Name required");
                }
            };
        }

        public string CourseCategoryText { get => textBoxName.Text.Trim(); set => textBoxName.Text = value; }

        public int ParentCourseCategoryID
        {
            // For example, before Shown, or while nothing is selected, this returns the stored
            // parentID (-1 if never set); otherwise it returns the selected CourseCategoryID.
            get => comboBoxParent.SelectedValue == null ? parentID : Convert.ToInt32(comboBoxParent.SelectedValue);
            // Applied to the combo at once only when the form has a handle; otherwise Shown
            // applies it.
            set { parentID = value; if (IsHandleCreated) comboBoxParent.SelectedValue = value; }
        }
    }

    /// <summary>One version of a course: number, effective date, document and whether it calls for retraining.</summary>
    public class CourseVersionForm : TwoPanelFormBase
    {
        private readonly Label labelCourse = new() { Location = new Point(10, 8), Size = new Size(400, 20) };
        private readonly NumericUpDown numericVersion = new() { Minimum = 1, Maximum = 100000 };
        private readonly DateTimePicker pickerEffective = new() { Format = DateTimePickerFormat.Short };
        private readonly KryptonTextBox textBoxDocumentNumber = new(), textBoxDocumentTitle = new(), textBoxDocumentVersion = new();
        private readonly KryptonCheckBox checkBoxRetraining = new() { Text = "Retraining required" };
        private string courseTitle, courseNumber;

        public CourseVersionForm()
        {
            Text = "Course Version";
            ClientSize = new Size(430, 260);
            panelMiddle.Controls.Add(labelCourse);
            panelMiddle.AddRow("Version:", numericVersion, 36, 80);
            panelMiddle.AddRow("Effective date:", pickerEffective, 66, 120);
            panelMiddle.AddRow("Document number:", textBoxDocumentNumber, 96);
            panelMiddle.AddRow("Document title:", textBoxDocumentTitle, 126);
            panelMiddle.AddRow("Document version:", textBoxDocumentVersion, 156);
            panelMiddle.AddRow(string.Empty, checkBoxRetraining, 184);
        }

        /// <summary>
        /// Both setters rebuild the label from both fields, so either setting order ends with
        /// "title number"; a part not yet set shows as empty.
        /// </summary>
        public string CourseTitle { set { courseTitle = value; labelCourse.Text = courseTitle + " " + courseNumber; } }
        public string CourseNumber { set { courseNumber = value; labelCourse.Text = courseTitle + " " + courseNumber; } }
        public CourseVersionHistory DataSource { get; private set; }

        /// <summary>Edits version courseVersionHistoryId of the course, or a new one (-1) with the next number.</summary>
        public DialogResult ShowDialog(int courseId, int courseVersionHistoryId)
        {
            // A fresh record on each call, so after the dialog DataSource holds the record from
            // the latest call.
            DataSource = new CourseVersionHistory();
            // A negative ID, or one that loads no row, adds a new row for courseId filled by
            // SetDefaultValues; for example, -1 always starts a new version.
            if (courseVersionHistoryId < 0 || !DataSource.LoadByPrimaryKey(courseVersionHistoryId))
            {
                DataSource.AddNew();
                DataSource.Course_ID = courseId;
                DataSource.SetDefaultValues(courseId);
            }
            // Null columns fall back to version 1 and today's date; a stored version must lie in
            // the control's 1 to 100000 range for the Value assignment to succeed.
            numericVersion.Value = DataSource.IsColumnNull("CourseVersion") ? 1 : DataSource.CourseVersion;
            pickerEffective.Value = DataSource.IsColumnNull("EffectiveDate") ? DateTime.Today : DataSource.EffectiveDate;
            textBoxDocumentNumber.Text = DataSource.s_DocumentNumber;
            textBoxDocumentTitle.Text = DataSource.s_DocumentTitle;
            textBoxDocumentVersion.Text = DataSource.s_DocumentVersion;
            checkBoxRetraining.Checked = DataSource.RetrainingRequired;
            // Shows the base modal dialog; the record is changed only if the user confirms with
            // OK.
            DialogResult result = ShowDialog();
            if (result == DialogResult.OK)
            {
                DataSource.CourseVersion = (int)numericVersion.Value;
                // .Date drops the picker's time of day, so only the calendar day is stored.
                DataSource.EffectiveDate = pickerEffective.Value.Date;
                DataSource.s_DocumentNumber = textBoxDocumentNumber.Text;
                DataSource.s_DocumentTitle = textBoxDocumentTitle.Text;
                DataSource.s_DocumentVersion = textBoxDocumentVersion.Text;
                DataSource.RetrainingRequired = checkBoxRetraining.Checked;
            }
            // No Save is called here; the edited record stays in DataSource for the caller.
            return result;
        }
    }
}
