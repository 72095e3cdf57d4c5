namespace TelreRo.TrainingManager.Forms
{
    partial class SelectStudents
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectStudents));
            this.kryptonManager = new Krypton.Toolkit.KryptonManager(this.components);
            this.kryptonPanel = new Krypton.Toolkit.KryptonPanel();
            this.textBoxStudentSearch = new TelreRo.Common.Forms.TextSearchBox();
            this.labelSelectedStudents = new System.Windows.Forms.Label();
            this.kryptonButtonAddSelected = new Krypton.Toolkit.KryptonButton();
            this.kryptonButtonRemoveSelected = new Krypton.Toolkit.KryptonButton();
            this.labelCourseLabel = new System.Windows.Forms.Label();
            this.labelSessionLabel = new System.Windows.Forms.Label();
            this.labelCapacityLabel = new System.Windows.Forms.Label();
            this.labelCapacity = new System.Windows.Forms.Label();
            this.labelSession = new System.Windows.Forms.Label();
            this.labelCourse = new System.Windows.Forms.Label();
            this.labelOverbooked = new System.Windows.Forms.Label();
            this.kryptonPanelHeader = new Krypton.Toolkit.KryptonPanel();
            this.labelInformation = new System.Windows.Forms.Label();
            this.kryptonBorderEdge1 = new Krypton.Toolkit.KryptonBorderEdge();
            this.kryptonDropButtonSelectFromList = new Krypton.Toolkit.KryptonDropButton();
            this.kryptonContextMenu1 = new Krypton.Toolkit.KryptonContextMenu();
            this.kryptonContextMenuItems2 = new Krypton.Toolkit.KryptonContextMenuItems();
            this.kryptonContextMenuItemAllAssigned = new Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuItemAllOverdue = new Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuItemDueIn30Days = new Krypton.Toolkit.KryptonContextMenuItem();
            this.kryptonContextMenuItemDueIn60Days = new Krypton.Toolkit.KryptonContextMenuItem();
            this.gridBaseSelectedStudents = new TelreRo.TrainingManager.UserControls.GridBase();
            this.gridBaseStudents = new TelreRo.TrainingManager.UserControls.GridBase();
            this.kryptonButtonHelp = new Krypton.Toolkit.KryptonButton();
            this.kryptonCheckBoxIncludeInactiveStudents = new Krypton.Toolkit.KryptonCheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.panelMiddle)).BeginInit();
            this.panelMiddle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelBottom)).BeginInit();
            this.panelBottom.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanelHeader)).BeginInit();
            this.kryptonPanelHeader.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonOk
            // 
            this.buttonOk.TabIndex = 0;
            this.buttonOk.Values.Text = "OK";
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(97, 14);
            this.buttonCancel.Values.Text = "Cancel";
            // 
            // panelMiddle
            // 
            this.panelMiddle.Controls.Add(this.kryptonCheckBoxIncludeInactiveStudents);
            this.panelMiddle.Controls.Add(this.kryptonDropButtonSelectFromList);
            this.panelMiddle.Controls.Add(this.kryptonPanelHeader);
            this.panelMiddle.Controls.Add(this.kryptonButtonRemoveSelected);
            this.panelMiddle.Controls.Add(this.kryptonButtonAddSelected);
            this.panelMiddle.Controls.Add(this.labelSelectedStudents);
            this.panelMiddle.Controls.Add(this.gridBaseSelectedStudents);
            this.panelMiddle.Controls.Add(this.gridBaseStudents);
            this.panelMiddle.Controls.Add(this.textBoxStudentSearch);
            this.panelMiddle.Size = new System.Drawing.Size(782, 408);
            // 
            // panelBottom
            // 
            this.panelBottom.Controls.Add(this.kryptonButtonHelp);
            this.panelBottom.Location = new System.Drawing.Point(0, 408);
            this.panelBottom.Size = new System.Drawing.Size(782, 50);
            this.panelBottom.Controls.SetChildIndex(this.kryptonButtonHelp, 0);
            // 
            // kryptonPanel
            // 
            this.kryptonPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.kryptonPanel.Location = new System.Drawing.Point(0, 0);
            this.kryptonPanel.Name = "kryptonPanel";
            this.kryptonPanel.Size = new System.Drawing.Size(782, 408);
            this.kryptonPanel.TabIndex = 0;
            // 
            // textBoxStudentSearch
            // 
            this.textBoxStudentSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.textBoxStudentSearch.DefaultText = "Search by Name, Number, Login, Group, or Job Role";
            this.textBoxStudentSearch.ForeColor = System.Drawing.SystemColors.GrayText;
            this.textBoxStudentSearch.Location = new System.Drawing.Point(6, 82);
            this.textBoxStudentSearch.Name = "textBoxStudentSearch";
            this.textBoxStudentSearch.Size = new System.Drawing.Size(358, 20);
            this.textBoxStudentSearch.TabIndex = 4;
            this.textBoxStudentSearch.Text = "Search by Name, Number, Login, Group, or Job Role";
            this.textBoxStudentSearch.WordWrap = false;
            this.textBoxStudentSearch.TextChanged += new System.EventHandler(this.textBoxStudentSearch_TextChanged);
            // 
            // labelSelectedStudents
            // 
            this.labelSelectedStudents.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.labelSelectedStudents.AutoSize = true;
            this.labelSelectedStudents.BackColor = System.Drawing.Color.Transparent;
            this.labelSelectedStudents.Location = new System.Drawing.Point(424, 65);
            this.labelSelectedStudents.Name = "labelSelectedStudents";
            this.labelSelectedStudents.Size = new System.Drawing.Size(97, 13);
            this.labelSelectedStudents.TabIndex = 7;
            this.labelSelectedStudents.Text = "Selected Students:";
            // 
            // kryptonButtonAddSelected
            // 
            this.kryptonButtonAddSelected.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.kryptonButtonAddSelected.AutoSize = true;
            this.kryptonButtonAddSelected.Location = new System.Drawing.Point(376, 200);
            this.kryptonButtonAddSelected.Name = "kryptonButtonAddSelected";
            this.kryptonButtonAddSelected.Size = new System.Drawing.Size(36, 28);
            this.kryptonButtonAddSelected.TabIndex = 8;
            this.kryptonButtonAddSelected.Values.Image = global::TrainingManagerWindows.Properties.Resources.rightarrow22;
            this.kryptonButtonAddSelected.Values.Text = "";
            this.kryptonButtonAddSelected.Click += new System.EventHandler(this.kryptonButtonAddSelected_Click);
            // 
            // kryptonButtonRemoveSelected
            // 
            this.kryptonButtonRemoveSelected.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.kryptonButtonRemoveSelected.AutoSize = true;
            this.kryptonButtonRemoveSelected.Location = new System.Drawing.Point(376, 234);
            this.kryptonButtonRemoveSelected.Name = "kryptonButtonRemoveSelected";
            this.kryptonButtonRemoveSelected.Size = new System.Drawing.Size(36, 28);
            this.kryptonButtonRemoveSelected.TabIndex = 9;
            this.kryptonButtonRemoveSelected.Values.Image = global::TrainingManagerWindows.Properties.Resources.leftarrow22;
            this.kryptonButtonRemoveSelected.Values.Text = "";
            this.kryptonButtonRemoveSelected.Click += new System.EventHandler(this.kryptonButtonRemoveSelected_Click);
            // 
            // labelCourseLabel
            // 
            this.labelCourseLabel.AutoSize = true;
            this.labelCourseLabel.BackColor = System.Drawing.Color.Transparent;
            this.labelCourseLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCourseLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelCourseLabel.Location = new System.Drawing.Point(3, 8);
            this.labelCourseLabel.Name = "labelCourseLabel";
            this.labelCourseLabel.Size = new System.Drawing.Size(50, 13);
            this.labelCourseLabel.TabIndex = 10;
            this.labelCourseLabel.Text = "Course:";
            // 
            // labelSessionLabel
            // 
            this.labelSessionLabel.AutoSize = true;
            this.labelSessionLabel.BackColor = System.Drawing.Color.Transparent;
            this.labelSessionLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSessionLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelSessionLabel.Location = new System.Drawing.Point(3, 24);
            this.labelSessionLabel.Name = "labelSessionLabel";
            this.labelSessionLabel.Size = new System.Drawing.Size(55, 13);
            this.labelSessionLabel.TabIndex = 11;
            this.labelSessionLabel.Text = "Session:";
            // 
            // labelCapacityLabel
            // 
            this.labelCapacityLabel.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelCapacityLabel.AutoSize = true;
            this.labelCapacityLabel.BackColor = System.Drawing.Color.Transparent;
            this.labelCapacityLabel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCapacityLabel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelCapacityLabel.Location = new System.Drawing.Point(424, 9);
            this.labelCapacityLabel.Name = "labelCapacityLabel";
            this.labelCapacityLabel.Size = new System.Drawing.Size(60, 13);
            this.labelCapacityLabel.TabIndex = 12;
            this.labelCapacityLabel.Text = "Capacity:";
            // 
            // labelCapacity
            // 
            this.labelCapacity.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelCapacity.AutoSize = true;
            this.labelCapacity.BackColor = System.Drawing.Color.Transparent;
            this.labelCapacity.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCapacity.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelCapacity.Location = new System.Drawing.Point(481, 10);
            this.labelCapacity.Name = "labelCapacity";
            this.labelCapacity.Size = new System.Drawing.Size(50, 13);
            this.labelCapacity.TabIndex = 13;
            this.labelCapacity.Text = "Course:";
            // 
            // labelSession
            // 
            this.labelSession.BackColor = System.Drawing.Color.Transparent;
            this.labelSession.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelSession.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelSession.Location = new System.Drawing.Point(64, 24);
            this.labelSession.Name = "labelSession";
            this.labelSession.Size = new System.Drawing.Size(350, 14);
            this.labelSession.TabIndex = 14;
            this.labelSession.Text = "Course:";
            // 
            // labelCourse
            // 
            this.labelCourse.BackColor = System.Drawing.Color.Transparent;
            this.labelCourse.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelCourse.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelCourse.Location = new System.Drawing.Point(64, 8);
            this.labelCourse.Name = "labelCourse";
            this.labelCourse.Size = new System.Drawing.Size(350, 14);
            this.labelCourse.TabIndex = 15;
            this.labelCourse.Text = "Course:";
            // 
            // labelOverbooked
            // 
            this.labelOverbooked.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelOverbooked.AutoSize = true;
            this.labelOverbooked.BackColor = System.Drawing.Color.Transparent;
            this.labelOverbooked.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelOverbooked.ForeColor = System.Drawing.Color.Red;
            this.labelOverbooked.Location = new System.Drawing.Point(424, 24);
            this.labelOverbooked.Name = "labelOverbooked";
            this.labelOverbooked.Size = new System.Drawing.Size(76, 13);
            this.labelOverbooked.TabIndex = 16;
            this.labelOverbooked.Text = "Overbooked";
            this.labelOverbooked.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labelOverbooked.Visible = false;
            // 
            // kryptonPanelHeader
            // 
            this.kryptonPanelHeader.Controls.Add(this.labelInformation);
            this.kryptonPanelHeader.Controls.Add(this.kryptonBorderEdge1);
            this.kryptonPanelHeader.Controls.Add(this.labelCourseLabel);
            this.kryptonPanelHeader.Controls.Add(this.labelOverbooked);
            this.kryptonPanelHeader.Controls.Add(this.labelCapacity);
            this.kryptonPanelHeader.Controls.Add(this.labelSessionLabel);
            this.kryptonPanelHeader.Controls.Add(this.labelCapacityLabel);
            this.kryptonPanelHeader.Controls.Add(this.labelCourse);
            this.kryptonPanelHeader.Controls.Add(this.labelSession);
            this.kryptonPanelHeader.Dock = System.Windows.Forms.DockStyle.Top;
            this.kryptonPanelHeader.Location = new System.Drawing.Point(0, 0);
            this.kryptonPanelHeader.Name = "kryptonPanelHeader";
            this.kryptonPanelHeader.PanelBackStyle = ((Krypton.Toolkit.PaletteBackStyle)(91));
            this.kryptonPanelHeader.Size = new System.Drawing.Size(782, 54);
            this.kryptonPanelHeader.StateNormal.ColorStyle = ((Krypton.Toolkit.PaletteColorStyle)(13));
            this.kryptonPanelHeader.TabIndex = 17;
            // 
            // labelInformation
            // 
            this.labelInformation.Anchor = System.Windows.Forms.AnchorStyles.Top;
            this.labelInformation.AutoSize = true;
            this.labelInformation.BackColor = System.Drawing.Color.Transparent;
            this.labelInformation.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelInformation.ForeColor = System.Drawing.SystemColors.ControlText;
            this.labelInformation.Location = new System.Drawing.Point(424, 40);
            this.labelInformation.Name = "labelInformation";
            this.labelInformation.Size = new System.Drawing.Size(0, 13);
            this.labelInformation.TabIndex = 18;
            this.labelInformation.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // kryptonBorderEdge1
            // 
            this.kryptonBorderEdge1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.kryptonBorderEdge1.Location = new System.Drawing.Point(0, 53);
            this.kryptonBorderEdge1.Name = "kryptonBorderEdge1";
            this.kryptonBorderEdge1.Size = new System.Drawing.Size(782, 1);
            this.kryptonBorderEdge1.Text = "kryptonBorderEdge1";
            // 
            // kryptonDropButtonSelectFromList
            // 
            this.kryptonDropButtonSelectFromList.AutoSize = true;
            this.kryptonDropButtonSelectFromList.KryptonContextMenu = this.kryptonContextMenu1;
            this.kryptonDropButtonSelectFromList.Location = new System.Drawing.Point(652, 60);
            this.kryptonDropButtonSelectFromList.Name = "kryptonDropButtonSelectFromList";
            this.kryptonDropButtonSelectFromList.Size = new System.Drawing.Size(124, 25);
            this.kryptonDropButtonSelectFromList.Splitter = false;
            this.kryptonDropButtonSelectFromList.TabIndex = 20;
            this.kryptonDropButtonSelectFromList.Values.Text = "Add from list";
            // 
            // kryptonContextMenu1
            // 
            this.kryptonContextMenu1.Items.AddRange(new Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItems2});
            // 
            // kryptonContextMenuItems2
            // 
            this.kryptonContextMenuItems2.Items.AddRange(new Krypton.Toolkit.KryptonContextMenuItemBase[] {
            this.kryptonContextMenuItemAllAssigned,
            this.kryptonContextMenuItemAllOverdue,
            this.kryptonContextMenuItemDueIn30Days,
            this.kryptonContextMenuItemDueIn60Days});
            // 
            // kryptonContextMenuItemAllAssigned
            // 
            this.kryptonContextMenuItemAllAssigned.Text = "Assigned Personnel";
            // 
            // kryptonContextMenuItemAllOverdue
            // 
            this.kryptonContextMenuItemAllOverdue.Text = "Overdue Personnel";
            // 
            // kryptonContextMenuItemDueIn30Days
            // 
            this.kryptonContextMenuItemDueIn30Days.Text = "Personnel Due in 30 Days";
            // 
            // kryptonContextMenuItemDueIn60Days
            // 
            this.kryptonContextMenuItemDueIn60Days.Text = "Personnel Due in 60 Days";
            // 
            // gridBaseSelectedStudents
            // 
            this.gridBaseSelectedStudents.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.gridBaseSelectedStudents.BackColor = System.Drawing.Color.White;
            this.gridBaseSelectedStudents.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gridBaseSelectedStudents.DataSource = null;
            this.gridBaseSelectedStudents.GridID = -1;
            this.gridBaseSelectedStudents.GridItemType = "Item";
            this.gridBaseSelectedStudents.IncludeCopyToNewContextMenu = false;
            this.gridBaseSelectedStudents.IncludeDefaultContextMenu = true;
            this.gridBaseSelectedStudents.Location = new System.Drawing.Point(427, 109);
            this.gridBaseSelectedStudents.Name = "gridBaseSelectedStudents";
            this.gridBaseSelectedStudents.RecordType = "Record";
            this.gridBaseSelectedStudents.Size = new System.Drawing.Size(349, 293);
            this.gridBaseSelectedStudents.TabIndex = 6;
            // 
            // gridBaseStudents
            // 
            this.gridBaseStudents.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.gridBaseStudents.BackColor = System.Drawing.Color.White;
            this.gridBaseStudents.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.gridBaseStudents.DataSource = null;
            this.gridBaseStudents.GridID = -1;
            this.gridBaseStudents.GridItemType = "Item";
            this.gridBaseStudents.IncludeCopyToNewContextMenu = false;
            this.gridBaseStudents.IncludeDefaultContextMenu = true;
            this.gridBaseStudents.Location = new System.Drawing.Point(6, 109);
            this.gridBaseStudents.Name = "gridBaseStudents";
            this.gridBaseStudents.RecordType = "Record";
            this.gridBaseStudents.Size = new System.Drawing.Size(358, 293);
            this.gridBaseStudents.TabIndex = 5;
            // 
            // kryptonButtonHelp
            // 
            this.kryptonButtonHelp.AutoSize = true;
            this.kryptonButtonHelp.ButtonStyle = Krypton.Toolkit.ButtonStyle.LowProfile;
            this.kryptonButtonHelp.Location = new System.Drawing.Point(12, 13);
            this.kryptonButtonHelp.Name = "kryptonButtonHelp";
            this.kryptonButtonHelp.Size = new System.Drawing.Size(32, 25);
            this.kryptonButtonHelp.TabIndex = 10;
            this.kryptonButtonHelp.Values.Image = global::TrainingManagerWindows.Properties.Resources.help16;
            this.kryptonButtonHelp.Values.Text = "";
            this.kryptonButtonHelp.Click += new System.EventHandler(this.kryptonButtonHelp_Click);
            // 
            // kryptonCheckBoxIncludeInactiveStudents
            // 
            this.kryptonCheckBoxIncludeInactiveStudents.LabelStyle = Krypton.Toolkit.LabelStyle.NormalControl;
            this.kryptonCheckBoxIncludeInactiveStudents.Location = new System.Drawing.Point(8, 60);
            this.kryptonCheckBoxIncludeInactiveStudents.Name = "kryptonCheckBoxIncludeInactiveStudents";
            this.kryptonCheckBoxIncludeInactiveStudents.Size = new System.Drawing.Size(156, 16);
            this.kryptonCheckBoxIncludeInactiveStudents.TabIndex = 11;
            this.kryptonCheckBoxIncludeInactiveStudents.Text = "Include Inactive Personnel";
            this.kryptonCheckBoxIncludeInactiveStudents.Values.Text = "Include Inactive Personnel";
            this.kryptonCheckBoxIncludeInactiveStudents.CheckedChanged += new System.EventHandler(this.kryptonCheckBoxIncludeInactiveStudents_CheckedChanged);
            // 
            // SelectStudents
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(782, 458);
            this.Controls.Add(this.kryptonPanel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = true;
            this.Name = "SelectStudents";
            this.Text = "Select Students For This Session";
            this.TopMost = true;
            this.Controls.SetChildIndex(this.panelBottom, 0);
            this.Controls.SetChildIndex(this.kryptonPanel, 0);
            this.Controls.SetChildIndex(this.panelMiddle, 0);
            ((System.ComponentModel.ISupportInitialize)(this.panelMiddle)).EndInit();
            this.panelMiddle.ResumeLayout(false);
            this.panelMiddle.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelBottom)).EndInit();
            this.panelBottom.ResumeLayout(false);
            this.panelBottom.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanelHeader)).EndInit();
            this.kryptonPanelHeader.ResumeLayout(false);
            this.kryptonPanelHeader.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private Krypton.Toolkit.KryptonManager kryptonManager;
        private Krypton.Toolkit.KryptonPanel kryptonPanel;
        private TelreRo.TrainingManager.UserControls.GridBase gridBaseStudents;
        private TelreRo.Common.Forms.TextSearchBox textBoxStudentSearch;
        private Krypton.Toolkit.KryptonButton kryptonButtonRemoveSelected;
        private Krypton.Toolkit.KryptonButton kryptonButtonAddSelected;
        private System.Windows.Forms.Label labelSelectedStudents;
        private TelreRo.TrainingManager.UserControls.GridBase gridBaseSelectedStudents;
        private System.Windows.Forms.Label labelCourseLabel;
        private System.Windows.Forms.Label labelOverbooked;
        private System.Windows.Forms.Label labelCourse;
        private System.Windows.Forms.Label labelSession;
        private System.Windows.Forms.Label labelCapacity;
        private System.Windows.Forms.Label labelCapacityLabel;
        private System.Windows.Forms.Label labelSessionLabel;
        private Krypton.Toolkit.KryptonPanel kryptonPanelHeader;
        private Krypton.Toolkit.KryptonBorderEdge kryptonBorderEdge1;
        private Krypton.Toolkit.KryptonDropButton kryptonDropButtonSelectFromList;
        private Krypton.Toolkit.KryptonContextMenu kryptonContextMenu1;
        private Krypton.Toolkit.KryptonContextMenuItems kryptonContextMenuItems2;
        private Krypton.Toolkit.KryptonContextMenuItem kryptonContextMenuItemAllAssigned;
        private Krypton.Toolkit.KryptonContextMenuItem kryptonContextMenuItemAllOverdue;
        private Krypton.Toolkit.KryptonContextMenuItem kryptonContextMenuItemDueIn30Days;
        private Krypton.Toolkit.KryptonContextMenuItem kryptonContextMenuItemDueIn60Days;
        private System.Windows.Forms.Label labelInformation;
        private Krypton.Toolkit.KryptonButton kryptonButtonHelp;
        private Krypton.Toolkit.KryptonCheckBox kryptonCheckBoxIncludeInactiveStudents;
    }
}
