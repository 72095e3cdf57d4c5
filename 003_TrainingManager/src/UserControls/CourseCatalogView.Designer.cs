using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using TelreRo.TrainingManager.UserControls.Courses;
using System.Windows.Forms;
using TelreRo.Common.Forms;
using Krypton.Toolkit;
namespace TelreRo.TrainingManager.UserControls {
    public class CourseCatalogView : TwoPanelViewBase {
        private ToolStrip toolStrip1;
        private CourseCatalogGrid courseCatalogGrid1;
        private ToolStripButton toolStripButtonNewCourse;
        private ToolStripButton toolStripButtonEditCourse;
        private ToolStripButton toolStripButtonDeleteCourse;
        private ToolStripButton toolStripButtonExportCourses;
        private ToolStripTextSearchBox toolStripTextBoxSearchCourses;
        private CourseCatalogGroupsTreeView courseCatalogGroupsTreeView1;
        private ToolStripButton toolStripButton1;
        private Label labelNoResults;
        private Label labelNoResults1;
        private ButtonSpecAny buttonSpecActive;
        private ButtonSpecAny buttonSpecInactive;
        private ButtonSpecAny buttonSpecAll;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripButton toolStripButtonHelp;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripButton toolStripButtonRefresh;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        public CourseCatalogView() {
            InitializeComponent();
            InstructionText = @"Instructions: Organize your Course Catalog by creating new course categories using the folder structure in the left pane and adding courses on the right pane.";
            InstructionText = string.Empty;

            //Wire up the search box to the searchbox member
            this.SearchBox = this.toolStripTextBoxSearchCourses;
            
            //Wire up events
            courseCatalogGrid1.ItemClicked += new EventHandler(courseCatalogGrid1_ItemClicked);
            courseCatalogGrid1.NewItemClicked += new EventHandler(Grid_NewItemClicked);
            courseCatalogGrid1.RowCountChanged += new EventHandler(courseCatalogGrid1_RowCountChanged);
            courseCatalogGroupsTreeView1.CourseCategoryChanged += new EventHandler(CourseTreeView_CourseCategoryChanged);
            Application.Idle += new EventHandler(Application_Idle);
        }

        private void CourseTreeView_CourseCategoryChanged(object sender, EventArgs e) {
            if (SelectedCourseCategoryChanged != null) { SelectedCourseCategoryChanged(this.courseCatalogGroupsTreeView1.SelectedGroupID, null); }
        }

        private void Application_Idle(object sender, EventArgs e) {
            this.toolStripButtonDeleteCourse.Enabled = courseCatalogGrid1.GridView.SelectedRows.Count > 0;
            this.toolStripButtonEditCourse.Enabled = courseCatalogGrid1.GridView.SelectedRows.Count == 1;
        }

        private void courseCatalogGrid1_RowCountChanged(object sender, EventArgs e) {
            if (CourseCatalogRowCountChanged != null) { CourseCatalogRowCountChanged(sender, e); }
        }

        private void courseCatalogGrid1_ItemClicked(object sender, EventArgs e) {
            if (CourseClicked != null) { CourseClicked(sender, null); }
        }

        private void Grid_NewItemClicked(object sender, EventArgs e) {
            if (NewCourseClicked != null) { NewCourseClicked(null, null); }
        }

        #region Controls

        public CourseCatalogGroupsTreeView CourseTreeView {
            get { return this.courseCatalogGroupsTreeView1; }
        }
        
        public CourseCatalogGrid Grid {
            get { return courseCatalogGrid1; }
        }
        
        #endregion

        private void toolStripButtonNewCourse_Click(object sender, EventArgs e) {
            if (NewCourseClicked != null) { NewCourseClicked(null, null); }
        }

        private void toolStripButtonEditCourse_Click(object sender, EventArgs e) {
            if (EditCourseClicked != null) { EditCourseClicked(null, null); }
        }

        private void toolStripButtonDeleteCourse_Click(object sender, EventArgs e) {
            if (DeleteCourseClicked != null) { DeleteCourseClicked(null, null); }
        }
        private void toolStripButtonExportCourses_Click(object sender, EventArgs e) {
            if (ExportCoursesClicked != null) { ExportCoursesClicked(null, null); }
        }
        public int SelectedCategoryID
        {
            get { return this.courseCatalogGroupsTreeView1.SelectedGroupID; }
        }

        public string SelectedCategoryText
        {
            get { return this.courseCatalogGroupsTreeView1.SelectedGroupText; }
        }

        private void CourseCatalogView_Load(object sender, EventArgs e)
        {
            toolStripTextBoxSearchCourses.DefaultText = " Search Active Courses";
        }

        public void ShowNoResultsMessage(bool displayMessage)
        {
            labelNoResults.Visible = displayMessage;
            if (displayMessage)
            {
                if (this.SearchBox.Text.Trim() != string.Empty
                    && this.SearchBox.Text.Trim() != this.SearchBox.DefaultText.Trim())
                {
                    labelNoResults.Text = "No matches found for \"" + this.SearchBox.Text + "\"";
                }
                else
                {
                    labelNoResults.Text = "There are no courses in the current group."; 
                }
            }
        }

        private void toolStripTextBoxSearchCourses_TextChanged(object sender, EventArgs e)
        {
            if (toolStripTextBoxSearchCourses.Text != toolStripTextBoxSearchCourses.DefaultText
                && courseCatalogGrid1.GridView.DataSource != null
                && NewFilterSelected != null)
            {
                NewFilterSelected(sender, e);
            }
        }
        private void buttonSpecActive_Click(object sender, EventArgs e)
        {
            buttonSpecInactive.Checked = ButtonCheckState.Unchecked;
            buttonSpecAll.Checked = ButtonCheckState.Unchecked;
            ((ButtonSpecAny)sender).Checked = ButtonCheckState.Checked;
            this.SearchBox.DefaultText = " Search Active Courses";
            if (NewFilterSelected != null)
            {
                NewFilterSelected(sender, e);
            }
        }
        private void buttonSpecInactive_Click(object sender, EventArgs e)
        {
            buttonSpecActive.Checked = ButtonCheckState.Unchecked;
            buttonSpecAll.Checked = ButtonCheckState.Unchecked;
            ((ButtonSpecAny)sender).Checked = ButtonCheckState.Checked;
            this.SearchBox.DefaultText = " Search Inactive Courses";
            if (NewFilterSelected != null)
            {
                NewFilterSelected(sender, e);
            }
        }
        private void buttonSpecAll_Click(object sender, EventArgs e)
        {
            buttonSpecInactive.Checked = ButtonCheckState.Unchecked;
            buttonSpecActive.Checked = ButtonCheckState.Unchecked;
            ((ButtonSpecAny)sender).Checked = ButtonCheckState.Checked;
            this.SearchBox.DefaultText = " Search All Courses";
            if (NewFilterSelected != null)
            {
                NewFilterSelected(sender, e);
            }
        }

        private void toolStripButtonHelp_Click(object sender, EventArgs e)
        {
            Program.OpenHelp(String.Empty);
        }

        private void toolStripButtonRefresh_Click(object sender, EventArgs e)
        {
            if (RefreshClicked != null) { RefreshClicked(null, null); }
        }

        #region Events

        public event EventHandler SelectedCourseCategoryChanged;
        public event EventHandler CourseCatalogRowCountChanged;
        public event EventHandler NewCourseClicked;
        public event EventHandler CourseClicked;
        public event EventHandler EditCourseClicked;
        public event EventHandler DeleteCourseClicked;
        public event EventHandler ExportCoursesClicked;
        public event EventHandler NewFilterSelected;
        public event EventHandler RefreshClicked;     
        
        #endregion

        public string ActiveFilter
        {
            get
            {
                if (buttonSpecInactive.Checked == ButtonCheckState.Checked)
                {
                    return "Inactive Courses";
                }
                else if (buttonSpecActive.Checked == ButtonCheckState.Checked)
                {
                    return "Active Courses";
                }
                else if (buttonSpecAll.Checked == ButtonCheckState.Checked)
                {
                    return "All Courses";
                }
                return "";
            }
        }
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing) {
                Application.Idle -= new EventHandler(Application_Idle);
            }
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonNewCourse = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonEditCourse = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonDeleteCourse = new System.Windows.Forms.ToolStripButton();
            this.toolStripButtonExportCourses = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripTextBoxSearchCourses = new TelreRo.Common.Forms.ToolStripTextSearchBox();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.toolStripButtonHelp = new System.Windows.Forms.ToolStripButton();
            this.courseCatalogGrid1 = new TelreRo.TrainingManager.UserControls.CourseCatalogGrid();
            this.courseCatalogGroupsTreeView1 = new TelreRo.TrainingManager.UserControls.Courses.CourseCatalogGroupsTreeView();
            this.labelNoResults = new System.Windows.Forms.Label();
            this.labelNoResults1 = new System.Windows.Forms.Label();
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
            this.kryptonSplitContainer1.Size = new System.Drawing.Size(778, 441);
            this.kryptonSplitContainer1.SplitterDistance = 171;
            // 
            // kryptonHeaderLeftPane
            // 
            this.kryptonHeaderLeftPane.Size = new System.Drawing.Size(171, 26);
            this.kryptonHeaderLeftPane.Values.Description = "";
            this.kryptonHeaderLeftPane.Values.Heading = "Course Categories";
            this.kryptonHeaderLeftPane.Values.Image = null;
            // 
            // kryptonHeaderRightPane
            // 
            this.kryptonHeaderRightPane.ButtonSpecs.AddRange(new Krypton.Toolkit.ButtonSpecAny[] {
            this.buttonSpecActive,
            this.buttonSpecInactive,
            this.buttonSpecAll});
            this.kryptonHeaderRightPane.Size = new System.Drawing.Size(602, 26);
            this.kryptonHeaderRightPane.Values.Description = "";
            this.kryptonHeaderRightPane.Values.Heading = "Course List";
            this.kryptonHeaderRightPane.Values.Image = null;
            // 
            // kryptonPanel1
            // 
            this.kryptonPanel1.Controls.Add(this.labelNoResults);
            this.kryptonPanel1.Controls.Add(this.courseCatalogGrid1);
            this.kryptonPanel1.Controls.Add(this.toolStrip1);
            this.kryptonPanel1.Size = new System.Drawing.Size(602, 415);
            // 
            // kryptonPanel2
            // 
            this.kryptonPanel2.Controls.Add(this.courseCatalogGroupsTreeView1);
            this.kryptonPanel2.Size = new System.Drawing.Size(171, 415);
            // 
            // toolStrip1
            // 
            this.toolStrip1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonNewCourse,
            this.toolStripButtonEditCourse,
            this.toolStripButtonDeleteCourse,
            this.toolStripButtonExportCourses,
            this.toolStripButton1,
            this.toolStripTextBoxSearchCourses,
            this.toolStripSeparator2,
            this.toolStripButtonRefresh,
            this.toolStripSeparator1,
            this.toolStripButtonHelp});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(602, 25);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButtonNewCourse
            // 
            this.toolStripButtonNewCourse.Image = global::TrainingManagerWindows.Properties.Resources.NewDocument16;
            this.toolStripButtonNewCourse.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonNewCourse.Name = "toolStripButtonNewCourse";
            this.toolStripButtonNewCourse.Size = new System.Drawing.Size(85, 22);
            this.toolStripButtonNewCourse.Text = "&New Course";
            this.toolStripButtonNewCourse.Click += new System.EventHandler(this.toolStripButtonNewCourse_Click);
            // 
            // toolStripButtonEditCourse
            // 
            this.toolStripButtonEditCourse.Image = global::TrainingManagerWindows.Properties.Resources.EditTable16;
            this.toolStripButtonEditCourse.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonEditCourse.Name = "toolStripButtonEditCourse";
            this.toolStripButtonEditCourse.Size = new System.Drawing.Size(45, 22);
            this.toolStripButtonEditCourse.Text = "&Edit";
            this.toolStripButtonEditCourse.Click += new System.EventHandler(this.toolStripButtonEditCourse_Click);
            // 
            // toolStripButtonDeleteCourse
            // 
            this.toolStripButtonDeleteCourse.Image = global::TrainingManagerWindows.Properties.Resources.Delete16;
            this.toolStripButtonDeleteCourse.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonDeleteCourse.Name = "toolStripButtonDeleteCourse";
            this.toolStripButtonDeleteCourse.Size = new System.Drawing.Size(58, 22);
            this.toolStripButtonDeleteCourse.Text = "&Delete";
            this.toolStripButtonDeleteCourse.Click += new System.EventHandler(this.toolStripButtonDeleteCourse_Click);
            // 
            // toolStripButtonExportCourses
            // 
            this.toolStripButtonExportCourses.Image = global::TrainingManagerWindows.Properties.Resources.Export22a;
            this.toolStripButtonExportCourses.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonExportCourses.Name = "toolStripButtonExportCourses";
            this.toolStripButtonExportCourses.Size = new System.Drawing.Size(57, 22);
            this.toolStripButtonExportCourses.Text = "Export";
            this.toolStripButtonExportCourses.Click += new System.EventHandler(this.toolStripButtonExportCourses_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = global::TrainingManagerWindows.Properties.Resources.magnifier16;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(23, 22);
            this.toolStripButton1.ToolTipText = "Search";
            // 
            // toolStripTextBoxSearchCourses
            // 
            this.toolStripTextBoxSearchCourses.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripTextBoxSearchCourses.AutoSize = false;
            this.toolStripTextBoxSearchCourses.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.toolStripTextBoxSearchCourses.DefaultText = " Search Active Courses";
            this.toolStripTextBoxSearchCourses.ForeColor = System.Drawing.Color.DarkGray;
            this.toolStripTextBoxSearchCourses.Name = "toolStripTextBoxSearchCourses";
            this.toolStripTextBoxSearchCourses.Size = new System.Drawing.Size(150, 21);
            this.toolStripTextBoxSearchCourses.Text = " Search Active Courses";
            this.toolStripTextBoxSearchCourses.TextChanged += new System.EventHandler(this.toolStripTextBoxSearchCourses_TextChanged);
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
            // courseCatalogGrid1
            // 
            this.courseCatalogGrid1.AllowDrop = true;
            this.courseCatalogGrid1.BackColor = System.Drawing.Color.White;
            this.courseCatalogGrid1.DataSource = null;
            this.courseCatalogGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.courseCatalogGrid1.GridID = -1;
            this.courseCatalogGrid1.GridItemType = "Item";
            this.courseCatalogGrid1.IncludeDefaultContextMenu = true;
            this.courseCatalogGrid1.Location = new System.Drawing.Point(0, 25);
            this.courseCatalogGrid1.Name = "courseCatalogGrid1";
            this.courseCatalogGrid1.RecordType = "Record";
            this.courseCatalogGrid1.Size = new System.Drawing.Size(602, 390);
            this.courseCatalogGrid1.TabIndex = 1;
            // 
            // courseCatalogGroupsTreeView1
            // 
            this.courseCatalogGroupsTreeView1.AllowDrop = true;
            this.courseCatalogGroupsTreeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.courseCatalogGroupsTreeView1.Location = new System.Drawing.Point(0, 0);
            this.courseCatalogGroupsTreeView1.Name = "courseCatalogGroupsTreeView1";
            this.courseCatalogGroupsTreeView1.SelectedGroupID = -1;
            this.courseCatalogGroupsTreeView1.Size = new System.Drawing.Size(171, 415);
            this.courseCatalogGroupsTreeView1.TabIndex = 0;
            // 
            // labelNoResults
            // 
            this.labelNoResults.BackColor = System.Drawing.Color.White;
            this.labelNoResults.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelNoResults.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNoResults.ForeColor = System.Drawing.SystemColors.GrayText;
            this.labelNoResults.Location = new System.Drawing.Point(0, 25);
            this.labelNoResults.Name = "labelNoResults";
            this.labelNoResults.Size = new System.Drawing.Size(602, 62);
            this.labelNoResults.TabIndex = 2;
            this.labelNoResults.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.labelNoResults.Visible = false;
            // 
            // labelNoResults1
            // 
            this.labelNoResults1.BackColor = System.Drawing.Color.White;
            this.labelNoResults1.Dock = System.Windows.Forms.DockStyle.Top;
            this.labelNoResults1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelNoResults1.ForeColor = System.Drawing.SystemColors.GrayText;
            this.labelNoResults1.Location = new System.Drawing.Point(0, 25);
            this.labelNoResults1.Name = "labelNoResults1";
            this.labelNoResults1.Size = new System.Drawing.Size(633, 62);
            this.labelNoResults1.TabIndex = 2;
            this.labelNoResults1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // buttonSpecActive
            // 
            this.buttonSpecActive.Checked = Krypton.Toolkit.ButtonCheckState.Checked;
            this.buttonSpecActive.Text = "Active";
            this.buttonSpecActive.UniqueName = "64CECCA37EC045D664CECCA37EC045D6";
            this.buttonSpecActive.Click += new System.EventHandler(this.buttonSpecActive_Click);
            // 
            // buttonSpecInactive
            // 
            this.buttonSpecInactive.Checked = Krypton.Toolkit.ButtonCheckState.Unchecked;
            this.buttonSpecInactive.Text = "Inactive";
            this.buttonSpecInactive.UniqueName = "6F958C4D91624BC56F958C4D91624BC5";
            this.buttonSpecInactive.Click += new System.EventHandler(this.buttonSpecInactive_Click);
            // 
            // buttonSpecAll
            // 
            this.buttonSpecAll.Checked = Krypton.Toolkit.ButtonCheckState.Unchecked;
            this.buttonSpecAll.Text = "All";
            this.buttonSpecAll.UniqueName = "671A7B1A830C498F671A7B1A830C498F";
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
            // CourseCatalogView
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.Name = "CourseCatalogView";
            this.Size = new System.Drawing.Size(778, 471);
            this.Load += new System.EventHandler(this.CourseCatalogView_Load);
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
    }
}
