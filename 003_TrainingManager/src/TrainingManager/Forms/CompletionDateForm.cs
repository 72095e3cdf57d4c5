/*
 * Shows a dialog for one training record's outcome, with a status pick list, completion date,
 * score, student cost and notes, each read and written through a property that wraps its control.
 * The constructor builds the controls and then assigns the training status list, which binds the
 * combo box. On Load and on each user-committed status change, the score and date fields are shown
 * or hidden by the selected status value.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using TelreRo.TrainingManager.BLL;
using TelreRo.TrainingManager.DAL;
using TelreRo.Common.Forms;

namespace TelreRo.TrainingManager.Forms
{
    public partial class CompletionDateForm : TelreRo.Common.Forms.ThreePanelFormBase
    { 
        private PickListValues statusDataSource;

        public CompletionDateForm()
        {
            InitializeComponent();
            // Assigned through the property, not the field, so binding and LoadColors run; this
            // needs InitializeComponent to have created comboBoxStatus first.
            StatusDataSource = PickListValues.GetTrainingStatusList();
        }

        private void bindStatusValues()
        {
            comboBoxStatus.DisplayMember = "DisplayText";
            comboBoxStatus.ValueMember = "PickListValueID";
            // Items show the DisplayText column, while SelectedValue, and so Status, yields
            // PickListValueID.
            comboBoxStatus.DataSource = StatusDataSource.DefaultView;
        }
        
        private void hideOrShowFieldsBasedOnStatus()
        {
            // On exempt don't allow editing of the Score
            textBoxScore.Visible = Convert.ToInt32(comboBoxStatus.SelectedValue) == 2 || Convert.ToInt32(comboBoxStatus.SelectedValue) == 3;
            // A hidden score is cleared so that Score reads empty for a status that does not show
            // it.
            if (!textBoxScore.Visible) { textBoxScore.Text = string.Empty; };
            
            labelScore.Visible = textBoxScore.Visible;

            // Status 2 shows both the score and the date, while any other value shows the date
            // only if it equals TrainingStatusExempt.
            dateTimePickerCompletionDate.Visible = Convert.ToInt32(comboBoxStatus.SelectedValue) == 2 || Convert.ToInt32(comboBoxStatus.SelectedValue) == PickListValues.TrainingStatusExempt;
            label1.Visible = dateTimePickerCompletionDate.Visible; 
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public PickListValues StatusDataSource { get { return statusDataSource; } set { statusDataSource = value; bindStatusValues(); comboBoxStatus.LoadColors(); } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public DateTime CompletionDate { get { return dateTimePickerCompletionDate.Value.Date; } set { dateTimePickerCompletionDate.Value = value.Date; } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Score { get { if (textBoxScore.Text.Length == 0) { return string.Empty; }; return textBoxScore.Text; } set { textBoxScore.Text = value.ToString(); } }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int Status { get { return Convert.ToInt32(comboBoxStatus.SelectedValue); } set { comboBoxStatus.SelectedValue = Convert.ToInt32(value); } }

        /// <summary>
        /// Sets the cost paid by student
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public decimal StudentCost { get { return kryptonNumericUpDownStudentCost.Value; } 
            set 
            { 
                // Out-of-range values are clamped rather than assigned; for example 1500000
                // becomes the designer Maximum of 999999.
                var max = kryptonNumericUpDownStudentCost.Maximum;
                var min = kryptonNumericUpDownStudentCost.Minimum;

                if (value > max) { kryptonNumericUpDownStudentCost.Value = max; return; }
                if (value < min) { kryptonNumericUpDownStudentCost.Value = min; return; };

                kryptonNumericUpDownStudentCost.Value = value; 
            } 
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string Notes { get { return textBoxNotes.Text; } set { textBoxNotes.Text = value; } }
        
        private void comboBoxStatus_SelectionChangeCommitted(object sender, EventArgs e)
        {
            hideOrShowFieldsBasedOnStatus();
        }

        private void CompletionDateForm_Load(object sender, EventArgs e)
        {
            // SelectionChangeCommitted fires only on user picks, so a Status set in code gets its
            // visibility applied here.
            hideOrShowFieldsBasedOnStatus();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
