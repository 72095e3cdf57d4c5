/*
 * A WinForms user control that shows course categories as a tree and turns drag-and-drop on that
 * tree into saved changes. Course rows dragged from a grid onto a node have their category set to
 * that node's ID. A category node dropped on another node gets that node as its parent. Clicks,
 * selection changes and label edits are raised again as the control's own events for the host form
 * to handle. Each node's ID is read from its Tag, and nodes are looked up by their Name key.
 */
using System;
using System.Data;
using System.Windows.Forms;
using TelreRo.Common.Forms;
using TelreRo.TrainingManager.BLL;


namespace TelreRo.TrainingManager.UserControls.Courses
{
    public partial class CourseCatalogGroupsTreeView : UserControl
    {
        public event EventHandler NewCourseCategoryClicked;
        public event EventHandler EditCourseCategoryClicked;
        public event EventHandler DeleteCourseCategoryClicked;
        public event EventHandler CourseCategoryChanged;
        public event EventHandler LabelEdited;
        CourseCategory courseCategory;


        /// <summary>
        /// Subscribes to the tree view's custom drop and item-click events. AfterSelect and
        /// AfterLabelEdit are wired in InitializeComponent instead.
        /// </summary>
        public CourseCatalogGroupsTreeView()
        {
            InitializeComponent();

            treeView1.DataGridViewRowDropped +=
                new EventHandler(treeView1_DataGridViewRowDropped);

            treeView1.DataGridViewSelectedRowCollectionDropped +=
                new EventHandler(treeView1_DataGridViewSelectedRowCollectionDropped);

            treeView1.TreeViewNodeDropped +=
                new TreeNodeDroppedEventHandler(treeView1_TreeViewNodeDropped);

            treeView1.NewItemClicked +=
                new EventHandler<BeginNewTreeNodeEventArgs>(treeView1_NewItemClicked);

            treeView1.EditItemClicked +=
                new EventHandler<BeginEditTreeNodeEventArgs>(treeView1_EditItemClicked);

            treeView1.DeleteItemClicked +=
                new EventHandler<BeginDeleteTreeNodeEventArgs>(treeView1_DeleteItemClicked);
        }

        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public int SelectedGroupID
        {
            // Returns -1 when nothing is selected. The "All Categories" root's Tag is "-1", so
            // selecting it also gives -1.
            get
            {
                if (treeView1.SelectedNode != null)
                {
                    return Convert.ToInt32(treeView1.SelectedNode.Tag);
                }

                return -1;
            }
            set
            {
                // Selection is matched against node Name keys, not Tags. The value -1 is
                // special-cased to the root.
                SelectByNodeTag(value.ToString());
            }
        }

        [System.ComponentModel.DesignerSerializationVisibility(
            System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public string SelectedGroupText
        {
            // Assumes a node is selected; with no selection, SelectedNode is null and both
            // accessors throw.
            get { return treeView1.SelectedNode.Text; }
            set { treeView1.SelectedNode.Text = value; }
        }

        /// <summary>
        /// Moves every dragged course row into the category newGroupID. All courses are loaded
        /// once, and each row's course is picked out through Filter before its category is set. A
        /// single Save follows the loop.
        /// </summary>
        private void updateCourseCategoryID(
            DataGridViewSelectedRowCollection dataGridViewRowCollection, int newGroupID)
        {
            try
            {
                BLL.Courses courses = new BLL.Courses();
                courses.LoadAll();

                foreach (DataGridViewRow dataGridViewRow in dataGridViewRowCollection)
                {
                    // Each grid row must be bound to a DataRowView that has a CourseID column.
                    int courseID = Convert.ToInt32(((DataRowView)dataGridViewRow.DataBoundItem)["CourseID"]);
                    courses.Filter = "CourseID = " + courseID.ToString();
                    courses.CourseCategory_ID = newGroupID;
                }

                courses.Save();
            }
            catch (TrainingRecordAccessDeniedException)
            {
                // A denied save shows the standard message and changes nothing further.
                Authorization.DisplayAccessDeniedMessage();
            }
        }

        /// <summary>
        /// Handles a single dropped row. It reloads just that course by ID, so a course deleted
        /// since the grid was filled is reported instead of saved.
        /// </summary>
        private void updateCourseCategoryID(DataGridViewRow dataGridViewRow, int newGroupID)
        {
            try
            {
                int courseID = Convert.ToInt32(((DataRowView)dataGridViewRow.DataBoundItem)["CourseID"]);

                BLL.Courses courses = new BLL.Courses();
                courses.Where.CourseID.Value = courseID;
                courses.Where.CourseID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;

                if (courses.Query.Load())
                {
                    courses.CourseCategory_ID = newGroupID;
                    courses.Save();
                }
                else
                {
                    MessageBoxInformation.Show("The course could not be found. " +
                        "It may have been deleted by another user.", "Course not found");
                }
            }
            catch (TrainingRecordAccessDeniedException)
            {
                Authorization.DisplayAccessDeniedMessage();
            }
        }

        /// <summary>
        /// Re-parents category oldGroupID under newGroupID. For example, dropping node 7 on node 3
        /// loads category 7 and saves it with parent 3. Dropping on the root passes its tag, so the
        /// parent becomes -1.
        /// </summary>
        private void updateCourseCategory(int oldGroupID, int newGroupID)
        {
            // Equal IDs mean the category was dropped on itself, so there is nothing to save.
            if (oldGroupID == newGroupID)
            { 
                return; 
            }

            try
            {
                // The loaded category is kept in the courseCategory field.
                courseCategory = new CourseCategory();
				courseCategory.LoadByPrimaryKey(oldGroupID);
				courseCategory.ParentCourseCategory_ID = newGroupID;
				courseCategory.Save();
            }
            catch (TrainingRecordAccessDeniedException)
            {
                Authorization.DisplayAccessDeniedMessage();
            }
        }
        
        /// <summary>
        /// This and the handlers below forward the event only when the host has subscribed.
        /// </summary>
        private void treeView1_DeleteItemClicked(object sender, EventArgs e)
        {
            if (DeleteCourseCategoryClicked != null)
            {
                DeleteCourseCategoryClicked(sender, e);
            }
        }

        private void treeView1_EditItemClicked(object sender, EventArgs e)
        {
            if (EditCourseCategoryClicked != null)
            {
                EditCourseCategoryClicked(sender, e);
            }
        }

        private void treeView1_NewItemClicked(object sender, EventArgs e)
        {
            if (NewCourseCategoryClicked != null)
            {
                NewCourseCategoryClicked(sender, e);
            }
        }
        
        private void toolStripButtonNewPersonnelGroup_Click(object sender, EventArgs e)
        {
            if (NewCourseCategoryClicked != null) 
            { 
                NewCourseCategoryClicked(sender, e); 
            }
        }

        private void toolStripButtonNewCourseCategory_Click(object sender, EventArgs e)
        {
            if (NewCourseCategoryClicked != null) 
            { 
                NewCourseCategoryClicked(sender, e); 
            }
        }

        private void treeView1_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (CourseCategoryChanged != null) 
            { 
                CourseCategoryChanged(sender, e); 
            }
        }
        
        private void treeView1_TreeViewNodeDropped(object sender, TreeNodeDroppedEventArgs e)
        {
            // Dropping a node on itself is ignored before any IDs are parsed.
            if (e.DestinationNode == e.SourceNode) { return; }

            updateCourseCategory(Convert.ToInt32(e.SourceNode.Tag),
                Convert.ToInt32(e.DestinationNode.Tag));
        }

        private void treeView1_DataGridViewSelectedRowCollectionDropped(
            object sender, EventArgs e)
        {
            // The target category comes from the tree's DestinationNode. The sender is the dropped
            // row collection itself.
            int newGroupID = Convert.ToInt32(treeView1.DestinationNode.Tag);

            updateCourseCategoryID((DataGridViewSelectedRowCollection)sender, newGroupID);
        }
        
        private void treeView1_DataGridViewRowDropped(object sender, EventArgs e)
        {
            int newGroupID = Convert.ToInt32(treeView1.DestinationNode.Tag);

            updateCourseCategoryID((DataGridViewRow)sender, newGroupID);
        }

        private void treeView1_AfterLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            if (LabelEdited != null) 
            { 
                LabelEdited(sender, e); 
            }
        }

        /// <summary>
        /// Passes straight through to the tree view, adding true as the final argument.
        /// </summary>
        public void FillRecursiveTreeView(DataTable dt, TreeNode node, int Id,
            string parentKey, string childKey, string childName)
        {
            treeView1.FillRecursiveTreeView(dt, node, Id, parentKey, childKey, childName, true);
        }
        
        /// <summary>
        /// Selects the first top-level category under the root, or the root itself when it has no
        /// children. Requires at least one root node, which InitializeComponent adds.
        /// </summary>
        public void SelectFirstNode()
        {
            if (treeView1.Nodes[0].Nodes.Count > 0)
            {
                treeView1.SelectedNode = treeView1.Nodes[0].Nodes[0];
            }
            else
            { 
                treeView1.SelectedNode = treeView1.Nodes[0];
            }
        }

        public void SelectByNodeName(string keyName)
        {
            // Find searches all levels by Name. If nothing matches, indexing the empty result
            // throws.
            treeView1.SelectedNode = treeView1.Nodes.Find(keyName, true)[0];
        }
        
        public void SelectByNodeTag(string nodeTag)
        {
            // "-1" selects the root directly. Any other value is looked up as a node Name. When
            // nothing is found, the current selection is left unchanged.
            TreeNode[] found = nodeTag == "-1" ? new[] { treeView1.Nodes[0] } : treeView1.Nodes.Find(nodeTag, true);
            if (found.Length > 0)
            {
                treeView1.SelectedNode = found[0];
            }
        }

        public void RemoveByNodeName(string keyName)
        {
            // Removes the first node with that Name, searching all levels. Like SelectByNodeName,
            // it throws if there is no match.
            treeView1.Nodes.Find(keyName, true)[0].Remove();
        }
    }
}
