using System;
using System.Windows.Forms;

namespace TelreRo.TrainingManager.Forms
{
    using System.ComponentModel;

    public partial class CompletionDateForm
    { 
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.dateTimePickerCompletionDate = new Krypton.Toolkit.KryptonDateTimePicker();
            this.labelStatus = new Krypton.Toolkit.KryptonLabel();
            this.comboBoxStatus = new TelreRo.TrainingManager.Forms.KZStatusComboBox();
            this.textBoxScore = new TelreRo.Common.Forms.Controls.KZTextBox(this.components);
            this.labelScore = new Krypton.Toolkit.KryptonLabel();
            this.label1 = new Krypton.Toolkit.KryptonLabel();
            this.label2 = new Krypton.Toolkit.KryptonLabel();
            this.textBoxNotes = new System.Windows.Forms.TextBox();
            this.kryptonLabelStudentCost = new Krypton.Toolkit.KryptonLabel();
            this.kryptonNumericUpDownStudentCost = new TelreRo.Common.Forms.Controls.KZNumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(this.panelMiddle)).BeginInit();
            this.panelMiddle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelBottomLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxStatus)).BeginInit();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.Size = new System.Drawing.Size(342, 50);
            this.labelTitle.Values.Text = "This is a long text title in the example.  This is a long text title in the example" +
                ".  ";
            // 
            // buttonCancel
            // 
            this.buttonCancel.Values.Text = "Cancel";
            // 
            // buttonOk
            // 
            this.buttonOk.Values.Text = "Ok";
            // 
            // kryptonHeader1
            // 
            this.kryptonHeader1.HeaderStyle = Krypton.Toolkit.HeaderStyle.Primary;
            this.kryptonHeader1.Size = new System.Drawing.Size(342, 50);
            this.kryptonHeader1.Values.Description = " ";
            this.kryptonHeader1.Values.Heading = "Training Record";
            this.kryptonHeader1.Values.Image = null;
            // 
            // panelMiddle
            // 
            this.panelMiddle.Controls.Add(this.kryptonLabelStudentCost);
            this.panelMiddle.Controls.Add(this.kryptonNumericUpDownStudentCost);
            this.panelMiddle.Controls.Add(this.textBoxNotes);
            this.panelMiddle.Controls.Add(this.label2);
            this.panelMiddle.Controls.Add(this.label1);
            this.panelMiddle.Controls.Add(this.textBoxScore);
            this.panelMiddle.Controls.Add(this.labelScore);
            this.panelMiddle.Controls.Add(this.labelStatus);
            this.panelMiddle.Controls.Add(this.comboBoxStatus);
            this.panelMiddle.Controls.Add(this.dateTimePickerCompletionDate);
            this.panelMiddle.Size = new System.Drawing.Size(342, 198);
            // 
            // panelBottomLeft
            // 
            this.panelBottomLeft.Size = new System.Drawing.Size(164, 48);
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(164, 2);
            // 
            // dateTimePickerCompletionDate
            // 
            this.dateTimePickerCompletionDate.Location = new System.Drawing.Point(64, 13);
            this.dateTimePickerCompletionDate.MinimumSize = new System.Drawing.Size(0, 20);
            this.dateTimePickerCompletionDate.Name = "dateTimePickerCompletionDate";
            this.dateTimePickerCompletionDate.Size = new System.Drawing.Size(199, 20);
            this.dateTimePickerCompletionDate.TabIndex = 1;
            // 
            // labelStatus
            // 
            this.labelStatus.Location = new System.Drawing.Point(11, 41);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(45, 16);
            this.labelStatus.TabIndex = 16;
            this.labelStatus.Values.Text = "Status:";
            // 
            // comboBoxStatus
            // 
            this.comboBoxStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxStatus.DropDownWidth = 113;
            this.comboBoxStatus.Location = new System.Drawing.Point(64, 39);
            this.comboBoxStatus.Name = "comboBoxStatus";
            this.comboBoxStatus.Size = new System.Drawing.Size(113, 20);
            this.comboBoxStatus.TabIndex = 15;
            this.comboBoxStatus.SelectionChangeCommitted += new System.EventHandler(this.comboBoxStatus_SelectionChangeCommitted);
            // 
            // textBoxScore
            // 
            this.textBoxScore.AllowKeysType = TelreRo.Common.Forms.Controls.EnforcedDataType.Float;
            this.textBoxScore.FocusColor = System.Drawing.Color.White;
            this.textBoxScore.Location = new System.Drawing.Point(64, 66);
            this.textBoxScore.MaxLength = 8;
            this.textBoxScore.Name = "textBoxScore";
            this.textBoxScore.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.textBoxScore.PanelNumber = 0;
            this.textBoxScore.Size = new System.Drawing.Size(113, 20);
            this.textBoxScore.StatusBar = null;
            this.textBoxScore.StatusBarText = "";
            this.textBoxScore.TabIndex = 18;
            // 
            // labelScore
            // 
            this.labelScore.Location = new System.Drawing.Point(11, 68);
            this.labelScore.Name = "labelScore";
            this.labelScore.Size = new System.Drawing.Size(43, 16);
            this.labelScore.TabIndex = 17;
            this.labelScore.Values.Text = "Score:";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(11, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 16);
            this.label1.TabIndex = 19;
            this.label1.Values.Text = "Date:";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(11, 121);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(43, 16);
            this.label2.TabIndex = 20;
            this.label2.Values.Text = "Notes:";
            // 
            // textBoxNotes
            // 
            this.textBoxNotes.AcceptsReturn = true;
            this.textBoxNotes.Location = new System.Drawing.Point(64, 119);
            this.textBoxNotes.MaxLength = 2048;
            this.textBoxNotes.Multiline = true;
            this.textBoxNotes.Name = "textBoxNotes";
            this.textBoxNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxNotes.Size = new System.Drawing.Size(266, 69);
            this.textBoxNotes.TabIndex = 26;
            // 
            // kryptonLabelStudentCost
            // 
            this.kryptonLabelStudentCost.Location = new System.Drawing.Point(11, 93);
            this.kryptonLabelStudentCost.Name = "kryptonLabelStudentCost";
            this.kryptonLabelStudentCost.Size = new System.Drawing.Size(37, 16);
            this.kryptonLabelStudentCost.TabIndex = 21;
            this.kryptonLabelStudentCost.Values.Text = "Cost:";
            // 
            // kryptonNumericUpDownStudentCost
            // 
            this.kryptonNumericUpDownStudentCost.DecimalPlaces = 2;
            this.kryptonNumericUpDownStudentCost.Location = new System.Drawing.Point(64, 92);
            this.kryptonNumericUpDownStudentCost.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.kryptonNumericUpDownStudentCost.Name = "kryptonNumericUpDownStudentCost";
            this.kryptonNumericUpDownStudentCost.Size = new System.Drawing.Size(113, 19);
            this.kryptonNumericUpDownStudentCost.TabIndex = 25;
            // 
            // CompletionDateForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(342, 298);
            this.Name = "CompletionDateForm";
            this.Text = " ";
            this.Load += new System.EventHandler(this.CompletionDateForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelMiddle)).EndInit();
            this.panelMiddle.ResumeLayout(false);
            this.panelMiddle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelBottomLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxStatus)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Krypton.Toolkit.KryptonDateTimePicker dateTimePickerCompletionDate;
        private Krypton.Toolkit.KryptonLabel labelStatus;
        private KZStatusComboBox comboBoxStatus;
        private Krypton.Toolkit.KryptonLabel label1;
        private TelreRo.Common.Forms.Controls.KZTextBox textBoxScore;
        private Krypton.Toolkit.KryptonLabel labelScore;
        private System.Windows.Forms.TextBox textBoxNotes;
        private Krypton.Toolkit.KryptonLabel label2;
        private Krypton.Toolkit.KryptonLabel kryptonLabelStudentCost;
        private TelreRo.Common.Forms.Controls.KZNumericUpDown kryptonNumericUpDownStudentCost;
    }
}
