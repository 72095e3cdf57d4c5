/*
 * Hosts a course version grid under a toolbar and turns the grid's own item events and the New,
 * Edit and Delete Version toolbar buttons into three public events. The toolbar handlers and the
 * grid item handlers call the same private helpers. So the selection checks are the same whichever
 * one the user clicks. Each time rows are added to or removed from the grid, the current row count
 * is passed with TabPageControl to Utilities.AddNumberToTabPageText. Setting DataSource binds the
 * grid to the version history's DefaultView.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using TelreRo.Common;
using TelreRo.Common.Forms;
using TelreRo.TrainingManager.BLL;

namespace TelreRo.TrainingManager.UserControls.CourseCatalog
{
	/// <summary>
	/// Shows the version history of a course and raises events to add, edit or delete versions.
	/// </summary>
	public class CourseVersionHistory : UserControl
	{
		/// <summary>
		/// Supplied by the host through TabPageControl and read only by the row count handlers,
		/// which pass it on unchanged, null included if it was never set.
		/// </summary>
		private TabPage tabPageControl;
    /// <summary>
    /// The sender of these events is not this control: New passes TopLevelControl, Edit passes the
    /// first selected DataGridViewRow and Delete passes the grid's SelectedRows collection, so
    /// handlers must cast to the matching type.
    /// </summary>
    public event EventHandler NewCourseVersionClicked;
    public event EventHandler EditCourseVersionClicked;
    public event EventHandler DeleteCourseVersionClicked;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
    private ToolStrip toolStrip1;
    private ToolStripButton toolStripButtonNewVersion;
    private ToolStripButton toolStripButtonEditVersion;
    private ToolStripButton toolStripButtonDeleteVersion;
    private CourseVersionHistoryGrid courseVersionHistoryGrid1;

    public CourseVersionHistory()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

      // The grid's own new, delete and item click events are routed into the same paths as the
      // toolbar buttons, so they raise the same public events under the same selection checks.
      courseVersionHistoryGrid1.NewItemClicked += new EventHandler(courseVersionHistoryGrid1_NewItemClicked);
      courseVersionHistoryGrid1.DeleteItemClicked += new EventHandler(courseVersionHistoryGrid1_DeleteItemClicked);
      courseVersionHistoryGrid1.ItemClicked += new EventHandler(courseVersionHistoryGrid1_ItemClicked);
      // The grid is created in InitializeComponent, so these subscriptions must come after that
      // call.
      this.CourseVersionHistoryGrid.GridView.RowsAdded += new DataGridViewRowsAddedEventHandler(GridView_RowsAdded);
      this.CourseVersionHistoryGrid.GridView.RowsRemoved += new DataGridViewRowsRemovedEventHandler(GridView_RowsRemoved);
		}

		/// <summary>
		/// Enable or disable the toolbar buttons that do the big work.  Unless they are Training Records
		/// Administrators these folks should not be able to do that.
		/// </summary>
    /// <param name="allowTrainingRecordsAdminFunctions">True to allow Training Records Administration functions, false to turn them off</param>
		public void AllowTrainingRecordsAdministratorFunctions(bool allowTrainingRecordsAdminFunctions)
		{
			toolStripButtonDeleteVersion.Enabled = allowTrainingRecordsAdminFunctions;
			toolStripButtonEditVersion.Enabled = allowTrainingRecordsAdminFunctions;
			toolStripButtonNewVersion.Enabled = allowTrainingRecordsAdminFunctions;
		}

    /// <summary>
    /// Returns the same instance as CourseVersionHistoryGrid.
    /// </summary>
    public CourseVersionHistoryGrid Grid
    {
      get { return courseVersionHistoryGrid1; }
    }

	  [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public TabPage TabPageControl
		{
			get { return this.tabPageControl; }
			set { this.tabPageControl = value; }
		}

	  public CourseVersionHistoryGrid CourseVersionHistoryGrid
	  {
			get { return this.courseVersionHistoryGrid1; }
	  }

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public TelreRo.TrainingManager.BLL.CourseVersionHistory DataSource
		{
			get { return this.dataSource; }
			set
			{
				// A null value is ignored, so the grid keeps its previous binding and the field
				// keeps the previous history.
				if (value == null) return;
				this.dataSource = value;
				// Binding to DefaultView means the grid shows the rows as that view sorts and
				// filters them.
				this.courseVersionHistoryGrid1.GridView.DataSource = value.DefaultView;
			}
		}

		private TelreRo.TrainingManager.BLL.CourseVersionHistory dataSource;

    private void GridView_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
    {
      // Rows.Count is read after the removal, so with 3 rows and 1 deleted, 2 is passed.
      Utilities.AddNumberToTabPageText(this.TabPageControl, this.CourseVersionHistoryGrid.GridView.Rows.Count);
    }

    void GridView_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
    {
      Utilities.AddNumberToTabPageText(this.TabPageControl, this.CourseVersionHistoryGrid.GridView.Rows.Count);
    }

    private void courseVersionHistoryGrid1_ItemClicked(object sender, EventArgs e)
    {
      this.editSelectedCourseVersion(e);
    }

    private void courseVersionHistoryGrid1_DeleteItemClicked(object sender, EventArgs e)
    {
      this.deleteSelectedCourseVersions(e);
    }

    private void courseVersionHistoryGrid1_NewItemClicked(object sender, EventArgs e)
    {
      // The containing form is passed as the sender; TopLevelControl is null while this control
      // has no top-level parent.
      if (NewCourseVersionClicked != null)
        NewCourseVersionClicked(this.TopLevelControl, e);
    }

    private void toolStripButtonNewVersion_Click(object sender, EventArgs e)
    {
      if (NewCourseVersionClicked != null)
        NewCourseVersionClicked(this.TopLevelControl, e);
    }

    private void toolStripButtonEditVersion_Click(object sender, EventArgs e)
    {
      this.editSelectedCourseVersion(e);
    }

    private void toolStripButtonDeleteVersion_Click(object sender, EventArgs e)
    {
      this.deleteSelectedCourseVersions(e);
    }

    private void editSelectedCourseVersion(EventArgs e)
    {
      // With no selection nothing is raised; with several rows selected only the first is passed
      // on.
      if (this.CourseVersionHistoryGrid.GridView.SelectedRows.Count < 1)
        return;
      if (EditCourseVersionClicked != null)
        EditCourseVersionClicked(this.CourseVersionHistoryGrid.GridView.SelectedRows[0], e);
    }

    private void deleteSelectedCourseVersions(EventArgs e)
    {
      // This check runs before the empty-selection check: with 4 rows and all 4 selected the
      // message is shown and no event fires, and a grid with 0 rows and 0 selected also matches
      // here.
      if (this.CourseVersionHistoryGrid.GridView.SelectedRows.Count == this.CourseVersionHistoryGrid.GridView.Rows.Count)
      {
        MessageBoxInformation.Show("Each course must contain at least one version.  Please change your selection to leave at least one version remaining", "At least one version required.");
        return;
      }
      if (this.CourseVersionHistoryGrid.GridView.SelectedRows.Count < 1)
        return;
      // This control only raises the event; removing the versions is left to the handler.
      if (DeleteCourseVersionClicked != null)
        DeleteCourseVersionClicked(this.CourseVersionHistoryGrid.GridView.SelectedRows, e);
    }

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is released here; child controls are disposed by the
			// base class.
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
      this.toolStrip1 = new System.Windows.Forms.ToolStrip();
      this.toolStripButtonNewVersion = new System.Windows.Forms.ToolStripButton();
      this.toolStripButtonEditVersion = new System.Windows.Forms.ToolStripButton();
      this.toolStripButtonDeleteVersion = new System.Windows.Forms.ToolStripButton();
      this.courseVersionHistoryGrid1 = new CourseVersionHistoryGrid();
      this.toolStrip1.SuspendLayout();
      this.SuspendLayout();
      // 
      // toolStrip1
      // 
      this.toolStrip1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
      this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
      this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonNewVersion,
            this.toolStripButtonEditVersion,
            this.toolStripButtonDeleteVersion});
      this.toolStrip1.Location = new System.Drawing.Point(0, 0);
      this.toolStrip1.Name = "toolStrip1";
      this.toolStrip1.Size = new System.Drawing.Size(738, 25);
      this.toolStrip1.TabIndex = 1;
      this.toolStrip1.Text = "toolStrip1";
      // 
      // toolStripButtonNewVersion
      // 
      this.toolStripButtonNewVersion.Image = global::TrainingManagerWindows.Properties.Resources.NewDocument16;
      this.toolStripButtonNewVersion.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButtonNewVersion.Name = "toolStripButtonNewVersion";
      this.toolStripButtonNewVersion.Size = new System.Drawing.Size(87, 22);
      this.toolStripButtonNewVersion.Text = "New Version";
      this.toolStripButtonNewVersion.Click += new System.EventHandler(this.toolStripButtonNewVersion_Click);
      // 
      // toolStripButtonEditVersion
      // 
      this.toolStripButtonEditVersion.Image = global::TrainingManagerWindows.Properties.Resources.EditTable16;
      this.toolStripButtonEditVersion.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButtonEditVersion.Name = "toolStripButtonEditVersion";
      this.toolStripButtonEditVersion.Size = new System.Drawing.Size(83, 22);
      this.toolStripButtonEditVersion.Text = "Edit Version";
      this.toolStripButtonEditVersion.Click += new System.EventHandler(this.toolStripButtonEditVersion_Click);
      // 
      // toolStripButtonDeleteVersion
      // 
      this.toolStripButtonDeleteVersion.Image = global::TrainingManagerWindows.Properties.Resources.Delete16;
      this.toolStripButtonDeleteVersion.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.toolStripButtonDeleteVersion.Name = "toolStripButtonDeleteVersion";
      this.toolStripButtonDeleteVersion.Size = new System.Drawing.Size(96, 22);
      this.toolStripButtonDeleteVersion.Text = "Delete Version";
      this.toolStripButtonDeleteVersion.Click += new System.EventHandler(this.toolStripButtonDeleteVersion_Click);
      // 
      // courseVersionHistoryGrid1
      // 
      this.courseVersionHistoryGrid1.BackColor = System.Drawing.Color.White;
      this.courseVersionHistoryGrid1.DataSource = null;
      this.courseVersionHistoryGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.courseVersionHistoryGrid1.GridID = -1;
      this.courseVersionHistoryGrid1.GridItemType = "Item";
      this.courseVersionHistoryGrid1.Location = new System.Drawing.Point(0, 25);
      this.courseVersionHistoryGrid1.Name = "courseVersionHistoryGrid1";
      this.courseVersionHistoryGrid1.RecordType = "Record";
      this.courseVersionHistoryGrid1.Size = new System.Drawing.Size(738, 220);
      this.courseVersionHistoryGrid1.TabIndex = 2;
      // 
      // CourseVersionHistory
      // 
      this.Controls.Add(this.courseVersionHistoryGrid1);
      this.Controls.Add(this.toolStrip1);
      this.Name = "CourseVersionHistory";
      this.Size = new System.Drawing.Size(738, 245);
      this.toolStrip1.ResumeLayout(false);
      this.toolStrip1.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();

		}
		#endregion
	}
}
