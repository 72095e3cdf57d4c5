namespace TelreRo.TrainingManager.UserControls.Personnel
{
    partial class PersonnelView
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        #region Variables
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButtonNewPersonnel;
        private System.Windows.Forms.ToolStripButton toolStripButtonEditPersonnel;
        private System.Windows.Forms.ToolStripButton toolStripButtonDeletePersonnel;
        private System.Windows.Forms.ToolStripButton toolStripButtonExport;
        private Common.Forms.ToolStripTextSearchBox toolStripTextBoxSearch;
        private PersonnelGrid personnelGrid1;
        private PersonnelGroupsTreeView personnelGroupsTreeView1;
        #endregion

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
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonNewPersonnel = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonEditPersonnel = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDeletePersonnel = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonExport = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripTextBoxSearch = new TelreRo.Common.Forms.ToolStripTextSearchBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonHelp = new System.Windows.Forms.ToolStripButton();
            this.personnelGrid1 = new TelreRo.TrainingManager.UserControls.Personnel.PersonnelGrid();
            this.personnelGroupsTreeView1 = new TelreRo.TrainingManager.UserControls.Personnel.PersonnelGroupsTreeView();
            this.labelNoResults = new System.Windows.Forms.Label();
            this.buttonSpecActive = new Krypton.Toolkit.ButtonSpecAny();
            this.buttonSpecInactive = new Krypton.Toolkit.ButtonSpecAny();
            this.buttonSpecAll = new Krypton.Toolkit.ButtonSpecAny();
            this.toolStripButtonRefresh = new System.Windows.Forms.ToolStripButton();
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
            this.kryptonPanel2.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // kryptonSplitContainer1
            // 
            this.kryptonSplitContainer1.Size = new System.Drawing.Size(693, 430);
            this.kryptonSplitContainer1.SplitterDistance = 160;
            // 
            // kryptonHeaderLeftPane
            // 
            this.kryptonHeaderLeftPane.Size = new System.Drawing.Size(160, 26);
            this.kryptonHeaderLeftPane.Values.Description = "";
            this.kryptonHeaderLeftPane.Values.Heading = "Personnel Groups";
            this.kryptonHeaderLeftPane.Values.Image = null;
            // 
            // kryptonHeaderRightPane
            // 
            this.kryptonHeaderRightPane.ButtonSpecs.AddRange(new Krypton.Toolkit.ButtonSpecAny[] {
            this.buttonSpecActive,
            this.buttonSpecInactive,
            this.buttonSpecAll});
            this.kryptonHeaderRightPane.Size = new System.Drawing.Size(528, 26);
            this.kryptonHeaderRightPane.Values.Description = "";
            this.kryptonHeaderRightPane.Values.Heading = "Personnel";
            this.kryptonHeaderRightPane.Values.Image = null;
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.labelNoResults);
            this.kryptonPanel1.Controls.Add(this.personnelGrid1);
            this.kryptonPanel1.Controls.Add(this.toolStrip1);
            this.kryptonPanel1.Size = new System.Drawing.Size(528, 404);
            // 
            // kryptonPanel2
            // 
            this.kryptonPanel2.Controls.Add(this.personnelGroupsTreeView1);
            this.kryptonPanel2.Size = new System.Drawing.Size(160, 404);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonNewPersonnel,
            this.toolStripButtonEditPersonnel,
            this.toolStripButtonDeletePersonnel,
            this.toolStripButtonExport,
            this.toolStripButton1,
            this.toolStripTextBoxSearch,
            this.toolStripSeparator2,
            this.toolStripButtonRefresh,
            this.toolStripSeparator1,
            this.toolStripButtonHelp});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(528, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButtonNewPersonnel
            // 
            this.toolStripButtonNewPersonnel.Image = global::TrainingManagerWindows.Properties.Resources.NewDocument16;
            this.toolStripButtonNewPersonnel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonNewPersonnel.Name = "toolStripButtonNewPersonnel";
            this.toolStripButtonNewPersonnel.Size = new System.Drawing.Size(99, 22);
            this.toolStripButtonNewPersonnel.Text = "&New Personnel";
            this.toolStripButtonNewPersonnel.Click += new System.EventHandler(this.toolStripButtonNewPersonnel_Click);
            // 
            // toolStripButtonEditPersonnel
            // 
            this.toolStripButtonEditPersonnel.Image = global::TrainingManagerWindows.Properties.Resources.EditTable16;
            this.toolStripButtonEditPersonnel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonEditPersonnel.Name = "toolStripButtonEditPersonnel";
            this.toolStripButtonEditPersonnel.Size = new System.Drawing.Size(45, 22);
            this.toolStripButtonEditPersonnel.Text = "&Edit";
            this.toolStripButtonEditPersonnel.Click += new System.EventHandler(this.toolStripButtonEditPersonnel_Click);
            // 
            // toolStripButtonDeletePersonnel
            // 
            this.toolStripButtonDeletePersonnel.Image = global::TrainingManagerWindows.Properties.Resources.Delete16;
            this.toolStripButtonDeletePersonnel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonDeletePersonnel.Name = "toolStripButtonDeletePersonnel";
            this.toolStripButtonDeletePersonnel.Size = new System.Drawing.Size(58, 22);
            this.toolStripButtonDeletePersonnel.Text = "&Delete";
            this.toolStripButtonDeletePersonnel.Click += new System.EventHandler(this.toolStripButtonDeletePersonnel_Click);
            // 
            // toolStripButtonExport
            // 
            this.toolStripButtonExport.Image = global::TrainingManagerWindows.Properties.Resources.Export22a;
            this.toolStripButtonExport.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonExport.Name = "toolStripButtonExport";
            this.toolStripButtonExport.Size = new System.Drawing.Size(57, 22);
            this.toolStripButtonExport.Text = "Export";
            this.toolStripButtonExport.Click += new System.EventHandler(this.toolStripButtonExport_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = global::TrainingManagerWindows.Properties.Resources.magnifier16;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton1.Text = "Search";
            // 
            // toolStripTextBoxSearch
            // 
            this.toolStripTextBoxSearch.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripTextBoxSearch.AutoSize = false;
            this.toolStripTextBoxSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.toolStripTextBoxSearch.DefaultText = " Search Active Personnel";
            this.toolStripTextBoxSearch.ForeColor = System.Drawing.Color.DarkGray;
            this.toolStripTextBoxSearch.Name = "toolStripTextBoxSearch";
            this.toolStripTextBoxSearch.Size = new System.Drawing.Size(150, 21);
            this.toolStripTextBoxSearch.Text = " Search Active Personnel";
            this.toolStripTextBoxSearch.TextChanged += new System.EventHandler(this.toolStripTextBoxSearch_TextChanged);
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
            // personnelGrid1
            // 
            this.personnelGrid1.BackColor = System.Drawing.Color.White;
            this.personnelGrid1.DataSource = null;
            this.personnelGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.personnelGrid1.GridID = -1;
            this.personnelGrid1.GridItemType = "Item";
            this.personnelGrid1.IncludeDefaultContextMenu = true;
            this.personnelGrid1.Location = new System.Drawing.Point(0, 25);
            this.personnelGrid1.Name = "personnelGrid1";
            this.personnelGrid1.RecordType = "Record";
            this.personnelGrid1.Size = new System.Drawing.Size(528, 379);
            this.personnelGrid1.TabIndex = 1;
            // 
            // personnelGroupsTreeView1
            // 
            this.personnelGroupsTreeView1.AllowDrop = true;
            this.personnelGroupsTreeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.personnelGroupsTreeView1.Location = new System.Drawing.Point(0, 0);
            this.personnelGroupsTreeView1.Name = "personnelGroupsTreeView1";
            this.personnelGroupsTreeView1.SelectedGroupID = -1;
            this.personnelGroupsTreeView1.Size = new System.Drawing.Size(160, 404);
            this.personnelGroupsTreeView1.TabIndex = 0;
            // 
            // labelNoResults
            // 
            this.labelNoResults.BackColor = System.Drawing.Color.White;
            this.labelNoResults.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelNoResults.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNoResults.ForeColor = System.Drawing.SystemColors.GrayText;
            this.labelNoResults.Location = new System.Drawing.Point(0, 25);
            this.labelNoResults.Name = "labelNoResults";
            this.labelNoResults.Size = new System.Drawing.Size(528, 67);
            this.labelNoResults.TabIndex = 2;
            this.labelNoResults.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.labelNoResults.Visible = false;
            // 
            // buttonSpecActive
            // 
            this.buttonSpecActive.Checked = Krypton.Toolkit.ButtonCheckState.Checked;
            this.buttonSpecActive.Text = "Active";
            this.buttonSpecActive.UniqueName = "D068038FAE9349DBD068038FAE9349DB";
            this.buttonSpecActive.Click += new System.EventHandler(this.buttonSpecActive_Click);
            // 
            // buttonSpecInactive
            // 
            this.buttonSpecInactive.Checked = Krypton.Toolkit.ButtonCheckState.Unchecked;
            this.buttonSpecInactive.Text = "Inactive";
            this.buttonSpecInactive.UniqueName = "9C5E5E45D3504C5A9C5E5E45D3504C5A";
            this.buttonSpecInactive.Click += new System.EventHandler(this.buttonSpecInactive_Click);
            // 
            // buttonSpecAll
            // 
            this.buttonSpecAll.Checked = Krypton.Toolkit.ButtonCheckState.Unchecked;
            this.buttonSpecAll.Text = "All";
            this.buttonSpecAll.UniqueName = "20C7A68DDD12469120C7A68DDD124691";
            this.buttonSpecAll.Click += new System.EventHandler(this.buttonSpecAll_Click);
            // 
            // toolStripButtonRefresh
            // 
            this.toolStripButtonRefresh.Image = global::TrainingManagerWindows.Properties.Resources.reload_page;
            this.toolStripButtonRefresh.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonRefresh.Name = "toolStripButtonRefresh";
            this.toolStripButtonRefresh.Size = new System.Drawing.Size(64, 22);
            this.toolStripButtonRefresh.Text = "&Refresh";
            this.toolStripButtonRefresh.Click += new System.EventHandler(this.toolStripButtonRefresh_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(6, 25);
            // 
            // PersonnelView
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "PersonnelView";
            this.Size = new System.Drawing.Size(693, 460);
            this.Load += new System.EventHandler(this.PersonnelView_Load);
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
            this.kryptonPanel2.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.Label labelNoResults;
        private Krypton.Toolkit.ButtonSpecAny buttonSpecActive;
        private Krypton.Toolkit.ButtonSpecAny buttonSpecInactive;
        private Krypton.Toolkit.ButtonSpecAny buttonSpecAll;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton toolStripButtonHelp;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripButton toolStripButtonRefresh;
    }
}
