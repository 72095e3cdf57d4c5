/*
 * Provides the personnel tab's parts: a group tree, the General, Assignments and Attachments tabs
 * of a person, and a picture control. The tree relays selection, label-edit and menu actions as
 * events but handles drops itself. Dropped grid rows move people into the destination group, and a
 * dropped node reparents a group; each change is saved straight to the database, and access-denied
 * errors are shown as a message. The General tab binds its date and combo controls to a Personnel
 * record and shows the job-role and system-role pick lists in grids with an IsMember column. The
 * picture control loads, replaces and saves a record's IsPicture attachment.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using MyGeneration.dOOdads;
using TelreRo.Common.Forms;
using TelreRo.TrainingManager.BLL;

namespace TelreRo.TrainingManager.UserControls.Personnel
{
    public class PersonnelGrid : GridBase { }

    /// <summary>Personnel tab's group tree: select, new/edit/delete/rename a group, drop people or a group onto a group.</summary>
    public class PersonnelGroupsTreeView : UserControl
    {
        /// <summary>
        /// LabelEdit lets groups be renamed in place; HideSelection false keeps the selected group
        /// highlighted while focus is in another control.
        /// </summary>
        private readonly KZTreeView treeView = new() { Dock = DockStyle.Fill, LabelEdit = true, HideSelection = false };

        public event EventHandler PersonnelGroupChanged, LabelEdited, NewPersonnelGroupClicked, EditPersonnelGroupClicked, DeletePersonnelGroupClicked;

        public PersonnelGroupsTreeView()
        {
            // The root stands for all groups, with -1 as both its key and Tag; SelectedGroupID
            // reads -1 when it is selected, and group nodes are filled in beneath it.
            treeView.Nodes.Add(new TreeNode("All Groups") { Name = "-1", Tag = -1 });
            treeView.NewItemMenuText = "New Group";
            treeView.EditItemMenuText = "Edit Group";
            treeView.DeleteItemMenuText = "Delete Group";
            treeView.AfterSelect += (s, e) => PersonnelGroupChanged?.Invoke(s, e);
            treeView.AfterLabelEdit += (s, e) => LabelEdited?.Invoke(s, e);
            treeView.NewItemClicked += (s, e) => NewPersonnelGroupClicked?.Invoke(s, e);
            treeView.EditItemClicked += (s, e) => EditPersonnelGroupClicked?.Invoke(s, e);
            treeView.DeleteItemClicked += (s, e) => DeletePersonnelGroupClicked?.Invoke(s, e);
            // A single dragged row arrives as the sender, so it is wrapped in an array to share
            // MovePeople with the multi-row drop.
            treeView.DataGridViewRowDropped += (s, e) => MovePeople(new[] { (DataGridViewRow)s });
            treeView.DataGridViewSelectedRowCollectionDropped += (s, e) => MovePeople((DataGridViewSelectedRowCollection)s);
            // Node Tags hold group IDs, so dropping one group node onto another makes the
            // destination its parent.
            treeView.TreeViewNodeDropped += (s, e) => MoveGroup(Convert.ToInt32(e.SourceNode.Tag), Convert.ToInt32(e.DestinationNode.Tag));
            var toolStrip = new ToolStrip { GripStyle = ToolStripGripStyle.Hidden, Font = new Font("Microsoft Sans Serif", 8.25F) };
            toolStrip.Items.Add("New Group", TrainingManagerWindows.Properties.Resources.NewFolderHS, (s, e) => NewPersonnelGroupClicked?.Invoke(s, e));
            // The toolbar is added last, so it docks first at the top and the tree fills the space
            // below it.
            Controls.Add(treeView);
            Controls.Add(toolStrip);
        }

        /// <summary>The drops land on the inner tree.</summary>
        public override bool AllowDrop { get => treeView.AllowDrop; set => treeView.AllowDrop = value; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int SelectedGroupID
        {
            // -1 when nothing is selected, the same value the root carries.
            get => treeView.SelectedNode == null ? -1 : Convert.ToInt32(treeView.SelectedNode.Tag);
            set
            {
                // Only direct children of the root are searched, so a nested group or the root's
                // -1 is never matched and selection stays unchanged. Tags are compared as text, so
                // an int Tag of 5 matches a value of 5.
                foreach (TreeNode node in treeView.Nodes[0].Nodes)
                    if (node.Tag.ToString() == value.ToString()) treeView.SelectedNode = node;
            }
        }

        /// <summary>
        /// The setter renames the selected node, so a node must be selected.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string SelectedGroupText { get => treeView.SelectedNode?.Text ?? string.Empty; set => treeView.SelectedNode.Text = value; }

        public void FillRecursiveTreeView(DataTable dt, TreeNode node, int id, string parentKey, string childKey, string childName) =>
            treeView.FillRecursiveTreeView(dt, node, id, parentKey, childKey, childName, true);

        public void SelectFirstNode()
        {
            // Prefers the first group under the root and falls back to the root when there are no
            // groups.
            if (treeView.Nodes.Count > 0)
                treeView.SelectedNode = treeView.Nodes[0].Nodes.Count > 0 ? treeView.Nodes[0].Nodes[0] : treeView.Nodes[0];
        }

        /// <summary>
        /// Find searches every level by node Name and the first match is taken; the name must
        /// exist, or indexing the empty result throws.
        /// </summary>
        public void SelectByNodeName(string keyName) => treeView.SelectedNode = treeView.Nodes.Find(keyName, true)[0];

        public void RemoveByNodeName(string keyName)
        {
            TreeNode node = treeView.Nodes.Find(keyName, true)[0];
            // Selection moves to the parent before removal, so the selected node does not vanish
            // with the removal and AfterSelect reports the parent.
            if (node == treeView.SelectedNode) treeView.SelectedNode = node.Parent;
            node.Remove();
        }

        private void MovePeople(System.Collections.IEnumerable rows)
        {
            // The node under the drop point gives the target group ID; dropping on the root gives
            // -1.
            int groupID = Convert.ToInt32(treeView.DestinationNode.Tag);
            try
            {
                foreach (DataGridViewRow row in rows)
                {
                    var person = new BLL.Personnel();
                    // Each row's bound DataRowView supplies PERSONNELID; a person whose record no
                    // longer loads is skipped.
                    if (person.LoadByPrimaryKey(Convert.ToInt32(((DataRowView)row.DataBoundItem)["PERSONNELID"])))
                    {
                        person.PersonnelGroup_ID = groupID;
                        // People are saved one at a time, so if a later save fails, the earlier
                        // moves stay saved.
                        person.Save();
                    }
                }
                // Reloads the list for the group still selected, so people moved out of it drop
                // off the grid.
                Presenters.PersonnelListPresenter.LoadPersonnelList(SelectedGroupID);
            }
            catch (TrainingRecordAccessDeniedException)
            {
                // An access-denied error stops the remaining moves and the reload and shows a
                // message; any other exception goes on to the caller.
                Authorization.DisplayAccessDeniedMessage();
            }
        }

        private void MoveGroup(int groupID, int newParentID)
        {
            // Dropping a group onto itself would make it its own parent, so it is ignored.
            if (groupID == newParentID) return;
            try
            {
                var group = new PersonnelGroups();
                group.LoadByPrimaryKey(groupID);
                group.ParentPersonnelGroup_ID = newParentID;
                group.Save();
            }
            catch (TrainingRecordAccessDeniedException)
            {
                Authorization.DisplayAccessDeniedMessage();
            }
        }
    }

    /// <summary>The General tab of a person: hire date, classification, status, job roles and system roles.</summary>
    public class PersonnelGeneral : UserControl
    {
        private readonly DateTimePicker pickerHireDate = new() { Format = DateTimePickerFormat.Short };
        private readonly ComboBox comboClassification = new() { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "DISPLAYTEXT", ValueMember = "CLASSIFICATIONID" };
        private readonly ComboBox comboStatus = new() { DropDownStyle = ComboBoxStyle.DropDownList, DisplayMember = "DisplayText", ValueMember = "PickListValueID" };
        /// <summary>
        /// The job-role and system-role lists sit side by side to the right of the three field
        /// rows.
        /// </summary>
        private readonly PersonnelJobFunctions jobFunctions = new() { Location = new Point(420, 4), Size = new Size(200, 250) };
        private readonly PersonnelSystemRoles systemRoles = new() { Location = new Point(625, 4), Size = new Size(200, 250) };
        private PickListValues jobRoles, roles, statuses;
        private ClassificationView classifications;

        public PersonnelGeneral()
        {
            this.AddRow("Hire date:", pickerHireDate, 10, 120);
            this.AddRow("Classification:", comboClassification, 40, 200);
            this.AddRow("Status:", comboStatus, 70, 200);
            Controls.AddRange(new Control[] { jobFunctions, systemRoles });
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public BLL.Personnel DataSource
        {
            set
            {
                // Clearing first lets the setter run again for another person, since Add refuses a
                // second binding to the same control property.
                pickerHireDate.DataBindings.Clear();
                comboClassification.DataBindings.Clear();
                comboStatus.DataBindings.Clear();
                // With formatting on and DateTime.Today as the null value, a person with no hire
                // date shows today. OnValidation writes the value back when the picker validates,
                // and CommitDateChange can force that write.
                pickerHireDate.DataBindings.Add("Value", value, "HireDate", true, DataSourceUpdateMode.OnValidation, DateTime.Today);
                BindId(comboClassification, value, "NullableClassification_ID");
                BindId(comboStatus, value, "NullableStatus_ID");
            }
        }

        // the Nullable.. properties give the id as text (empty when unset)
        private static void BindId(ComboBox combo, object source, string member) =>
            combo.DataBindings.Add("SelectedValue", source, member, true).Format +=
                (s, e) => { if (e.Value is string id && id.Length > 0) e.Value = int.Parse(id); };

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public PickListValues JobRolesDataSource { get => jobRoles; set => jobFunctions.Grid.DataSource = WithMemberColumn(jobRoles = value); }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public PickListValues SystemRolesDataSource { get => roles; set => systemRoles.Grid.DataSource = WithMemberColumn(roles = value); }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public PickListValues PersonnelStatusDataSource { get => statuses; set => comboStatus.DataSource = (statuses = value).DefaultView; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ClassificationView PersonnelClassificationDataSource { get => classifications; set => comboClassification.DataSource = (classifications = value).DefaultView; }

        /// <summary>
        /// Disabling the control disables the whole system-roles grid, so its ticks cannot be
        /// changed.
        /// </summary>
        public void AllowSystemRolesChange(bool allow) => systemRoles.Enabled = allow;

        /// <summary>
        /// Writes the picker's value into the record now, so a save that runs before the picker
        /// validates still sees the new date.
        /// </summary>
        public void CommitDateChange() => pickerHireDate.DataBindings["Value"]?.WriteValue();

        public void SaveJobRoles()
        {
            // The pending cell edit is committed first, so a box ticked just before saving is
            // included in SaveChanges.
            CommitEdit(jobFunctions.Grid);
            jobFunctions.SaveChanges();
        }

        public void SaveSystemRoles()
        {
            CommitEdit(systemRoles.Grid);
            systemRoles.SaveChanges();
        }

        // a box ticked in the grid's current row stays a pending edit of that row until it is committed
        private static void CommitEdit(DataGridView grid)
        {
            // EndEdit commits the cell into the row, and EndCurrentEdit then ends the row edit on
            // the currency manager, so the DataRow holds the value.
            grid.EndEdit();
            grid.BindingContext[grid.DataSource].EndCurrentEdit();
        }

        private static DataView WithMemberColumn(PickListValues values)
        {
            DataTable table = values.DefaultView.Table;
            // The column is added once per table, and its default makes later-added rows start
            // unticked.
            if (!table.Columns.Contains("IsMember"))
                table.Columns.Add("IsMember", typeof(bool)).DefaultValue = false;
            // Every row is reset to false on each assignment, which clears ticks left from a
            // previous person.
            foreach (DataRow row in table.Rows) row["IsMember"] = false;
            // AcceptChanges makes the reset the unchanged baseline, so the reset itself does not
            // count as an edit.
            table.AcceptChanges();
            return values.DefaultView;
        }
    }

    /// <summary>The Assignments tab of a person: the training plan grid.</summary>
    public class PersonnelTrainingPlan : UserControl
    {
        /// <summary>
        /// The Grid property initializer runs before this body, so Grid is already created when it
        /// is added.
        /// </summary>
        public PersonnelTrainingPlan() => Controls.Add(Grid);

        public GridBase Grid { get; } = new() { Dock = DockStyle.Fill };

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TabPage TabPageControl { get; set; }

        /// <summary>
        /// With allow set, the grid shows its default context menu; without it, the grid does not.
        /// </summary>
        public void AllowTrainingRecordsAdministratorFunctions(bool allow) => Grid.IncludeDefaultContextMenu = allow;
    }

    /// <summary>The Attachments tab of a person.</summary>
    public class PersonnelAttachments : UserControl
    {
        public PersonnelAttachments() => Controls.Add(FileAttachmentsControl);

        public FileAttachments FileAttachmentsControl { get; } = new() { Dock = DockStyle.Fill, RecordType = "Person" };
    }
}

namespace TelreRo.TrainingManager.UserControls
{
    /// <summary>A person's picture (a FileAttachments row with IsPicture): shown, changed by a click, saved with the record.</summary>
    public class PictureNavigator : UserControl
    {
        private readonly PictureBox pictureBox = new() { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom, Cursor = Cursors.Hand };
        /// <summary>
        /// Null until Build or the first picture choice. It holds the rows that match the record,
        /// type and IsPicture filter, and its current row supplies the shown image.
        /// </summary>
        private BLL.FileAttachments picture;

        public PictureNavigator()
        {
            Controls.Add(pictureBox);
            pictureBox.Click += (s, e) => ChoosePicture();
        }

        public int RecordNumber { get; set; }
        public string RecordType { get; set; } = "Person";

        /// <summary>
        /// RecordNumber and RecordType must be set first; the query loads only rows that meet all
        /// three conditions together.
        /// </summary>
        public void Build()
        {
            picture = new BLL.FileAttachments();
            picture.Where.Record_ID.Value = RecordNumber;
            picture.Where.Record_ID.Operator = WhereParameter.Operand.Equal;
            picture.Where.RecordType.Value = RecordType;
            picture.Where.RecordType.Operator = WhereParameter.Operand.Equal;
            picture.Where.IsPicture.Value = 1;
            picture.Where.IsPicture.Operator = WhereParameter.Operand.Equal;
            picture.Query.Load();
            // With no matching row, or a row without data, no image is shown.
            pictureBox.Image = picture.RowCount > 0 && picture.FileData != null ? Image.FromStream(new MemoryStream(picture.FileData)) : null;
        }

        public void Save()
        {
            // Saves only a row that was loaded or added and then changed; before Build, the
            // null-conditional makes the comparison false, so nothing happens.
            if (picture?.RowCount > 0 && picture.DataRow.RowState != DataRowState.Unchanged)
            {
                // The record number is taken from RecordNumber at save time, not when the picture
                // is chosen, so RecordNumber can be set after choosing.
                picture.Record_ID = RecordNumber;
                picture.Save();
            }
        }

        private void ChoosePicture()
        {
            using var dialog = new OpenFileDialog { Filter = "Pictures|*.jpg;*.jpeg;*.png;*.bmp;*.gif" };
            if (dialog.ShowDialog() != DialogResult.OK) return;
            // Builds on demand, so a click before Build still finds an existing picture instead of
            // adding a second one.
            if (picture == null) Build();
            // With no existing picture a new row is added; otherwise the current row is
            // overwritten, so the record keeps one picture row.
            if (picture.RowCount == 0)
            {
                picture.AddNew();
                picture.RecordType = RecordType;
                picture.IsPicture = true;
            }
            picture.FileName = Path.GetFileName(dialog.FileName);
            // The whole file is read into the row in memory and reaches the database only on Save.
            picture.FileData = File.ReadAllBytes(dialog.FileName);
            // Image.FromStream needs its stream for the image's lifetime, so the MemoryStream is
            // left open.
            pictureBox.Image = Image.FromStream(new MemoryStream(picture.FileData));
        }
    }
}
