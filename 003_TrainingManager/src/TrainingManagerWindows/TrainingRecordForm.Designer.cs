namespace TelreRo.TrainingManager.Forms
{
    partial class TrainingRecordForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TrainingRecordForm));
            this.comboBoxCourses = new TelreRo.Common.Forms.Controls.KZComboBox();
            this.comboBoxVersions = new TelreRo.Common.Forms.Controls.KZComboBox();
            this.dateTimePickerNewSession = new Krypton.Toolkit.KryptonDateTimePicker();
            this.label1 = new Krypton.Toolkit.KryptonLabel();
            this.label3 = new Krypton.Toolkit.KryptonLabel();
            this.label2 = new Krypton.Toolkit.KryptonLabel();
            this.labelScore = new Krypton.Toolkit.KryptonLabel();
            this.textBoxScore = new TelreRo.Common.Forms.Controls.KZTextBox(this.components);
            this.labelStatus = new Krypton.Toolkit.KryptonLabel();
            this.buttonSpecAnyGreen = new Krypton.Toolkit.ButtonSpecAny();
            this.kzTextBoxHours = new TelreRo.Common.Forms.Controls.KZTextBox(this.components);
            this.labelHours = new Krypton.Toolkit.KryptonLabel();
            this.label4 = new Krypton.Toolkit.KryptonLabel();
            this.textBoxNotes = new System.Windows.Forms.TextBox();
            this.kryptonButtonHelp = new Krypton.Toolkit.KryptonButton();
            this.kryptonNumericUpDownStudentCost = new TelreRo.Common.Forms.Controls.KZNumericUpDown();
            this.kryptonLabelStudentCost = new Krypton.Toolkit.KryptonLabel();
            this.kryptonLabel1 = new Krypton.Toolkit.KryptonLabel();
            this.kryptonLabelSessionID = new Krypton.Toolkit.KryptonLinkLabel();
            this.kryptonButtonCourseSearch = new Krypton.Toolkit.KryptonButton();
            this.buttonSpecAny1 = new Krypton.Toolkit.ButtonSpecAny();
            this.buttonSpecAny2 = new Krypton.Toolkit.ButtonSpecAny();
            this.buttonSpecAny3 = new Krypton.Toolkit.ButtonSpecAny();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.KZComboBoxColorStatus = new KZStatusComboBox();
            ((System.ComponentModel.ISupportInitialize)(this.panelMiddle)).BeginInit();
            this.panelMiddle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelBottomLeft)).BeginInit();
            this.panelBottomLeft.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxCourses)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxVersions)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.KZComboBoxColorStatus)).BeginInit();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.Size = new System.Drawing.Size(387, 50);
            this.labelTitle.Values.Text = "This is a long text title in the example.  This is a long text title in the example.  ";
            // 
            // buttonCancel
            // 
            this.buttonCancel.Values.Text = "Cancel";
            // 
            // buttonOk
            // 
            this.buttonOk.TabIndex = 0;
            this.buttonOk.Values.Text = "Ok";
            // 
            // kryptonHeader1
            // 
            this.kryptonHeader1.HeaderStyle = Krypton.Toolkit.HeaderStyle.Primary;
            this.kryptonHeader1.Size = new System.Drawing.Size(387, 50);
            this.kryptonHeader1.Values.Description = " ";
            this.kryptonHeader1.Values.Heading = " Training Record";
            this.kryptonHeader1.Values.Image = null;
            // 
            // panelMiddle
            // 
            this.panelMiddle.Controls.Add(this.KZComboBoxColorStatus);
            this.panelMiddle.Controls.Add(this.kryptonButtonCourseSearch);
            this.panelMiddle.Controls.Add(this.kryptonLabelSessionID);
            this.panelMiddle.Controls.Add(this.kryptonLabel1);
            this.panelMiddle.Controls.Add(this.kryptonLabelStudentCost);
            this.panelMiddle.Controls.Add(this.kryptonNumericUpDownStudentCost);
            this.panelMiddle.Controls.Add(this.textBoxNotes);
            this.panelMiddle.Controls.Add(this.label4);
            this.panelMiddle.Controls.Add(this.kzTextBoxHours);
            this.panelMiddle.Controls.Add(this.labelHours);
            this.panelMiddle.Controls.Add(this.labelStatus);
            this.panelMiddle.Controls.Add(this.textBoxScore);
            this.panelMiddle.Controls.Add(this.labelScore);
            this.panelMiddle.Controls.Add(this.label2);
            this.panelMiddle.Controls.Add(this.label3);
            this.panelMiddle.Controls.Add(this.label1);
            this.panelMiddle.Controls.Add(this.dateTimePickerNewSession);
            this.panelMiddle.Controls.Add(this.comboBoxVersions);
            this.panelMiddle.Controls.Add(this.comboBoxCourses);
            this.panelMiddle.Size = new System.Drawing.Size(387, 295);
            this.panelMiddle.TabIndex = 0;
            // 
            // panelBottomLeft
            // 
            this.panelBottomLeft.Controls.Add(this.kryptonButtonHelp);
            this.panelBottomLeft.Size = new System.Drawing.Size(209, 48);
            this.panelBottomLeft.TabIndex = 2;
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(209, 2);
            this.panel1.TabIndex = 1;
            // 
            // comboBoxCourses
            // 
            this.comboBoxCourses.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.comboBoxCourses.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.comboBoxCourses.DropDownWidth = 304;
            this.comboBoxCourses.Location = new System.Drawing.Point(81, 61);
            this.comboBoxCourses.Name = "comboBoxCourses";
            this.comboBoxCourses.Size = new System.Drawing.Size(265, 20);
            this.comboBoxCourses.TabIndex = 1;
            // 
            // comboBoxVersions
            // 
            this.comboBoxVersions.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxVersions.DropDownWidth = 123;
            this.comboBoxVersions.Location = new System.Drawing.Point(81, 88);
            this.comboBoxVersions.Name = "comboBoxVersions";
            this.comboBoxVersions.Size = new System.Drawing.Size(113, 20);
            this.comboBoxVersions.TabIndex = 3;
            this.comboBoxVersions.SelectedIndexChanged += new System.EventHandler(this.comboBoxVersions_SelectedIndexChanged);
            // 
            // dateTimePickerNewSession
            // 
            this.dateTimePickerNewSession.Location = new System.Drawing.Point(81, 35);
            this.dateTimePickerNewSession.MinimumSize = new System.Drawing.Size(0, 20);
            this.dateTimePickerNewSession.Name = "dateTimePickerNewSession";
            this.dateTimePickerNewSession.Size = new System.Drawing.Size(199, 20);
            this.dateTimePickerNewSession.TabIndex = 0;
            this.dateTimePickerNewSession.ValueChanged += new System.EventHandler(this.dateTimePickerNewSession_ValueChanged);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(12, 64);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(50, 16);
            this.label1.TabIndex = 6;
            this.label1.Values.Text = "Course:";
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 37);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(37, 16);
            this.label3.TabIndex = 9;
            this.label3.Values.Text = "Date:";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(12, 91);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 16);
            this.label2.TabIndex = 10;
            this.label2.Values.Text = "Version:";
            // 
            // labelScore
            // 
            this.labelScore.Location = new System.Drawing.Point(12, 145);
            this.labelScore.Name = "labelScore";
            this.labelScore.Size = new System.Drawing.Size(43, 16);
            this.labelScore.TabIndex = 11;
            this.labelScore.Values.Text = "Score:";
            // 
            // textBoxScore
            // 
            this.textBoxScore.AllowKeysType = TelreRo.Common.Forms.Controls.EnforcedDataType.Decimal;
            this.textBoxScore.FocusColor = System.Drawing.Color.White;
            this.textBoxScore.Location = new System.Drawing.Point(81, 142);
            this.textBoxScore.MaxLength = 8;
            this.textBoxScore.Name = "textBoxScore";
            this.textBoxScore.NormalColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.textBoxScore.PanelNumber = 0;
            this.textBoxScore.Size = new System.Drawing.Size(113, 20);
            this.textBoxScore.StatusBar = null;
            this.textBoxScore.StatusBarText = "";
            this.textBoxScore.TabIndex = 5;
            // 
            // labelStatus
            // 
            this.labelStatus.Location = new System.Drawing.Point(12, 118);
            this.labelStatus.Name = "labelStatus";
            this.labelStatus.Size = new System.Drawing.Size(45, 16);
            this.labelStatus.TabIndex = 14;
            this.labelStatus.Values.Text = "Status:";
            // 
            // buttonSpecAnyGreen
            // 
            this.buttonSpecAnyGreen.Edge = Krypton.Toolkit.PaletteRelativeEdgeAlign.Near;
            this.buttonSpecAnyGreen.UniqueName = "C6440B5229B14D1ADB8BF3330792CD8C";
            // 
            // kzTextBoxHours
            // 
            this.kzTextBoxHours.AllowKeysType = TelreRo.Common.Forms.Controls.EnforcedDataType.Decimal;
            this.kzTextBoxHours.FocusColor = System.Drawing.Color.White;
            this.kzTextBoxHours.Location = new System.Drawing.Point(81, 168);
            this.kzTextBoxHours.MaxLength = 7;
            this.kzTextBoxHours.Name = "kzTextBoxHours";
            this.kzTextBoxHours.NormalColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.kzTextBoxHours.PanelNumber = 0;
            this.kzTextBoxHours.Size = new System.Drawing.Size(113, 20);
            this.kzTextBoxHours.StatusBar = null;
            this.kzTextBoxHours.StatusBarText = "";
            this.kzTextBoxHours.TabIndex = 6;
            // 
            // labelHours
            // 
            this.labelHours.Location = new System.Drawing.Point(12, 171);
            this.labelHours.Name = "labelHours";
            this.labelHours.Size = new System.Drawing.Size(44, 16);
            this.labelHours.TabIndex = 15;
            this.labelHours.Values.Text = "Hours:";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 221);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(43, 16);
            this.label4.TabIndex = 16;
            this.label4.Values.Text = "Notes:";
            // 
            // textBoxNotes
            // 
            this.textBoxNotes.AcceptsReturn = true;
            this.textBoxNotes.Location = new System.Drawing.Point(81, 219);
            this.textBoxNotes.MaxLength = 2048;
            this.textBoxNotes.Multiline = true;
            this.textBoxNotes.Name = "textBoxNotes";
            this.textBoxNotes.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxNotes.Size = new System.Drawing.Size(294, 67);
            this.textBoxNotes.TabIndex = 8;
            // 
            // kryptonButtonHelp
            // 
            this.kryptonButtonHelp.AutoSize = true;
            this.kryptonButtonHelp.ButtonStyle = Krypton.Toolkit.ButtonStyle.LowProfile;
            this.kryptonButtonHelp.Location = new System.Drawing.Point(11, 14);
            this.kryptonButtonHelp.Name = "kryptonButtonHelp";
            this.kryptonButtonHelp.Size = new System.Drawing.Size(32, 25);
            this.kryptonButtonHelp.TabIndex = 11;
            this.kryptonButtonHelp.Values.Image = global::TrainingManagerWindows.Properties.Resources.help16;
            this.kryptonButtonHelp.Values.Text = "";
            this.kryptonButtonHelp.Click += new System.EventHandler(this.kryptonButtonHelp_Click);
            // 
            // kryptonNumericUpDownStudentCost
            // 
            this.kryptonNumericUpDownStudentCost.DecimalPlaces = 2;
            this.kryptonNumericUpDownStudentCost.Location = new System.Drawing.Point(81, 194);
            this.kryptonNumericUpDownStudentCost.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
            this.kryptonNumericUpDownStudentCost.Name = "kryptonNumericUpDownStudentCost";
            this.kryptonNumericUpDownStudentCost.Size = new System.Drawing.Size(113, 19);
            this.kryptonNumericUpDownStudentCost.TabIndex = 7;
            // 
            // kryptonLabelStudentCost
            // 
            this.kryptonLabelStudentCost.Location = new System.Drawing.Point(12, 195);
            this.kryptonLabelStudentCost.Name = "kryptonLabelStudentCost";
            this.kryptonLabelStudentCost.Size = new System.Drawing.Size(37, 16);
            this.kryptonLabelStudentCost.TabIndex = 24;
            this.kryptonLabelStudentCost.Values.Text = "Cost:";
            // 
            // kryptonLabel1
            // 
            this.kryptonLabel1.Location = new System.Drawing.Point(12, 15);
            this.kryptonLabel1.Name = "kryptonLabel1";
            this.kryptonLabel1.Size = new System.Drawing.Size(68, 16);
            this.kryptonLabel1.TabIndex = 25;
            this.kryptonLabel1.Values.Text = "Session ID:";
            // 
            // kryptonLabelSessionID
            // 
            this.kryptonLabelSessionID.Location = new System.Drawing.Point(81, 15);
            this.kryptonLabelSessionID.Name = "kryptonLabelSessionID";
            this.kryptonLabelSessionID.Size = new System.Drawing.Size(10, 16);
            this.kryptonLabelSessionID.TabIndex = 26;
            this.kryptonLabelSessionID.Values.Text = " ";
            // 
            // kryptonButtonCourseSearch
            // 
            this.kryptonButtonCourseSearch.Location = new System.Drawing.Point(353, 60);
            this.kryptonButtonCourseSearch.Name = "kryptonButtonCourseSearch";
            this.kryptonButtonCourseSearch.Size = new System.Drawing.Size(22, 22);
            this.kryptonButtonCourseSearch.TabIndex = 2;
            this.kryptonButtonCourseSearch.Values.Image = global::TrainingManagerWindows.Properties.Resources.magnifier16;
            this.kryptonButtonCourseSearch.Values.Text = "";
            this.kryptonButtonCourseSearch.Click += new System.EventHandler(this.kryptonButtonCourseSearch_Click);
            // 
            // buttonSpecAny1
            // 
            this.buttonSpecAny1.UniqueName = "938BBFBB4F614E864E83AD1AC56DB6BD";
            // 
            // buttonSpecAny2
            // 
            this.buttonSpecAny2.UniqueName = "945B9F3A853448EB61BF7D723AC50291";
            // 
            // buttonSpecAny3
            // 
            this.buttonSpecAny3.UniqueName = "806342417DDB4B1AC8BC2DC85B1C22D1";
            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "GreenSquare16.PNG");
            this.imageList1.Images.SetKeyName(1, "YellowSquare16.PNG");
            this.imageList1.Images.SetKeyName(2, "RedSquare16.PNG");
            // 
            // KZComboBoxColorStatus
            // 
            this.KZComboBoxColorStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.KZComboBoxColorStatus.DropDownWidth = 123;
            this.KZComboBoxColorStatus.Location = new System.Drawing.Point(81, 115);
            this.KZComboBoxColorStatus.Name = "KZComboBoxColorStatus";
            this.KZComboBoxColorStatus.Size = new System.Drawing.Size(113, 20);
            this.KZComboBoxColorStatus.TabIndex = 4;
            // 
            // TrainingRecordForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(387, 395);
            this.Name = "TrainingRecordForm";
            this.Load += new System.EventHandler(this.TrainingRecordForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelMiddle)).EndInit();
            this.panelMiddle.ResumeLayout(false);
            this.panelMiddle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelBottomLeft)).EndInit();
            this.panelBottomLeft.ResumeLayout(false);
            this.panelBottomLeft.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxCourses)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboBoxVersions)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.KZComboBoxColorStatus)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Krypton.Toolkit.KryptonDateTimePicker dateTimePickerNewSession;
        private TelreRo.Common.Forms.Controls.KZComboBox comboBoxVersions;
        private TelreRo.Common.Forms.Controls.KZComboBox comboBoxCourses;
        private Krypton.Toolkit.KryptonLabel label1;
        private Krypton.Toolkit.KryptonLabel label3;
        private Krypton.Toolkit.KryptonLabel label2;
        private Krypton.Toolkit.KryptonLabel labelScore;
        private TelreRo.Common.Forms.Controls.KZTextBox textBoxScore;
        private Krypton.Toolkit.KryptonLabel labelStatus;
        private TelreRo.Common.Forms.Controls.KZTextBox kzTextBoxHours;
        private Krypton.Toolkit.KryptonLabel labelHours;
        private System.Windows.Forms.TextBox textBoxNotes;
        private Krypton.Toolkit.KryptonLabel label4;
        private Krypton.Toolkit.KryptonButton kryptonButtonHelp;
        private Krypton.Toolkit.KryptonLabel kryptonLabelStudentCost;
        private TelreRo.Common.Forms.Controls.KZNumericUpDown kryptonNumericUpDownStudentCost;
        private Krypton.Toolkit.KryptonLinkLabel kryptonLabelSessionID;
        private Krypton.Toolkit.KryptonLabel kryptonLabel1;
        private Krypton.Toolkit.KryptonButton kryptonButtonCourseSearch;
        private KZStatusComboBox KZComboBoxColorStatus;
        private Krypton.Toolkit.ButtonSpecAny buttonSpecAny1;
        private Krypton.Toolkit.ButtonSpecAny buttonSpecAny2;
        private Krypton.Toolkit.ButtonSpecAny buttonSpecAny3;
        private Krypton.Toolkit.ButtonSpecAny buttonSpecAnyGreen;
        private System.Windows.Forms.ImageList imageList1;
    }
}
