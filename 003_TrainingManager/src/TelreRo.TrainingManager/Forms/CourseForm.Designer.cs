namespace TelreRo.TrainingManager.Forms
{
   partial class CourseForm
   {
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      /// <summary>
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         TelreRo.TrainingManager.BLL.Courses.CourseSaved -= new System.EventHandler(CourseForm_CourseSaved);
         base.Dispose(disposing);
      }

      #region Windows Form Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         this.components = new System.ComponentModel.Container();
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CourseForm));
         this.kryptonManager = new Krypton.Toolkit.KryptonManager(this.components);
         this.kryptonPanel = new Krypton.Toolkit.KryptonPanel();
         this.toolStrip1 = new System.Windows.Forms.ToolStrip();
         this.toolStripButtonSave = new System.Windows.Forms.ToolStripButton();
         this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
         this.toolStripButtonHelp = new System.Windows.Forms.ToolStripButton();
         this.tabControl1 = new System.Windows.Forms.TabControl();
         this.tabPageCourseVersionHistory = new System.Windows.Forms.TabPage();
         this.courseVersionHistory1 = new TelreRo.TrainingManager.UserControls.CourseCatalog.CourseVersionHistory();
         this.tabPageAssignments = new System.Windows.Forms.TabPage();
         this.assignmentsForCourse1 = new TelreRo.TrainingManager.UserControls.Assignments.AssignmentsForCourse();
         this.tabPageFileAttachments = new System.Windows.Forms.TabPage();
         this.fileAttachments1 = new TelreRo.TrainingManager.UserControls.FileAttachments();
         this.tabPageNotes = new System.Windows.Forms.TabPage();
         this.richTextBox1 = new System.Windows.Forms.RichTextBox();
         this.imageList1 = new System.Windows.Forms.ImageList(this.components);
         this.groupBox2 = new System.Windows.Forms.GroupBox();
         this.kryptonButtonSearchTrainers = new Krypton.Toolkit.KryptonButton();
         this.kryptonButtonSearchLocations = new Krypton.Toolkit.KryptonButton();
         this.kryptonNumericUpDownDefaultStudentCost = new TelreRo.Common.Forms.Controls.KZNumericUpDown();
         this.kryptonNumericUpDownDefaultFixedCost = new TelreRo.Common.Forms.Controls.KZNumericUpDown();
         this.label5 = new System.Windows.Forms.Label();
         this.label4 = new System.Windows.Forms.Label();
         this.comboBoxDefaultLocation = new TelreRo.Common.Forms.Controls.KZComboBox();
         this.label2 = new System.Windows.Forms.Label();
         this.comboBoxDefaultTrainer = new TelreRo.Common.Forms.Controls.KZComboBox();
         this.label1 = new System.Windows.Forms.Label();
         this.groupBox1 = new System.Windows.Forms.GroupBox();
         this.kryptonButtonCourseCategorySearch = new Krypton.Toolkit.KryptonButton();
         this.textBoxCourseCredits = new TelreRo.Common.Forms.Controls.KZTextBox(this.components);
         this.labelCourseCredits = new System.Windows.Forms.Label();
         this.comboBoxCourseStatus = new KZStatusComboBox();
         this.label3 = new System.Windows.Forms.Label();
         this.comboBoxCourseCategory = new TelreRo.Common.Forms.Controls.KZComboBox();
         this.labelCourseCategory = new System.Windows.Forms.Label();
         this.textBoxCourseName = new Krypton.Toolkit.KryptonTextBox();
         this.labelCourseName = new System.Windows.Forms.Label();
         this.groupBoxCourseNumber = new System.Windows.Forms.GroupBox();
         this.radioButtonManual = new System.Windows.Forms.RadioButton();
         this.textBoxCourseNumber = new Krypton.Toolkit.KryptonTextBox();
         this.radioButtonAutomatic = new System.Windows.Forms.RadioButton();
         ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel)).BeginInit();
         this.kryptonPanel.SuspendLayout();
         this.toolStrip1.SuspendLayout();
         this.tabControl1.SuspendLayout();
         this.tabPageCourseVersionHistory.SuspendLayout();
         this.tabPageAssignments.SuspendLayout();
         this.tabPageFileAttachments.SuspendLayout();
         this.tabPageNotes.SuspendLayout();
         this.groupBox2.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.comboBoxDefaultLocation)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.comboBoxDefaultTrainer)).BeginInit();
         this.groupBox1.SuspendLayout();
         ((System.ComponentModel.ISupportInitialize)(this.comboBoxCourseStatus)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.comboBoxCourseCategory)).BeginInit();
         this.groupBoxCourseNumber.SuspendLayout();
         this.SuspendLayout();
         // 
         // kryptonPanel
         // 
         this.kryptonPanel.Controls.Add(this.toolStrip1);
         this.kryptonPanel.Controls.Add(this.tabControl1);
         this.kryptonPanel.Controls.Add(this.groupBox2);
         this.kryptonPanel.Controls.Add(this.groupBox1);
         this.kryptonPanel.Controls.Add(this.groupBoxCourseNumber);
         this.kryptonPanel.Dock = System.Windows.Forms.DockStyle.Fill;
         this.kryptonPanel.Location = new System.Drawing.Point(0, 0);
         this.kryptonPanel.Name = "kryptonPanel";
         this.kryptonPanel.PanelBackStyle = (Krypton.Toolkit.PaletteBackStyle)23;
         this.kryptonPanel.Size = new System.Drawing.Size(769, 513);
         this.kryptonPanel.TabIndex = 0;
         // 
         // toolStrip1
         // 
         this.toolStrip1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
         this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
         this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonSave,
            this.toolStripSeparator1,
            this.toolStripButtonHelp});
         this.toolStrip1.Location = new System.Drawing.Point(0, 0);
         this.toolStrip1.Name = "toolStrip1";
         this.toolStrip1.Size = new System.Drawing.Size(769, 25);
         this.toolStrip1.TabIndex = 0;
         this.toolStrip1.Text = "toolStrip1";
         // 
         // toolStripButtonSave
         // 
         this.toolStripButtonSave.Image = global::TrainingManagerWindows.Properties.Resources.filesave16;
         this.toolStripButtonSave.ImageTransparentColor = System.Drawing.Color.Magenta;
         this.toolStripButtonSave.Name = "toolStripButtonSave";
         this.toolStripButtonSave.Size = new System.Drawing.Size(90, 22);
         this.toolStripButtonSave.Text = "&Save && Close";
         this.toolStripButtonSave.ToolTipText = "Save & Close";
         this.toolStripButtonSave.Click += new System.EventHandler(this.toolStripButtonSave_Click);
         // 
         // toolStripSeparator1
         // 
         this.toolStripSeparator1.Name = "toolStripSeparator1";
         this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
         // 
         // toolStripButtonHelp
         // 
         this.toolStripButtonHelp.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
         this.toolStripButtonHelp.Image = global::TrainingManagerWindows.Properties.Resources.help16;
         this.toolStripButtonHelp.ImageTransparentColor = System.Drawing.Color.Magenta;
         this.toolStripButtonHelp.Name = "toolStripButtonHelp";
         this.toolStripButtonHelp.Size = new System.Drawing.Size(23, 22);
         this.toolStripButtonHelp.Text = "Help";
         this.toolStripButtonHelp.Click += new System.EventHandler(this.toolStripButton1_Click);
         // 
         // tabControl1
         // 
         this.tabControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
         this.tabControl1.Controls.Add(this.tabPageCourseVersionHistory);
         this.tabControl1.Controls.Add(this.tabPageAssignments);
         this.tabControl1.Controls.Add(this.tabPageFileAttachments);
         this.tabControl1.Controls.Add(this.tabPageNotes);
         this.tabControl1.ImageList = this.imageList1;
         this.tabControl1.Location = new System.Drawing.Point(0, 235);
         this.tabControl1.Name = "tabControl1";
         this.tabControl1.SelectedIndex = 0;
         this.tabControl1.Size = new System.Drawing.Size(769, 278);
         this.tabControl1.TabIndex = 4;
         // 
         // tabPageCourseVersionHistory
         // 
         this.tabPageCourseVersionHistory.BackColor = System.Drawing.Color.Transparent;
         this.tabPageCourseVersionHistory.Controls.Add(this.courseVersionHistory1);
         this.tabPageCourseVersionHistory.Location = new System.Drawing.Point(4, 23);
         this.tabPageCourseVersionHistory.Name = "tabPageCourseVersionHistory";
         this.tabPageCourseVersionHistory.Size = new System.Drawing.Size(761, 251);
         this.tabPageCourseVersionHistory.TabIndex = 0;
         this.tabPageCourseVersionHistory.Text = "Course Version History";
         this.tabPageCourseVersionHistory.UseVisualStyleBackColor = true;
         // 
         // courseVersionHistory1
         // 
         this.courseVersionHistory1.BackColor = System.Drawing.SystemColors.Control;
         this.courseVersionHistory1.DataSource = null;
         this.courseVersionHistory1.Dock = System.Windows.Forms.DockStyle.Fill;
         this.courseVersionHistory1.Location = new System.Drawing.Point(0, 0);
         this.courseVersionHistory1.Name = "courseVersionHistory1";
         this.courseVersionHistory1.Size = new System.Drawing.Size(761, 251);
         this.courseVersionHistory1.TabIndex = 0;
         this.courseVersionHistory1.TabPageControl = null;
         // 
         // tabPageAssignments
         // 
         this.tabPageAssignments.Controls.Add(this.assignmentsForCourse1);
         this.tabPageAssignments.ImageIndex = 2;
         this.tabPageAssignments.Location = new System.Drawing.Point(4, 23);
         this.tabPageAssignments.Name = "tabPageAssignments";
         this.tabPageAssignments.Size = new System.Drawing.Size(761, 251);
         this.tabPageAssignments.TabIndex = 3;
         this.tabPageAssignments.Text = "Assignments";
         this.tabPageAssignments.UseVisualStyleBackColor = true;
         // 
         // assignmentsForCourse1
         // 
         this.assignmentsForCourse1.Dock = System.Windows.Forms.DockStyle.Fill;
         this.assignmentsForCourse1.Location = new System.Drawing.Point(0, 0);
         this.assignmentsForCourse1.Name = "assignmentsForCourse1";
         this.assignmentsForCourse1.Size = new System.Drawing.Size(761, 251);
         this.assignmentsForCourse1.TabIndex = 0;
         this.assignmentsForCourse1.TabPageControl = null;
         // 
         // tabPageFileAttachments
         // 
         this.tabPageFileAttachments.BackColor = System.Drawing.Color.Transparent;
         this.tabPageFileAttachments.Controls.Add(this.fileAttachments1);
         this.tabPageFileAttachments.ImageIndex = 1;
         this.tabPageFileAttachments.Location = new System.Drawing.Point(4, 23);
         this.tabPageFileAttachments.Name = "tabPageFileAttachments";
         this.tabPageFileAttachments.Size = new System.Drawing.Size(761, 251);
         this.tabPageFileAttachments.TabIndex = 1;
         this.tabPageFileAttachments.Text = "Attachments";
         this.tabPageFileAttachments.UseVisualStyleBackColor = true;
         // 
         // fileAttachments1
         // 
         this.fileAttachments1.AllowDrop = true;
         this.fileAttachments1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
         this.fileAttachments1.Dock = System.Windows.Forms.DockStyle.Fill;
         this.fileAttachments1.Location = new System.Drawing.Point(0, 0);
         this.fileAttachments1.Name = "fileAttachments1";
         this.fileAttachments1.RecordNumber = 0;
         this.fileAttachments1.RecordType = null;
         this.fileAttachments1.Size = new System.Drawing.Size(761, 251);
         this.fileAttachments1.TabIndex = 0;
         this.fileAttachments1.TabPageControl = null;
         // 
         // tabPageNotes
         // 
         this.tabPageNotes.BackColor = System.Drawing.Color.Transparent;
         this.tabPageNotes.Controls.Add(this.richTextBox1);
         this.tabPageNotes.ImageIndex = 0;
         this.tabPageNotes.Location = new System.Drawing.Point(4, 23);
         this.tabPageNotes.Name = "tabPageNotes";
         this.tabPageNotes.Size = new System.Drawing.Size(761, 251);
         this.tabPageNotes.TabIndex = 2;
         this.tabPageNotes.Text = "Notes";
         this.tabPageNotes.UseVisualStyleBackColor = true;
         // 
         // richTextBox1
         // 
         this.richTextBox1.Dock = System.Windows.Forms.DockStyle.Fill;
         this.richTextBox1.Location = new System.Drawing.Point(0, 0);
         this.richTextBox1.Name = "richTextBox1";
         this.richTextBox1.Size = new System.Drawing.Size(761, 251);
         this.richTextBox1.TabIndex = 0;
         this.richTextBox1.Text = "";
         this.richTextBox1.LinkClicked += new System.Windows.Forms.LinkClickedEventHandler(this.richTextBox1_LinkClicked);
         // 
         // imageList1
         // 
         this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
         this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
         this.imageList1.Images.SetKeyName(0, "Note16.png");
         this.imageList1.Images.SetKeyName(1, "attach16.png");
         this.imageList1.Images.SetKeyName(2, "korganizer_todo.png");
         // 
         // groupBox2
         // 
         this.groupBox2.BackColor = System.Drawing.Color.Transparent;
         this.groupBox2.Controls.Add(this.kryptonButtonSearchTrainers);
         this.groupBox2.Controls.Add(this.kryptonButtonSearchLocations);
         this.groupBox2.Controls.Add(this.kryptonNumericUpDownDefaultStudentCost);
         this.groupBox2.Controls.Add(this.kryptonNumericUpDownDefaultFixedCost);
         this.groupBox2.Controls.Add(this.label5);
         this.groupBox2.Controls.Add(this.label4);
         this.groupBox2.Controls.Add(this.comboBoxDefaultLocation);
         this.groupBox2.Controls.Add(this.label2);
         this.groupBox2.Controls.Add(this.comboBoxDefaultTrainer);
         this.groupBox2.Controls.Add(this.label1);
         this.groupBox2.Location = new System.Drawing.Point(404, 91);
         this.groupBox2.Name = "groupBox2";
         this.groupBox2.Size = new System.Drawing.Size(353, 131);
         this.groupBox2.TabIndex = 3;
         this.groupBox2.TabStop = false;
         this.groupBox2.Text = "Default Values:";
         // 
         // kryptonButtonSearchTrainers
         // 
         this.kryptonButtonSearchTrainers.Location = new System.Drawing.Point(322, 18);
         this.kryptonButtonSearchTrainers.Name = "kryptonButtonSearchTrainers";
         this.kryptonButtonSearchTrainers.Size = new System.Drawing.Size(22, 22);
         this.kryptonButtonSearchTrainers.TabIndex = 1;
         this.kryptonButtonSearchTrainers.Values.Image = global::TrainingManagerWindows.Properties.Resources.magnifier16;
         this.kryptonButtonSearchTrainers.Values.Text = "";
         this.kryptonButtonSearchTrainers.Click += new System.EventHandler(this.kryptonButtonSearchTrainers_Click);
         // 
         // kryptonButtonSearchLocations
         // 
         this.kryptonButtonSearchLocations.Location = new System.Drawing.Point(322, 45);
         this.kryptonButtonSearchLocations.Name = "kryptonButtonSearchLocations";
         this.kryptonButtonSearchLocations.Size = new System.Drawing.Size(22, 22);
         this.kryptonButtonSearchLocations.TabIndex = 3;
         this.kryptonButtonSearchLocations.Values.Image = global::TrainingManagerWindows.Properties.Resources.magnifier16;
         this.kryptonButtonSearchLocations.Values.Text = "";
         this.kryptonButtonSearchLocations.Click += new System.EventHandler(this.kryptonButtonSearchLocations_Click);
         // 
         // kryptonNumericUpDownDefaultStudentCost
         // 
         this.kryptonNumericUpDownDefaultStudentCost.DecimalPlaces = 2;
         this.kryptonNumericUpDownDefaultStudentCost.Location = new System.Drawing.Point(120, 99);
         this.kryptonNumericUpDownDefaultStudentCost.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
         this.kryptonNumericUpDownDefaultStudentCost.Name = "kryptonNumericUpDownDefaultStudentCost";
         this.kryptonNumericUpDownDefaultStudentCost.Size = new System.Drawing.Size(106, 19);
         this.kryptonNumericUpDownDefaultStudentCost.TabIndex = 5;
         // 
         // kryptonNumericUpDownDefaultFixedCost
         // 
         this.kryptonNumericUpDownDefaultFixedCost.DecimalPlaces = 2;
         this.kryptonNumericUpDownDefaultFixedCost.Location = new System.Drawing.Point(120, 74);
         this.kryptonNumericUpDownDefaultFixedCost.Maximum = new decimal(new int[] {
            999999,
            0,
            0,
            0});
         this.kryptonNumericUpDownDefaultFixedCost.Name = "kryptonNumericUpDownDefaultFixedCost";
         this.kryptonNumericUpDownDefaultFixedCost.Size = new System.Drawing.Size(106, 19);
         this.kryptonNumericUpDownDefaultFixedCost.TabIndex = 4;
         // 
         // label5
         // 
         this.label5.AutoSize = true;
         this.label5.BackColor = System.Drawing.Color.Transparent;
         this.label5.Location = new System.Drawing.Point(6, 103);
         this.label5.Name = "label5";
         this.label5.Size = new System.Drawing.Size(108, 13);
         this.label5.TabIndex = 20;
         this.label5.Text = "Default Student Cost:";
         // 
         // label4
         // 
         this.label4.AutoSize = true;
         this.label4.BackColor = System.Drawing.Color.Transparent;
         this.label4.Location = new System.Drawing.Point(6, 76);
         this.label4.Name = "label4";
         this.label4.Size = new System.Drawing.Size(96, 13);
         this.label4.TabIndex = 18;
         this.label4.Text = "Default Fixed Cost:";
         // 
         // comboBoxDefaultLocation
         // 
         this.comboBoxDefaultLocation.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.comboBoxDefaultLocation.DropDownWidth = 196;
         this.comboBoxDefaultLocation.FormattingEnabled = true;
         this.comboBoxDefaultLocation.Location = new System.Drawing.Point(120, 46);
         this.comboBoxDefaultLocation.Name = "comboBoxDefaultLocation";
         this.comboBoxDefaultLocation.Size = new System.Drawing.Size(196, 20);
         this.comboBoxDefaultLocation.TabIndex = 2;
         // 
         // label2
         // 
         this.label2.AutoSize = true;
         this.label2.BackColor = System.Drawing.Color.Transparent;
         this.label2.Location = new System.Drawing.Point(6, 49);
         this.label2.Name = "label2";
         this.label2.Size = new System.Drawing.Size(88, 13);
         this.label2.TabIndex = 16;
         this.label2.Text = "Default Location:";
         // 
         // comboBoxDefaultTrainer
         // 
         this.comboBoxDefaultTrainer.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.comboBoxDefaultTrainer.DropDownWidth = 196;
         this.comboBoxDefaultTrainer.FormattingEnabled = true;
         this.comboBoxDefaultTrainer.Location = new System.Drawing.Point(120, 19);
         this.comboBoxDefaultTrainer.Name = "comboBoxDefaultTrainer";
         this.comboBoxDefaultTrainer.Size = new System.Drawing.Size(196, 20);
         this.comboBoxDefaultTrainer.TabIndex = 0;
         // 
         // label1
         // 
         this.label1.AutoSize = true;
         this.label1.BackColor = System.Drawing.Color.Transparent;
         this.label1.Location = new System.Drawing.Point(5, 22);
         this.label1.Name = "label1";
         this.label1.Size = new System.Drawing.Size(80, 13);
         this.label1.TabIndex = 14;
         this.label1.Text = "Default Trainer:";
         // 
         // groupBox1
         // 
         this.groupBox1.BackColor = System.Drawing.Color.Transparent;
         this.groupBox1.Controls.Add(this.kryptonButtonCourseCategorySearch);
         this.groupBox1.Controls.Add(this.textBoxCourseCredits);
         this.groupBox1.Controls.Add(this.labelCourseCredits);
         this.groupBox1.Controls.Add(this.comboBoxCourseStatus);
         this.groupBox1.Controls.Add(this.label3);
         this.groupBox1.Controls.Add(this.comboBoxCourseCategory);
         this.groupBox1.Controls.Add(this.labelCourseCategory);
         this.groupBox1.Controls.Add(this.textBoxCourseName);
         this.groupBox1.Controls.Add(this.labelCourseName);
         this.groupBox1.Location = new System.Drawing.Point(12, 34);
         this.groupBox1.Name = "groupBox1";
         this.groupBox1.Size = new System.Drawing.Size(386, 188);
         this.groupBox1.TabIndex = 0;
         this.groupBox1.TabStop = false;
         this.groupBox1.Text = "Course Information:";
         // 
         // kryptonButtonCourseCategorySearch
         // 
         this.kryptonButtonCourseCategorySearch.Location = new System.Drawing.Point(256, 44);
         this.kryptonButtonCourseCategorySearch.Name = "kryptonButtonCourseCategorySearch";
         this.kryptonButtonCourseCategorySearch.Size = new System.Drawing.Size(22, 22);
         this.kryptonButtonCourseCategorySearch.TabIndex = 2;
         this.kryptonButtonCourseCategorySearch.Values.Image = global::TrainingManagerWindows.Properties.Resources.magnifier16;
         this.kryptonButtonCourseCategorySearch.Values.Text = "";
         this.kryptonButtonCourseCategorySearch.Click += new System.EventHandler(this.kryptonButtonCourseCategorySearch_Click);
         // 
         // textBoxCourseCredits
         // 
         this.textBoxCourseCredits.AllowKeysType = TelreRo.Common.Forms.Controls.EnforcedDataType.Decimal;
         this.textBoxCourseCredits.FocusColor = System.Drawing.Color.White;
         this.textBoxCourseCredits.Location = new System.Drawing.Point(101, 72);
         this.textBoxCourseCredits.MaxLength = 7;
         this.textBoxCourseCredits.Name = "textBoxCourseCredits";
         this.textBoxCourseCredits.NormalColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
         this.textBoxCourseCredits.PanelNumber = 0;
         this.textBoxCourseCredits.Size = new System.Drawing.Size(147, 20);
         this.textBoxCourseCredits.StatusBar = null;
         this.textBoxCourseCredits.StatusBarText = "";
         this.textBoxCourseCredits.TabIndex = 3;
         // 
         // labelCourseCredits
         // 
         this.labelCourseCredits.AutoSize = true;
         this.labelCourseCredits.BackColor = System.Drawing.Color.Transparent;
         this.labelCourseCredits.Location = new System.Drawing.Point(7, 75);
         this.labelCourseCredits.Name = "labelCourseCredits";
         this.labelCourseCredits.Size = new System.Drawing.Size(78, 13);
         this.labelCourseCredits.TabIndex = 15;
         this.labelCourseCredits.Text = "Course Credits:";
         // 
         // comboBoxCourseStatus
         // 
         this.comboBoxCourseStatus.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.comboBoxCourseStatus.DropDownWidth = 147;
         this.comboBoxCourseStatus.FormattingEnabled = true;
         this.comboBoxCourseStatus.Location = new System.Drawing.Point(101, 99);
         this.comboBoxCourseStatus.Name = "comboBoxCourseStatus";
         this.comboBoxCourseStatus.Size = new System.Drawing.Size(147, 20);
         this.comboBoxCourseStatus.TabIndex = 4;
         // 
         // label3
         // 
         this.label3.AutoSize = true;
         this.label3.BackColor = System.Drawing.Color.Transparent;
         this.label3.Location = new System.Drawing.Point(7, 102);
         this.label3.Name = "label3";
         this.label3.Size = new System.Drawing.Size(76, 13);
         this.label3.TabIndex = 14;
         this.label3.Text = "Course Status:";
         // 
         // comboBoxCourseCategory
         // 
         this.comboBoxCourseCategory.DropDownWidth = 200;
         this.comboBoxCourseCategory.FormattingEnabled = true;
         this.comboBoxCourseCategory.Location = new System.Drawing.Point(101, 45);
         this.comboBoxCourseCategory.Name = "comboBoxCourseCategory";
         this.comboBoxCourseCategory.Size = new System.Drawing.Size(147, 20);
         this.comboBoxCourseCategory.TabIndex = 1;
         this.comboBoxCourseCategory.Validated += new System.EventHandler(this.comboBoxCourseCategory_Validated);
         // 
         // labelCourseCategory
         // 
         this.labelCourseCategory.AutoSize = true;
         this.labelCourseCategory.BackColor = System.Drawing.Color.Transparent;
         this.labelCourseCategory.Location = new System.Drawing.Point(7, 48);
         this.labelCourseCategory.Name = "labelCourseCategory";
         this.labelCourseCategory.Size = new System.Drawing.Size(88, 13);
         this.labelCourseCategory.TabIndex = 12;
         this.labelCourseCategory.Text = "Course Category:";
         // 
         // textBoxCourseName
         // 
         this.textBoxCourseName.Location = new System.Drawing.Point(101, 19);
         this.textBoxCourseName.MaxLength = 100;
         this.textBoxCourseName.Name = "textBoxCourseName";
         this.textBoxCourseName.Size = new System.Drawing.Size(275, 20);
         this.textBoxCourseName.TabIndex = 0;
         // 
         // labelCourseName
         // 
         this.labelCourseName.AutoSize = true;
         this.labelCourseName.BackColor = System.Drawing.Color.Transparent;
         this.labelCourseName.Location = new System.Drawing.Point(7, 22);
         this.labelCourseName.Name = "labelCourseName";
         this.labelCourseName.Size = new System.Drawing.Size(66, 13);
         this.labelCourseName.TabIndex = 10;
         this.labelCourseName.Text = "Course Title:";
         // 
         // groupBoxCourseNumber
         // 
         this.groupBoxCourseNumber.BackColor = System.Drawing.Color.Transparent;
         this.groupBoxCourseNumber.Controls.Add(this.radioButtonManual);
         this.groupBoxCourseNumber.Controls.Add(this.textBoxCourseNumber);
         this.groupBoxCourseNumber.Controls.Add(this.radioButtonAutomatic);
         this.groupBoxCourseNumber.Location = new System.Drawing.Point(404, 34);
         this.groupBoxCourseNumber.Name = "groupBoxCourseNumber";
         this.groupBoxCourseNumber.Size = new System.Drawing.Size(353, 51);
         this.groupBoxCourseNumber.TabIndex = 2;
         this.groupBoxCourseNumber.TabStop = false;
         this.groupBoxCourseNumber.Text = "Course Number";
         // 
         // radioButtonManual
         // 
         this.radioButtonManual.AutoSize = true;
         this.radioButtonManual.Location = new System.Drawing.Point(237, 21);
         this.radioButtonManual.Name = "radioButtonManual";
         this.radioButtonManual.Size = new System.Drawing.Size(60, 17);
         this.radioButtonManual.TabIndex = 2;
         this.radioButtonManual.Text = "Manual";
         this.radioButtonManual.UseVisualStyleBackColor = true;
         // 
         // textBoxCourseNumber
         // 
         this.textBoxCourseNumber.Location = new System.Drawing.Point(6, 19);
         this.textBoxCourseNumber.MaxLength = 50;
         this.textBoxCourseNumber.Name = "textBoxCourseNumber";
         this.textBoxCourseNumber.Size = new System.Drawing.Size(147, 20);
         this.textBoxCourseNumber.TabIndex = 0;
         // 
         // radioButtonAutomatic
         // 
         this.radioButtonAutomatic.AutoSize = true;
         this.radioButtonAutomatic.Location = new System.Drawing.Point(159, 21);
         this.radioButtonAutomatic.Name = "radioButtonAutomatic";
         this.radioButtonAutomatic.Size = new System.Drawing.Size(72, 17);
         this.radioButtonAutomatic.TabIndex = 1;
         this.radioButtonAutomatic.TabStop = true;
         this.radioButtonAutomatic.Text = "Automatic";
         this.radioButtonAutomatic.UseVisualStyleBackColor = true;
         // 
         // CourseForm
         // 
         this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.ClientSize = new System.Drawing.Size(769, 513);
         this.Controls.Add(this.kryptonPanel);
         this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
         this.Name = "CourseForm";
         this.Text = "CourseForm";
         this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.CourseForm_FormClosing);
         ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel)).EndInit();
         this.kryptonPanel.ResumeLayout(false);
         this.kryptonPanel.PerformLayout();
         this.toolStrip1.ResumeLayout(false);
         this.toolStrip1.PerformLayout();
         this.tabControl1.ResumeLayout(false);
         this.tabPageCourseVersionHistory.ResumeLayout(false);
         this.tabPageAssignments.ResumeLayout(false);
         this.tabPageFileAttachments.ResumeLayout(false);
         this.tabPageNotes.ResumeLayout(false);
         this.groupBox2.ResumeLayout(false);
         this.groupBox2.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.comboBoxDefaultLocation)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.comboBoxDefaultTrainer)).EndInit();
         this.groupBox1.ResumeLayout(false);
         this.groupBox1.PerformLayout();
         ((System.ComponentModel.ISupportInitialize)(this.comboBoxCourseStatus)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.comboBoxCourseCategory)).EndInit();
         this.groupBoxCourseNumber.ResumeLayout(false);
         this.groupBoxCourseNumber.PerformLayout();
         this.ResumeLayout(false);

      }

      #endregion

      private Krypton.Toolkit.KryptonManager kryptonManager;
      private Krypton.Toolkit.KryptonPanel kryptonPanel;
      private System.Windows.Forms.GroupBox groupBoxCourseNumber;
      private System.Windows.Forms.RadioButton radioButtonManual;
      private Krypton.Toolkit.KryptonTextBox textBoxCourseNumber;
      private System.Windows.Forms.RadioButton radioButtonAutomatic;
      private System.Windows.Forms.GroupBox groupBox2;
      private TelreRo.Common.Forms.Controls.KZComboBox comboBoxDefaultLocation;
      private System.Windows.Forms.Label label2;
      private TelreRo.Common.Forms.Controls.KZComboBox comboBoxDefaultTrainer;
      private System.Windows.Forms.Label label1;
      private System.Windows.Forms.GroupBox groupBox1;
      private TelreRo.Common.Forms.Controls.KZComboBox comboBoxCourseCategory;
      private System.Windows.Forms.Label labelCourseCategory;
      private Krypton.Toolkit.KryptonTextBox textBoxCourseName;
      private System.Windows.Forms.Label labelCourseName;
      private System.Windows.Forms.TabControl tabControl1;
      private System.Windows.Forms.TabPage tabPageCourseVersionHistory;
      private System.Windows.Forms.TabPage tabPageFileAttachments;
      private System.Windows.Forms.TabPage tabPageNotes;
      private TelreRo.TrainingManager.UserControls.CourseCatalog.CourseVersionHistory courseVersionHistory1;
      private System.Windows.Forms.ToolStrip toolStrip1;
      private System.Windows.Forms.ToolStripButton toolStripButtonSave;
      private TelreRo.TrainingManager.UserControls.FileAttachments fileAttachments1;
      private System.Windows.Forms.RichTextBox richTextBox1;
      private System.Windows.Forms.ImageList imageList1;
      private KZStatusComboBox comboBoxCourseStatus;
      private System.Windows.Forms.Label label3;
      private System.Windows.Forms.Label labelCourseCredits;
      private TelreRo.Common.Forms.Controls.KZTextBox textBoxCourseCredits;
      private System.Windows.Forms.TabPage tabPageAssignments;
      private TelreRo.TrainingManager.UserControls.Assignments.AssignmentsForCourse assignmentsForCourse1;
      private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
      private System.Windows.Forms.ToolStripButton toolStripButtonHelp;
      private System.Windows.Forms.Label label5;
      private System.Windows.Forms.Label label4;
      private TelreRo.Common.Forms.Controls.KZNumericUpDown kryptonNumericUpDownDefaultStudentCost;
      private TelreRo.Common.Forms.Controls.KZNumericUpDown kryptonNumericUpDownDefaultFixedCost;
      private Krypton.Toolkit.KryptonButton kryptonButtonCourseCategorySearch;
      private Krypton.Toolkit.KryptonButton kryptonButtonSearchTrainers;
      private Krypton.Toolkit.KryptonButton kryptonButtonSearchLocations;
   }
}
