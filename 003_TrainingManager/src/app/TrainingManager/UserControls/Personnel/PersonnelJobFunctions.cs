/*
 * Shows a person's job roles as a checkbox grid and writes the ticked state back as link records.
 * Setting the grid's DataSource to a DataView of pick-list values triggers ShowCurrentRoles, which
 * ticks IsMember for the roles already linked to the enclosing PersonnelForm's PersonnelID.
 * SaveChanges later adds or deletes one link for each modified row. Static pick-list events keep
 * the table in step with edits made elsewhere. Header clicks pick a sort column that is saved in
 * application settings and reapplied on Load.
 */
namespace TelreRo.TrainingManager.UserControls.Personnel;

public class PersonnelJobFunctions : System.Windows.Forms.UserControl
{
    /// <summary>
    /// Counts header clicks on any column for the life of the control.
    /// </summary>
    private int i = 0;
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.GroupBox groupBoxPersonnelJobFunctions;
    private Krypton.Toolkit.KryptonDataGridView kryptonDataGridViewJobFunctions;
    private Krypton.Toolkit.KryptonLinkLabel kryptonLinkLabelManageJobRoles;
    private System.Windows.Forms.DataGridViewCheckBoxColumn IsMember;
    private Krypton.Toolkit.KryptonDataGridViewTextBoxColumn JobFunction;
    private System.Windows.Forms.DataGridViewTextBoxColumn Sort;

    /// <summary>
    /// Only Modified rows are visited. Ticking an Unchanged row, including a tick made by
    /// ShowCurrentRoles, makes it Modified, and saveJobRole then finds the link already present and
    /// does nothing. An exception stops the loop with the earlier rows already saved.
    /// </summary>
    public void SaveChanges()
    {
        foreach (System.Data.DataRow row in ((System.Data.DataView)Grid.DataSource).Table.Rows)
        {
            if (row.RowState == System.Data.DataRowState.Modified)
                saveJobRole(PersonnelID, System.Convert.ToInt32(row["PickListValueID"]));
        }
    }

    public PersonnelJobFunctions()
    {
        InitializeComponent();

        // sortGrid and the header handler look columns up by their data property names, so
        // Columns["SortValue"] depends on the renames of columns 1 and 2 below. With
        // auto-generation off, PickListValueID stays out of the grid.
        kryptonDataGridViewJobFunctions.AutoGenerateColumns = false;
        kryptonDataGridViewJobFunctions.Columns[0].ValueType  = System.Type.GetType("System.Boolean");
        kryptonDataGridViewJobFunctions.Columns[0].DataPropertyName = "IsMember";
        kryptonDataGridViewJobFunctions.Columns[0].Name = "IsMember";
        kryptonDataGridViewJobFunctions.Columns[1].DataPropertyName = "DisplayText";
        kryptonDataGridViewJobFunctions.Columns[1].Name = "DisplayText";
        kryptonDataGridViewJobFunctions.Columns[2].DataPropertyName = "SortValue";
        kryptonDataGridViewJobFunctions.Columns[2].Name = "SortValue"; 

        // ShowCurrentRoles reads PersonnelID by casting TopLevelControl to PersonnelForm, so
        // setting the DataSource before the control sits in such a form throws.
        kryptonDataGridViewJobFunctions.DataSourceChanged += new System.EventHandler(kryptonDataGridViewJobFunctions_DataSourceChanged);
        this.Load += new System.EventHandler(this.PersonnelJobFunctions_Load);

        // These events are static, so the publisher holds this control until Dispose removes the
        // handlers.
        BLL.PickListValues.PickListValuesUpdated += new System.EventHandler(PickListValues_PickListValuesUpdated);
        BLL.PickListValues.JobRoleDeleted += new System.EventHandler(PickListValues_JobRoleDeleted);
    }

    private void PersonnelJobFunctions_Load(object sender, System.EventArgs e)
    {
        sortGrid();
    }

    private void kryptonDataGridViewJobFunctions_DataSourceChanged(object sender, System.EventArgs e)
    {
        ShowCurrentRoles();
    }

    private void kryptonDataGridViewJobFunctions_CellDoubleClick(object sender, System.Windows.Forms.DataGridViewCellEventArgs e)
    {

    }

    /// <summary>
    /// Acts only for a value that is not deleted or detached and that belongs to list 3, the list
    /// the manager dialog edits. It then reloads that whole list and merges it in.
    /// </summary>
    private void PickListValues_PickListValuesUpdated(object sender, System.EventArgs e)
    {
        if (((BLL.PickListValues)sender).RowState() == System.Data.DataRowState.Added
                || ((BLL.PickListValues)sender).RowState() == System.Data.DataRowState.Modified
                || ((BLL.PickListValues)sender).RowState() == System.Data.DataRowState.Unchanged)
        {
            if (((BLL.PickListValues)sender).PickList_ID == 3)
            {
                BLL.PickListValues pickListValues = new BLL.PickListValues();
                pickListValues.Where.PickList_ID.Value = 3;
                pickListValues.Where.PickList_ID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
                pickListValues.Query.Load();
                mergeAllJobRoles(pickListValues.DefaultView.Table);
            }
        }
    }

    /// <summary>
    /// Sender keys are compared with each row's first column by boxed equality, so an Int64 key
    /// never matches an Int32 cell. Rows are flagged first and deleted in a second pass over the
    /// Select result, because deleting inside the Rows loop would alter the collection being
    /// enumerated.
    /// </summary>
    private void PickListValues_JobRoleDeleted(object sender, System.EventArgs e)
    {
        System.Collections.Hashtable deletedEvents = (System.Collections.Hashtable) sender;
        System.Data.DataTable dataTable = ((System.Data.DataView)Grid.DataSource).Table;
        string toBeDeletedColumn = "MarkAsDeleted";

        if (!dataTable.Columns.Contains(toBeDeletedColumn))
        {
            dataTable.Columns.Add(toBeDeletedColumn);
        }

        foreach (System.Data.DataRow row in dataTable.Rows)
        {
            if (deletedEvents.ContainsKey(row[0]))
            {
                row[toBeDeletedColumn] = 1;
            }
        }

        // Delete detaches an Added row at once. Other rows become Deleted and AcceptChanges
        // removes them, so SaveChanges never visits them.
        foreach(System.Data.DataRow row in ((System.Data.DataView)Grid.DataSource).Table.Select(toBeDeletedColumn + " = 1"))
        {
            row.Delete();
            if (row.RowState == System.Data.DataRowState.Deleted)
                row.AcceptChanges();
        }
    }

    /// <summary>
    /// Keying both tables on PickListValueID lets Merge update the matching rows and append new
    /// ones instead of duplicating them. The key assignment throws if the grid table holds a
    /// duplicate ID.
    /// </summary>
    private void mergeAllJobRoles(System.Data.DataTable dtDatabaseRecords)
    {
        dtDatabaseRecords.PrimaryKey = new System.Data.DataColumn[] { dtDatabaseRecords.Columns["PickListValueID"] };
        System.Data.DataTable dtGridSource = ((System.Data.DataView)Grid.DataSource).Table;
        dtGridSource.PrimaryKey = new System.Data.DataColumn[] { dtGridSource.Columns["PickListValueID"] };

        dtGridSource.Merge(dtDatabaseRecords);
    }

    public System.Windows.Forms.DataGridView Grid
    {
        get { return kryptonDataGridViewJobFunctions; }
    }

    private int PersonnelID
    {
        get { return ((Forms.PersonnelForm)(TopLevelControl)).PersonnelID; }
    }

	#region privite methods
	
	/// <summary>
	/// Example: a link exists and IsMember is now false, so the link is deleted. No link exists and
	/// IsMember is true, so one is inserted. The other two combinations leave the database alone.
	/// </summary>
	private void saveJobRole(int personnelID, int jobRoleID)
	{
        BLL.PersonnelJobFunctions functions = new BLL.PersonnelJobFunctions();
        functions.Where.Personnel_ID.Value = personnelID;
        functions.Where.Personnel_ID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
        functions.Where.JobFunction_ID.Value = jobRoleID;
        functions.Where.JobFunction_ID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
        functions.Where.JobFunction_ID.Conjuction = MyGeneration.dOOdads.WhereParameter.Conj.And;

        functions.Query.Load();
        if (functions.RowCount > 0 && !isJobRoleChecked(jobRoleID))
        {
            functions.MarkAsDeleted();
            functions.Save();
        }
        if (functions.RowCount == 0 && isJobRoleChecked(jobRoleID))
        {
            functions.AddNew();
            functions.Personnel_ID = personnelID;
            functions.JobFunction_ID = jobRoleID;
            functions.Save();
        }
	}

	/// <summary>
	/// Only ever sets boxes to true. The RowCount guard skips the do-while when the person has no
	/// links.
	/// </summary>
	private void ShowCurrentRoles()
	{
        int ID = PersonnelID; 
        BLL.PersonnelJobFunctions functions = new BLL.PersonnelJobFunctions();
        functions.Where.Personnel_ID.Value = ID;
        functions.Where.Personnel_ID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
        functions.Query.Load();
        if (functions.RowCount > 0)
        {
            do
            {
                setJobRoleChecked(functions.JobFunction_ID);
            }
            while (functions.MoveNext());
        }

    }

    /// <summary>
    /// Stops at the first matching ID in view order. true.Equals is true only for a boxed Boolean
    /// true, so DBNull or an absent role gives false.
    /// </summary>
    private bool isJobRoleChecked(int roleID)
    {
        foreach (System.Data.DataRowView row in (System.Data.DataView)Grid.DataSource)
        {
            if (System.Convert.ToInt32(row["PickListValueID"]) == roleID)
                return true.Equals(row["IsMember"]);
        }
        return false;
    }

    /// <summary>
    /// Writes through the bound DataRowView, so the change reaches the table. Every row with the ID
    /// is set.
    /// </summary>
    private void setJobRoleChecked(int roleID)
    {
        foreach (System.Windows.Forms.DataGridViewRow row in kryptonDataGridViewJobFunctions.Rows)
        {
            if (System.Convert.ToInt32(((System.Data.DataRowView)row.DataBoundItem)["PickListValueID"]) == roleID)
                ((System.Data.DataRowView)row.DataBoundItem)["IsMember"] = true;
        }
    }

	#endregion privite methods

    private void kryptonLinkLabelManageJobRoles_LinkClicked(object sender, System.EventArgs e)
    {
        using (Forms.SelectionFieldsManager manager = new Forms.SelectionFieldsManager(3)) // 3 = job function
        {
            manager.ShowDialog();
        }
    }

    /// <summary>
    /// Clicks 1 and 2 save the clicked column. Click 3 saves SortValue and re-sorts, and the cycle
    /// repeats at 6, 9 and so on. Saving on each click lets the next Load reapply the choice.
    /// </summary>
    private void kryptonDataGridViewJobFunctions_ColumnHeaderMouseClick(object sender, System.Windows.Forms.DataGridViewCellMouseEventArgs e)
    {
        i += 1;
        if (i % 3 == 0)
        {
            TelreRo.Common.AppSettings.Default.JobRoleSortColumn = kryptonDataGridViewJobFunctions.Columns["SortValue"].Name;
            sortGrid();
        }
        else
        {
            TelreRo.Common.AppSettings.Default.JobRoleSortColumn = kryptonDataGridViewJobFunctions.Columns[e.ColumnIndex].Name;
        }
        TelreRo.Common.AppSettings.Default.Save();
    }

    /// <summary>
    /// Returns quietly when no name is saved or the name is not a column. IsMember sorts descending
    /// so ticked roles come first.
    /// </summary>
    private void sortGrid()
    {
        if (string.IsNullOrEmpty(TelreRo.Common.AppSettings.Default.JobRoleSortColumn))
                return;

        string columnName = TelreRo.Common.AppSettings.Default.JobRoleSortColumn;
        if (kryptonDataGridViewJobFunctions.Columns.Contains(columnName))
        {
            if (columnName == "IsMember")
            {
                kryptonDataGridViewJobFunctions.Sort(kryptonDataGridViewJobFunctions.Columns[columnName], System.ComponentModel.ListSortDirection.Descending);
            }
            else
            {
                kryptonDataGridViewJobFunctions.Sort(kryptonDataGridViewJobFunctions.Columns[columnName], System.ComponentModel.ListSortDirection.Ascending);
            }
        }

    }

    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            BLL.PickListValues.PickListValuesUpdated -= new System.EventHandler(PickListValues_PickListValuesUpdated);
            BLL.PickListValues.JobRoleDeleted -= new System.EventHandler(PickListValues_JobRoleDeleted);
        }
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary>
    /// The hidden Sort column only carries SortValue for ordering, and JobFunction is read-only, so
    /// IsMember is the only column the user edits.
    /// </summary>
    private void InitializeComponent()
    {
        this.groupBoxPersonnelJobFunctions = new System.Windows.Forms.GroupBox();
        this.kryptonLinkLabelManageJobRoles = new Krypton.Toolkit.KryptonLinkLabel();
        this.kryptonDataGridViewJobFunctions = new Krypton.Toolkit.KryptonDataGridView();
        this.IsMember = new System.Windows.Forms.DataGridViewCheckBoxColumn();
        this.JobFunction = new Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
        this.Sort = new System.Windows.Forms.DataGridViewTextBoxColumn();
        this.groupBoxPersonnelJobFunctions.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.kryptonDataGridViewJobFunctions)).BeginInit();
        this.SuspendLayout();
        // 
        // groupBoxPersonnelJobFunctions
        // 
        this.groupBoxPersonnelJobFunctions.Controls.Add(this.kryptonLinkLabelManageJobRoles);
        this.groupBoxPersonnelJobFunctions.Controls.Add(this.kryptonDataGridViewJobFunctions);
        this.groupBoxPersonnelJobFunctions.Dock = System.Windows.Forms.DockStyle.Fill;
        this.groupBoxPersonnelJobFunctions.Location = new System.Drawing.Point(0, 0);
        this.groupBoxPersonnelJobFunctions.Name = "groupBoxPersonnelJobFunctions";
        this.groupBoxPersonnelJobFunctions.Size = new System.Drawing.Size(150, 150);
        this.groupBoxPersonnelJobFunctions.TabIndex = 0;
        this.groupBoxPersonnelJobFunctions.TabStop = false;
        this.groupBoxPersonnelJobFunctions.Text = "Job Roles";
        // 
        // kryptonLinkLabelManageJobRoles
        // 
        this.kryptonLinkLabelManageJobRoles.Location = new System.Drawing.Point(3, 19);
        this.kryptonLinkLabelManageJobRoles.Name = "kryptonLinkLabelManageJobRoles";
        this.kryptonLinkLabelManageJobRoles.Size = new System.Drawing.Size(106, 16);
        this.kryptonLinkLabelManageJobRoles.TabIndex = 4;
        this.kryptonLinkLabelManageJobRoles.Values.Text = "Add/Edit Job Roles";
        this.kryptonLinkLabelManageJobRoles.LinkClicked += new System.EventHandler(this.kryptonLinkLabelManageJobRoles_LinkClicked);
        // 
        // kryptonDataGridViewJobFunctions
        // 
        this.kryptonDataGridViewJobFunctions.AllowUserToAddRows = false;
        this.kryptonDataGridViewJobFunctions.AllowUserToDeleteRows = false;
        this.kryptonDataGridViewJobFunctions.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                    | System.Windows.Forms.AnchorStyles.Left)
                    | System.Windows.Forms.AnchorStyles.Right)));
        this.kryptonDataGridViewJobFunctions.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
        this.kryptonDataGridViewJobFunctions.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.IsMember,
            this.JobFunction,
            this.Sort});
        this.kryptonDataGridViewJobFunctions.Location = new System.Drawing.Point(3, 41);
        this.kryptonDataGridViewJobFunctions.Name = "kryptonDataGridViewJobFunctions";
        this.kryptonDataGridViewJobFunctions.RowHeadersVisible = false;
        this.kryptonDataGridViewJobFunctions.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
        this.kryptonDataGridViewJobFunctions.Size = new System.Drawing.Size(144, 106);
        this.kryptonDataGridViewJobFunctions.StateNormal.Background.Color1 = System.Drawing.Color.White;
        this.kryptonDataGridViewJobFunctions.StateNormal.Background.Color2 = System.Drawing.Color.White;
        this.kryptonDataGridViewJobFunctions.TabIndex = 3;
        this.kryptonDataGridViewJobFunctions.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.kryptonDataGridViewJobFunctions_ColumnHeaderMouseClick);
        //
        // IsMember
        // 
        this.IsMember.FalseValue = "false";
        this.IsMember.FillWeight = 23.21243F;
        this.IsMember.HeaderText = "";
        this.IsMember.MinimumWidth = 24;
        this.IsMember.Name = "IsMember";
        this.IsMember.Resizable = System.Windows.Forms.DataGridViewTriState.False;
        this.IsMember.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
        this.IsMember.TrueValue = "true";
        // 
        // JobFunction
        // 
        this.JobFunction.FillWeight = 180.3896F;
        this.JobFunction.HeaderText = "Job Roles";
        this.JobFunction.Name = "JobFunction";
        this.JobFunction.ReadOnly = true;
        // 
        // Sort
        // 
        this.Sort.FillWeight = 0.093354F;
        this.Sort.HeaderText = "";
        this.Sort.MinimumWidth = 2;
        this.Sort.Name = "Sort";
        this.Sort.Visible = false;
        // 
        // PersonnelJobFunctions
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.groupBoxPersonnelJobFunctions);
        this.Name = "PersonnelJobFunctions";
        this.groupBoxPersonnelJobFunctions.ResumeLayout(false);
        this.groupBoxPersonnelJobFunctions.PerformLayout();
        ((System.ComponentModel.ISupportInitialize)(this.kryptonDataGridViewJobFunctions)).EndInit();
        this.ResumeLayout(false);
    }

    #endregion
 }
