/*
 * Shows a person's system roles as a checkbox grid and saves changes as link records, in the same
 * way as the job-role grid. Setting the DataSource ticks the roles already linked to the enclosing
 * PersonnelForm's PersonnelID, and SaveChanges adds or deletes one link for each modified row.
 * Saving adds two guards that throw instead of writing. One blocks removing role 19 when only one
 * active system administrator remains. The other blocks adding any role to a person without a
 * saved login name.
 */
namespace TelreRo.TrainingManager.UserControls.Personnel;

public class PersonnelSystemRoles : System.Windows.Forms.UserControl
{
    private System.ComponentModel.IContainer components = null;
    private System.Windows.Forms.GroupBox groupBox1;
    private Krypton.Toolkit.KryptonDataGridView kryptonDataGridViewSystemRoles;
    private System.Windows.Forms.DataGridViewCheckBoxColumn IsMember;
    private Krypton.Toolkit.KryptonDataGridViewTextBoxColumn SystemRole;

    /// <summary>
    /// A guard exception leaves the loop at that row: earlier rows are already saved, later ones
    /// are not, and the exception reaches the caller.
    /// </summary>
    public void SaveChanges()
    {
        foreach(System.Data.DataRow row in ((System.Data.DataView)Grid.DataSource).Table.Rows)
        {
            if (row.RowState == System.Data.DataRowState.Modified)
                saveSystemRole(PersonnelID, System.Convert.ToInt32(row["PickListValueID"]));
        }
    }

    public PersonnelSystemRoles()
    {
        InitializeComponent();

        // Only the first two columns are bound, and with auto-generation off no other table column
        // appears.
        this.kryptonDataGridViewSystemRoles.AutoGenerateColumns = false;
        this.kryptonDataGridViewSystemRoles.Columns[0].ValueType = System.Type.GetType("System.Boolean");;
        this.kryptonDataGridViewSystemRoles.Columns[0].ValueType = System.Type.GetType("System.Boolean");;
        this.kryptonDataGridViewSystemRoles.Columns[0].DataPropertyName = "IsMember";
        this.kryptonDataGridViewSystemRoles.Columns[1].DataPropertyName = "DisplayText";
        kryptonDataGridViewSystemRoles.DataSourceChanged += new System.EventHandler(kryptonDataGridViewSystemRoles_DataSourceChanged);
    }

    private void kryptonDataGridViewSystemRoles_DataSourceChanged(object sender, System.EventArgs e)
    {
        ShowCurrentRoles();
    }

	public System.Windows.Forms.DataGridView Grid
	{
		get { return kryptonDataGridViewSystemRoles; }
	}

	#region privite methods
	
	/// <summary>
	/// The last-administrator test runs before MarkAsDeleted and the login check before AddNew, so
	/// a failed guard writes nothing for this role. Example: the link is present, the box is
	/// cleared, the role is 19 and one active administrator is left, so the exception leaves the
	/// link in place.
	/// </summary>
	private void saveSystemRole(int personnelID, int systemRoleID)
	{
        BLL.PersonnelSystemRoles roles = new BLL.PersonnelSystemRoles();
        roles.Where.Personnel_ID.Value = personnelID;
        roles.Where.Personnel_ID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
        roles.Where.SystemRole_ID.Value = systemRoleID;
        roles.Where.SystemRole_ID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
        roles.Where.SystemRole_ID.Conjuction = MyGeneration.dOOdads.WhereParameter.Conj.And;

		roles.Query.Load();
        if (roles.RowCount > 0 && !isSystemRoleChecked(systemRoleID))
        {
            // last system administrator check
            if (systemRoleID == 19 && BLL.Personnel.OnlyOneActiveSysAdminInDatabase())
            {
                throw new BLL.CannotRemoveLastSystemAdministratorException();
            }
            roles.MarkAsDeleted();
            roles.Save();
        }
        if (roles.RowCount == 0 && this.isSystemRoleChecked(systemRoleID))
        {
			checkLoginName(personnelID);
            roles.AddNew();
            roles.Personnel_ID = personnelID;
            roles.SystemRole_ID = systemRoleID;
            roles.Save();
        }
	}

	/// <summary>
	/// Loads the person by primary key and rejects a null or empty login name.
	/// </summary>
	private static void checkLoginName(int personnelID)
	{
		BLL.Personnel m_personnel = new BLL.Personnel();
        m_personnel.LoadByPrimaryKey(personnelID);
		if (string.IsNullOrEmpty(m_personnel.s_LOGINNAME))
			throw new BLL.InvalidLoginNameException("A login name must be saved before assigning a system role.");
	}
	
	/// <summary>
	/// The cast throws unless the top-level control is a PersonnelForm, so ShowCurrentRoles on
	/// DataSourceChanged needs the control already hosted.
	/// </summary>
	private int PersonnelID
	{
		get{return ((Forms.PersonnelForm)(TopLevelControl)).PersonnelID;}
	}

	/// <summary>
	/// Only sets boxes to true. For a person with no links, every box stays as it came from the
	/// table.
	/// </summary>
	private void ShowCurrentRoles()
	{
        int ID = PersonnelID; 
		BLL.PersonnelSystemRoles roles = new BLL.PersonnelSystemRoles();
        roles.Where.Personnel_ID.Value = ID;
        roles.Where.Personnel_ID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
		roles.Query.Load();
        if (roles.RowCount > 0)
        {
            do
            {
                setSystemRoleChecked(roles.SystemRole_ID);
            }
            while (roles.MoveNext());
        }

    }

    /// <summary>
    /// Returns whether the first row with the ID holds a boxed true. DBNull or an absent role gives
    /// false, which saveSystemRole treats as unticked.
    /// </summary>
    private bool isSystemRoleChecked(int roleID)
    {
        foreach (System.Data.DataRowView row in (System.Data.DataView)Grid.DataSource)
        {
            if (System.Convert.ToInt32(row["PickListValueID"]) == roleID)
                return true.Equals(row["IsMember"]);
        }
        return false;
    }

    /// <summary>
    /// Writes through the bound row so the table row changes and can become Modified for
    /// SaveChanges.
    /// </summary>
    private void setSystemRoleChecked(int roleID)
    {
        foreach (System.Windows.Forms.DataGridViewRow row in this.kryptonDataGridViewSystemRoles.Rows)
        {
            if (System.Convert.ToInt32(((System.Data.DataRowView)row.DataBoundItem)["PickListValueID"]) == roleID)
                ((System.Data.DataRowView)row.DataBoundItem)["IsMember"] = true;
        }
    }

	#endregion privite methods

    protected override void Dispose(bool disposing)
    {
        if (disposing && (components != null))
        {
            components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Component Designer generated code

    private void InitializeComponent()
    {
        this.groupBox1 = new System.Windows.Forms.GroupBox();
        this.kryptonDataGridViewSystemRoles = new Krypton.Toolkit.KryptonDataGridView();
        this.IsMember = new System.Windows.Forms.DataGridViewCheckBoxColumn();
        this.SystemRole = new Krypton.Toolkit.KryptonDataGridViewTextBoxColumn();
        this.groupBox1.SuspendLayout();
        ((System.ComponentModel.ISupportInitialize)(this.kryptonDataGridViewSystemRoles)).BeginInit();
        this.SuspendLayout();
        // 
        // groupBox1
        // 
        this.groupBox1.Controls.Add(this.kryptonDataGridViewSystemRoles);
        this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
        this.groupBox1.Location = new System.Drawing.Point(0, 0);
        this.groupBox1.Name = "groupBox1";
        this.groupBox1.Size = new System.Drawing.Size(150, 150);
        this.groupBox1.TabIndex = 0;
        this.groupBox1.TabStop = false;
        this.groupBox1.Text = "System Roles";
        // 
        // kryptonDataGridViewSystemRoles
        // 
        this.kryptonDataGridViewSystemRoles.AllowUserToAddRows = false;
        this.kryptonDataGridViewSystemRoles.AllowUserToDeleteRows = false;
        this.kryptonDataGridViewSystemRoles.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
        this.kryptonDataGridViewSystemRoles.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
        this.kryptonDataGridViewSystemRoles.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.IsMember,
            this.SystemRole});
        this.kryptonDataGridViewSystemRoles.Dock = System.Windows.Forms.DockStyle.Fill;
        this.kryptonDataGridViewSystemRoles.Location = new System.Drawing.Point(3, 16);
        this.kryptonDataGridViewSystemRoles.Name = "kryptonDataGridViewSystemRoles";
        this.kryptonDataGridViewSystemRoles.RowHeadersVisible = false;
        this.kryptonDataGridViewSystemRoles.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
        this.kryptonDataGridViewSystemRoles.Size = new System.Drawing.Size(144, 131);
        this.kryptonDataGridViewSystemRoles.StateCommon.BackStyle = Krypton.Toolkit.PaletteBackStyle.FormMain;
        this.kryptonDataGridViewSystemRoles.StateDisabled.Background.Color1 = System.Drawing.Color.White;
        this.kryptonDataGridViewSystemRoles.StateDisabled.Background.Color2 = System.Drawing.Color.White;
        this.kryptonDataGridViewSystemRoles.StateNormal.Background.Color1 = System.Drawing.Color.White;
        this.kryptonDataGridViewSystemRoles.StateNormal.Background.Color2 = System.Drawing.Color.White;
        this.kryptonDataGridViewSystemRoles.TabIndex = 1;
        // 
        // IsMember
        // 
        this.IsMember.FillWeight = 22.33502F;
        this.IsMember.HeaderText = "";
        this.IsMember.MinimumWidth = 24;
        this.IsMember.Name = "IsMember";
        this.IsMember.Resizable = System.Windows.Forms.DataGridViewTriState.False;
        // 
        // SystemRole
        // 
        this.SystemRole.FillWeight = 177.6649F;
        this.SystemRole.HeaderText = "System Role";
        this.SystemRole.Name = "SystemRole";
        // 
        // PersonnelSystemRoles
        // 
        this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        this.Controls.Add(this.groupBox1);
        this.Name = "PersonnelSystemRoles";
        this.groupBox1.ResumeLayout(false);
        ((System.ComponentModel.ISupportInitialize)(this.kryptonDataGridViewSystemRoles)).EndInit();
        this.ResumeLayout(false);
    }
    #endregion
}
