using Krypton.Toolkit;
namespace TelreRo.TrainingManager.UserControls
{
	partial class AssignTrainingView
	{
		private System.ComponentModel.IContainer components = null;

		private ButtonSpecAny buttonSpecIndividual;
		private ButtonSpecAny buttonSpecJobFunction;
		private ButtonSpecAny buttonSpecGroup;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private Assignments.AssigmentsGrid assigmentsGrid1;
        private System.Windows.Forms.ToolStripButton toolStripButtonNewAssignment;
        private System.Windows.Forms.ToolStripButton toolStripButtonEditAssignment;
        private System.Windows.Forms.ToolStripButton toolStripButtonDeleteAssignment;
        private System.Windows.Forms.ToolStripButton toolStripButtonExportAssignments;
        private System.Windows.Forms.ToolStripComboBox toolStripComboBoxFilterValue;
        private ButtonSpecAny buttonSpecAll;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButtonHelp;
		private System.Windows.Forms.ToolStripButton toolStripButton1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;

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

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.buttonSpecIndividual = new ButtonSpecAny();
			this.buttonSpecJobFunction = new ButtonSpecAny();
			this.buttonSpecGroup = new ButtonSpecAny();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonNewAssignment = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonEditAssignment = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDeleteAssignment = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonExportAssignments = new System.Windows.Forms.ToolStripButton();
            this.toolStripComboBoxFilterValue = new System.Windows.Forms.ToolStripComboBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonHelp = new System.Windows.Forms.ToolStripButton();
            this.assigmentsGrid1 = new TelreRo.TrainingManager.UserControls.Assignments.AssigmentsGrid();
            this.buttonSpecAll = new ButtonSpecAny();
			this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel1)).BeginInit();
			this.kryptonSplitContainer1.Panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel2)).BeginInit();
			this.kryptonSplitContainer1.Panel2.SuspendLayout();
			this.kryptonSplitContainer1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).BeginInit();
			this.kryptonPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonSplitContainer1.Panel1
            // 
            this.kryptonSplitContainer1.Panel1Collapsed = true;
            // 
            // kryptonHeaderLeftPane.Values
            // 
            this.kryptonHeaderLeftPane.Values.Description = " ";
            this.kryptonHeaderLeftPane.Values.Heading = " ";
            this.kryptonHeaderLeftPane.Values.Image = null;
            // 
            // kryptonHeaderRightPane.ButtonSpecs
            // 
            this.kryptonHeaderRightPane.ButtonSpecs.AddRange(new Krypton.Toolkit.ButtonSpecAny[] {
            this.buttonSpecAll,
            this.buttonSpecGroup,
            this.buttonSpecJobFunction,
            this.buttonSpecIndividual});
            this.kryptonHeaderRightPane.Size = new System.Drawing.Size(591, 26);
            // 
            // kryptonHeaderRightPane.Values
            // 
            this.kryptonHeaderRightPane.Values.Description = " ";
            this.kryptonHeaderRightPane.Values.Heading = " Assignments";
            this.kryptonHeaderRightPane.Values.Image = null;
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.assigmentsGrid1);
            this.kryptonPanel1.Controls.Add(this.toolStrip1);
            this.kryptonPanel1.Size = new System.Drawing.Size(591, 376);
            // 
            // buttonSpecIndividual
            // 
            this.buttonSpecIndividual.Checked = ButtonCheckState.Unchecked;
            this.buttonSpecIndividual.Text = "Individual";
            this.buttonSpecIndividual.UniqueName = "D705A1457A394625D705A1457A394625";
            this.buttonSpecIndividual.Click += new System.EventHandler(this.buttonSpecIndividual_Click);
            // 
            // buttonSpecJobFunction
            // 
            this.buttonSpecJobFunction.Checked = ButtonCheckState.Unchecked;
            this.buttonSpecJobFunction.Text = "Job Role";
            this.buttonSpecJobFunction.UniqueName = "0BCC768C964E4D760BCC768C964E4D76";
            this.buttonSpecJobFunction.Click += new System.EventHandler(this.buttonSpecJobFunction_Click);
            // 
            // buttonSpecGroup
            // 
            this.buttonSpecGroup.Checked = ButtonCheckState.Unchecked;
            this.buttonSpecGroup.Text = "Group";
            this.buttonSpecGroup.UniqueName = "1D6C6E59DF414C0B1D6C6E59DF414C0B";
            this.buttonSpecGroup.Click += new System.EventHandler(this.buttonSpecGroup_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonNewAssignment,
            this.toolStripButtonEditAssignment,
            this.toolStripButtonDeleteAssignment,
            this.toolStripButtonExportAssignments,
            this.toolStripComboBoxFilterValue,
            this.toolStripSeparator1,
            this.toolStripButton1,
            this.toolStripSeparator2,
            this.toolStripButtonHelp});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(591, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButtonNewAssignment
            // 
            this.toolStripButtonNewAssignment.Image = global::TrainingManagerWindows.Properties.Resources.NewDocument16;
            this.toolStripButtonNewAssignment.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonNewAssignment.Name = "toolStripButtonNewAssignment";
            this.toolStripButtonNewAssignment.Size = new System.Drawing.Size(106, 22);
            this.toolStripButtonNewAssignment.Text = "&New Assignment";
            this.toolStripButtonNewAssignment.Click += new System.EventHandler(this.toolStripButtonNewAssignment_Click);
            // 
            // toolStripButtonEditAssignment
            // 
            this.toolStripButtonEditAssignment.Image = global::TrainingManagerWindows.Properties.Resources.EditTable16;
            this.toolStripButtonEditAssignment.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonEditAssignment.Name = "toolStripButtonEditAssignment";
            this.toolStripButtonEditAssignment.Size = new System.Drawing.Size(45, 22);
            this.toolStripButtonEditAssignment.Text = "&Edit";
            this.toolStripButtonEditAssignment.Click += new System.EventHandler(this.toolStripButtonEditAssignment_Click);
            // 
            // toolStripButtonDeleteAssignment
            // 
            this.toolStripButtonDeleteAssignment.Image = global::TrainingManagerWindows.Properties.Resources.Delete16;
            this.toolStripButtonDeleteAssignment.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonDeleteAssignment.Name = "toolStripButtonDeleteAssignment";
            this.toolStripButtonDeleteAssignment.Size = new System.Drawing.Size(58, 22);
            this.toolStripButtonDeleteAssignment.Text = "&Delete";
            this.toolStripButtonDeleteAssignment.Click += new System.EventHandler(this.toolStripButtonDeleteAssignment_Click);
            // 
            // toolStripButtonExportAssignments
            // 
            this.toolStripButtonExportAssignments.Image = global::TrainingManagerWindows.Properties.Resources.Export22a;
            this.toolStripButtonExportAssignments.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonExportAssignments.Name = "toolStripButtonExportAssignments";
            this.toolStripButtonExportAssignments.Size = new System.Drawing.Size(57, 22);
            this.toolStripButtonExportAssignments.Text = "Export";
            this.toolStripButtonExportAssignments.Click += new System.EventHandler(this.toolStripButtonExportAssignments_Click);
            // 
            // toolStripComboBoxFilterValue
            // 
            this.toolStripComboBoxFilterValue.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripComboBoxFilterValue.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.toolStripComboBoxFilterValue.Name = "toolStripComboBoxFilterValue";
            this.toolStripComboBoxFilterValue.Size = new System.Drawing.Size(150, 25);
            this.toolStripComboBoxFilterValue.SelectedIndexChanged += new System.EventHandler(this.toolStripComboBoxFilterValue_SelectedIndexChanged_1);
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
            this.toolStripButtonHelp.Text = "&Help";
            this.toolStripButtonHelp.Click += new System.EventHandler(this.toolStripButtonHelp_Click);
            // 
            // assigmentsGrid1
            // 
            this.assigmentsGrid1.BackColor = System.Drawing.Color.White;
            this.assigmentsGrid1.DataSource = null;
            this.assigmentsGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.assigmentsGrid1.GridID = -1;
            this.assigmentsGrid1.GridItemType = "Item";
            this.assigmentsGrid1.IncludeDefaultContextMenu = true;
            this.assigmentsGrid1.Location = new System.Drawing.Point(0, 25);
            this.assigmentsGrid1.Name = "assigmentsGrid1";
            this.assigmentsGrid1.RecordType = "Record";
            this.assigmentsGrid1.Size = new System.Drawing.Size(591, 351);
            this.assigmentsGrid1.TabIndex = 1;
            // 
            // buttonSpecAll
            // 
            this.buttonSpecAll.Checked = ButtonCheckState.Checked;
            this.buttonSpecAll.Text = "All";
            this.buttonSpecAll.UniqueName = "13873AEBC9464ABD13873AEBC9464ABD";
            this.buttonSpecAll.Click += new System.EventHandler(this.buttonSpecAll_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Image = global::TrainingManagerWindows.Properties.Resources.reload_page;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(64, 22);
            this.toolStripButton1.Text = "&Refresh";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // AssignTrainingView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.InstructionText = " ";
            this.Name = "AssignTrainingView";
            this.Load += new System.EventHandler(this.AssignTrainingView_Load);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel1)).EndInit();
            this.kryptonSplitContainer1.Panel1.ResumeLayout(false);
            this.kryptonSplitContainer1.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1.Panel2)).EndInit();
            this.kryptonSplitContainer1.Panel2.ResumeLayout(false);
            this.kryptonSplitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonSplitContainer1)).EndInit();
            this.kryptonSplitContainer1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel1)).EndInit();
            this.kryptonPanel1.ResumeLayout(false);
            this.kryptonPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.kryptonPanel2)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

		}

		#endregion
	}
}
