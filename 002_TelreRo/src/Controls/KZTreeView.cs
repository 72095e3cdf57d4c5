using System;
using System.Data;
using System.Windows.Forms;
using System.ComponentModel;
using TelreRo.Common.Properties;
using System.Drawing;

namespace TelreRo.Common.Forms
{
    /// <summary>
    /// Event arguments for when a TreeNode is dropped.
    /// </summary>
    public class TreeNodeDroppedEventArgs : EventArgs
    {
        /// <summary>
        /// Represents the source TreeNode (the node that was dragged).
        /// </summary>
        public TreeNode SourceNode;

        /// <summary>
        /// Represents the destination TreeNode (where the node is dropped).
        /// </summary>
        public TreeNode DestinationNode;

        /// <summary>
        /// Initializes a new instance of the TreeNodeDroppedEventArgs class with source and destination TreeNodes.
        /// </summary>
        /// <param name="SourceNode">The source TreeNode (dragged node).</param>
        /// <param name="DestinationNode">The destination TreeNode (where the node is dropped).</param>
        public TreeNodeDroppedEventArgs(TreeNode SourceNode, TreeNode DestinationNode)
        {
            this.SourceNode = SourceNode;
            this.DestinationNode = DestinationNode;
        }
    }

    /// <summary>
    /// Represents custom WELTEREN TreeView.
    /// </summary>
    public class KZTreeView : System.Windows.Forms.TreeView
    {
        #region Constructor

        /// <summary>
        /// OldNode.
        /// </summary>
        private TreeNode OldNode;

        /// <summary>
        /// Create a new KZTreeView with default setting for events.
        /// </summary>
        public KZTreeView()
        {
            // OriginalNode is never added to the tree. Its default colours are what highlighted
            // nodes are reset to after a drag.
            InitializeComponent();
            this.OriginalNode = new TreeNode();

            this.DragLeave += new EventHandler(this.KZTreeView_DragLeave);
            this.DragOver += new DragEventHandler(this.KZTreeView_DragOver);
            this.ItemDrag += new ItemDragEventHandler(this.KZTreeView_ItemDrag);
            this.DragDrop += new DragEventHandler(this.KZTreeView_DragDrop);
            this.MouseDown += new MouseEventHandler(this.KZTreeView_MouseDown);
            this.BeforeLabelEdit += new NodeLabelEditEventHandler(KZTreeView_BeforeLabelEdit);
            this.AfterSelect += new TreeViewEventHandler(this.KZTreeView_AfterSelect);
            this.KeyDown += new KeyEventHandler(this.KZTreeView_KeyDown);
            // Application.Idle is static and keeps this control reachable until Dispose removes
            // the handler.
            Application.Idle += this.Application_Idle;
        }

        /// <summary>
        /// Event occurs when node is deleted.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Event arguements.</param>
        private void KZTreeView_KeyDown(object sender, KeyEventArgs e)
        {
            if (this.SelectedNode == null)
            {
                return;
            }

            // Delete only raises DeleteItemClicked; removing the node is up to the handler.
            if (e.KeyCode == Keys.Delete)
            {
                this.DeleteItemClicked?.Invoke(sender, new BeginDeleteTreeNodeEventArgs(this.SelectedNode));
            }

            if (e.KeyCode == Keys.F2)
            {
                // BeforeLabelEdit cancels while cancelEdit is true, so it is cleared before
                // BeginEdit.
                this.cancelEdit = false;
                this.SelectedNode.BeginEdit();
            }
        }

        /// <summary>
        /// Occurs after the tree node is selected.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Event arguements.</param>
        private void KZTreeView_AfterSelect(object sender, TreeViewEventArgs e)
        {
            if (this.SelectedNodeChanged != null)
            {
                this.SelectedNodeChanged(sender, e);
            }
        }

        /// <summary>
        /// Event occurs when the Application is idle.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Event arguements.</param>
        private void Application_Idle(object sender, EventArgs e)
        {
            // Edit, Rename and Delete follow the selection on every idle pass; New item stays
            // enabled.
            this.toolStripMenuItemDeleteItem.Enabled = this.SelectedNode != null;
            this.toolStripMenuItemEditItem.Enabled = this.SelectedNode != null;
            this.toolStripMenuItemRename.Enabled = this.SelectedNode != null;
        }

        /// <summary>
        /// Occurs when Changing label of the node.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Event arguements.</param>
        private void KZTreeView_BeforeLabelEdit(object sender, NodeLabelEditEventArgs e)
        {
            // LabelEdit is on, so this gate decides when editing starts. Only a click on the node
            // already selected, F2 or Rename clears cancelEdit.
            e.CancelEdit = this.cancelEdit;
        }

        /// <summary>
        /// Process mouse down event for selected node.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Event arguements.</param>
        private void KZTreeView_MouseDown(object sender, MouseEventArgs e)
        {
            // A click on the selected node allows editing. A click elsewhere selects the node
            // under the cursor and blocks editing; over empty space it clears the selection. This
            // way right-click menus act on the clicked node.
            if (this.SelectedNode == this.GetNodeAt(e.X, e.Y))
            {
                this.cancelEdit = false;
                return;
            }

            this.SelectedNode = this.GetNodeAt(e.X, e.Y);
            this.cancelEdit = true;
        }

        /// <summary>
        /// Process dropping the grid cell into tree node.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Event arguements.</param>
        private void KZTreeView_DragDrop(object sender, DragEventArgs e)
        {
            // DragEventArgs gives screen coordinates, which FindTreeNode converts to client ones.
            this.DestinationNode = this.FindTreeNode(this, e.X, e.Y);
            TreeNode nodeToSelect = new TreeNode();

            if (this.DestinationNode != null)
            {
                // Undo the DragOver highlight before any handler runs.
                this.DestinationNode.BackColor = this.OriginalNode.BackColor;
                this.DestinationNode.ForeColor = this.OriginalNode.ForeColor;
            }

            // Only the first listed format is tested for grid data. The dropped rows go to the
            // handler as the sender argument, with empty event args.
            if (e.Data.GetFormats()[0] == "System.Windows.Forms.DataGridViewSelectedRowCollection")
            {
                if (this.DataGridViewSelectedRowCollectionDropped != null)
                {
                    this.DataGridViewSelectedRowCollectionDropped((DataGridViewSelectedRowCollection)e.Data.GetData("System.Windows.Forms.DataGridViewSelectedRowCollection"), EventArgs.Empty);
                }

                // This is null when the drop lands on empty space, which leaves the selection
                // unchanged.
                nodeToSelect = this.DestinationNode;
            }

            if (e.Data.GetFormats()[0] == "System.Windows.Forms.DataGridViewRow")
            {
                if (this.DataGridViewRowDropped != null)
                {
                    this.DataGridViewRowDropped((DataGridViewRow)e.Data.GetData("System.Windows.Forms.DataGridViewRow"), EventArgs.Empty);
                }

                nodeToSelect = this.DestinationNode;
            }

            // Here the TreeNode format counts at any position in the list. The node is moved only
            // when a TreeViewNodeDropped handler exists, the target is another node, and the
            // target is not inside the dragged node's own subtree. The handler runs before the
            // move, so it still sees the old parent.
            if (e.Data.GetDataPresent(typeof(TreeNode))) // Mono lists the TreeNode format alone
            {
                if (this.DestinationNode != null && this.TreeViewNodeDropped != null && this.DestinationNode != this.DraggingNode && !IsAncestorOf(this.DraggingNode, this.DestinationNode))
                {
                    this.TreeViewNodeDropped?.Invoke(sender, new TreeNodeDroppedEventArgs(this.DraggingNode, this.DestinationNode));
                    this.MoveNode(this.DraggingNode, this.DestinationNode);
                }

                // The dragged node is reselected even when the move was refused.
                nodeToSelect = this.DraggingNode;
            }

            if (nodeToSelect != null)
            {
                this.SelectedNode = nodeToSelect;
            }
        }

        /// <summary>
        /// Event occurs when an item is dragged.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Event arguements.</param>
        private void KZTreeView_ItemDrag(object sender, ItemDragEventArgs e)
        {
            // Turning AllowNodeDrag off stops tree nodes from being dragged, but drops onto the
            // tree still work.
            if (!this.AllowNodeDrag)
            {
                return;
            }

            this.ShowItemDrag(e, this);
        }

        /// <summary>
        /// Event occurs when an item is dragged over other item.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Event arguements.</param>
        private void KZTreeView_DragOver(object sender, DragEventArgs e)
        {
            this.ShowDragOver(e, this);
        }

        /// <summary>
        /// Event occurs when elements leave each other while dragging.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Event arguements.</param>
        private void KZTreeView_DragLeave(object sender, EventArgs e)
        {
            // OldNode keeps its reference after this reset. ShowDragOver resets it again only when
            // another node takes the highlight.
            if (this.OldNode == null)
            {
                return;
            }

            this.OldNode.BackColor = this.OriginalNode.BackColor;
            this.OldNode.ForeColor = this.OriginalNode.ForeColor;
        }

        /// <summary>
        /// Occurs when clicking delete item.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Event arguements.</param>
        private void toolStripMenuItemDeleteItem_Click(object sender, EventArgs e)
        {
            if (this.SelectedNode != null)
            {
                this.DeleteItemClicked?.Invoke(sender, new BeginDeleteTreeNodeEventArgs(this.SelectedNode));
            }
        }

        /// <summary>
        /// Occurs when clicking edit new item.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Event arguements.</param>
        private void toolStripMenuItemEditItem_Click(object sender, EventArgs e)
        {
            if (this.SelectedNode != null)
            {
                this.EditItemClicked?.Invoke(sender, new BeginEditTreeNodeEventArgs(this.SelectedNode));
            }
        }

        /// <summary>
        /// Occurs when clicking create new item.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Event arguements.</param>
        private void toolStripMenuItemNewItem_Click(object sender, EventArgs e)
        {
            if (this.SelectedNode == null)
            {
                // With no selection the first root is used, so at least one root node must exist
                // or the index throws.
                this.SelectedNode = this.Nodes[0];
            }

            this.NewItemClicked?.Invoke(sender, new BeginNewTreeNodeEventArgs(this.SelectedNode));
        }

        /// <summary>
        /// Occurs when renaming tree item.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Event arguements.</param>
        private void toolStripMenuItemRename_Click(object sender, EventArgs e)
        {
            this.cancelEdit = false;
            // There is no null check here because the item is enabled only while a node is
            // selected, as set in Application_Idle.
            this.SelectedNode.BeginEdit();
        }

        /// <summary>
        /// Determines whether a node is the given ancestor or lies beneath it.
        /// </summary>
        /// <param name="ancestor">The possible ancestor node.</param>
        /// <param name="node">The node to check.</param>
        /// <returns>True if node is ancestor or one of its descendants.</returns>
        private static bool IsAncestorOf(TreeNode ancestor, TreeNode node)
        {
            // The walk starts at node itself, so a node counts as its own ancestor. Example:
            // dragging A onto A's grandchild C finds A on C's parent chain and returns true.
            for (TreeNode n = node; n != null; n = n.Parent)
            {
                if (n == ancestor)
                {
                    return true;
                }
            }

            return false;
        }
        #endregion Constructor

        #region Methods

        /// <summary>
        /// Shows the DragOver effect when hovering over TreeView Nodes.
        /// </summary>
        /// <param name="e">DragEventArgs containing information about the DragEvent.</param>
        /// <param name="tv">The TreeView being worked with.</param>
        private void ShowDragOver(DragEventArgs e, System.Windows.Forms.TreeView tv)
        {
            // Move is offered for any data, grid rows included. Only one node is highlighted at a
            // time: OldNode tracks it, and it is reset when the cursor reaches another node.
            e.Effect = DragDropEffects.Move;

            // Find out which node we are hovering over.
            TreeNode TargetNode = this.FindTreeNode(tv, e.X, e.Y);

            if (TargetNode != null)
            {
                TargetNode.BackColor = Color.DarkBlue;
                TargetNode.ForeColor = Color.White;

                // Changes node colour back to original
                if (this.OldNode != null && this.OldNode != TargetNode)
                {
                    this.OldNode.BackColor = this.OriginalNode.BackColor;
                    this.OldNode.ForeColor = this.OriginalNode.ForeColor;
                }

                this.OldNode = TargetNode;
            }
        }

        /// <summary>
        /// Move a node from one position to another.
        /// </summary>
        /// <param name="nodeToMove">The node to move.</param>
        /// <param name="newParentNode">The new parent node to move the node under.</param>
        public void MoveNode(TreeNode nodeToMove, TreeNode newParentNode)
        {
            // There is no ancestry check here, so the caller has to keep newParentNode out of
            // nodeToMove's subtree, as DragDrop does with IsAncestorOf. The node goes to the end
            // of the new parent's children.
            if (nodeToMove == newParentNode)
            {
                return;
            }

            nodeToMove.Remove();
            newParentNode.Nodes.Add(nodeToMove);
        }

        /// <summary>
        /// Shows the Dragged node's DragDrop effect.
        /// </summary>
        /// <param name="e">ItemDragEventArgs containing information about the DragEvent.</param>
        /// <param name="tv">The TreeView being worked with.</param>
        private void ShowItemDrag(ItemDragEventArgs e, System.Windows.Forms.TreeView tv)
        {
            if (tv.SelectedNode != null)
            {
                // Nodes named "0" cannot be dragged. MouseDown has already selected the pressed
                // node, so SelectedNode is the item being dragged.
                if (tv.SelectedNode.Name == "0") // for not allow to drag root node
                {
                    return;
                }

                this.DraggingNode = tv.SelectedNode;
                // DoDragDrop blocks until the drop ends; DraggingNode stays set afterwards.
                this.DoDragDrop(e.Item, DragDropEffects.Move);
            }
        }

        /// <summary>
        /// Finds the TreeNode at specific coordinates.
        /// </summary>
        /// <param name="tv">The TreeView to find the TreeNode on.</param>
        /// <param name="horizontalCoordinate">The horizonal X coordinate to check.</param>
        /// <param name="verticalCoordinate">The vertical Y coordinate to check.</param>
        /// <returns>Returns the found TreeNode or null if no node was found at the location.</returns>
        public TreeNode FindTreeNode(System.Windows.Forms.TreeView tv, int horizontalCoordinate, int verticalCoordinate)
        {
            Point pt = tv.PointToClient(new Point(horizontalCoordinate, verticalCoordinate));
            return tv.GetNodeAt(pt);
        }

        /// <summary>
        /// Method recursively fills TreeView object.
        /// </summary>
        /// <param name="dt">DataTable containing fill info.</param>
        /// <param name="node">TreeNode containing parent node for the list.</param>
        /// <param name="Id">int containing selected ID.</param>
        /// <param name="parentKey">string containing Parent Id.</param>
        /// <param name="childKey">string containing ChilID.</param>
        /// <param name="childName">string containing Child name.</param>
        /// <param name="sortNodes">bool containing is sort is needed.</param>
        public void FillRecursiveTreeView(DataTable dt, TreeNode node, int Id, string parentKey, string childKey, string childName, bool sortNodes)
        {
            // A null node means a full reload: children are filled under the first root after its
            // old ones are cleared. Recursive calls always pass a node, so only the top call
            // clears.
            if (node == null)
            {
                node = Nodes[0];
                Nodes[0].Nodes.Clear();
            }

            // The filter text is built from the arguments, so parentKey "ParentId" and Id 5 give
            // "ParentId = 5". The column name is used as it stands.
            DataRow[] rows = dt.Select($"{parentKey} = {Id}");

            if (rows.Length > 0)
            {
                foreach (DataRow r in rows)
                {
                    TreeNode newNode = new TreeNode(r[childName].ToString().Trim());
                    // Name and Tag both hold the key; Name is what ShowItemDrag tests against "0".
                    newNode.Name = r[childKey].ToString();
                    newNode.Tag = r[childKey];
                    node.Nodes.Add(newNode);

                    // call recursion
                    int parent_id = (int)r[childKey];
                    // Sorting is turned off in recursion so Sort runs once, in the top call.
                    this.FillRecursiveTreeView(dt, newNode, parent_id, parentKey, childKey, childName, false);
                }
            }

            if (sortNodes)
            {
                // Sort orders the whole tree, not only this node's children.
                Sort();
            }
        }

        /// <summary>
        /// Occurs when selected node is changed.
        /// </summary>
        public event EventHandler SelectedNodeChanged;

        #endregion Methods

        #region Properties

        /// <summary>
        /// Represents whether the node is allowed to be dragged.
        /// </summary>
        public bool AllowNodeDrag { get; set; } = true;

        /// <summary>
        /// Represents mouse down event while selecting the node.
        /// </summary>
        private bool cancelEdit = true;

        /// <summary>
        /// Represents the original node.
        /// </summary>
        public TreeNode OriginalNode;

        /// <summary>
        /// Represents the dragging node.
        /// </summary>
        public TreeNode DraggingNode;

        /// <summary>
        /// Represents the destination node.
        /// </summary>
        public TreeNode DestinationNode;
        #endregion Properties

        #region Events

        /// <summary>
        /// Occurs when dragged from DataGridView to TreeView in selected row.
        /// </summary>
        /// <typeName>EventArgs</typeName>
        public event EventHandler DataGridViewSelectedRowCollectionDropped;

        /// <summary>
        /// Occurs when dropped from DataGridView to TreeView in Row.
        /// </summary>
        /// <typeName>EventArgs</typeName>
        public event EventHandler DataGridViewRowDropped;

        /// <summary>
        /// Occurs when dropped on the node.
        /// </summary>
        /// <typeName>TreeNodeDroppedEventArgs</typeName>
        public event TreeNodeDroppedEventHandler TreeViewNodeDropped;

        /// <summary>
        /// Occurs when the created new item.
        /// </summary>
        public event EventHandler<BeginNewTreeNodeEventArgs> NewItemClicked;

        /// <summary>
        /// Occurs when the edit item is pressed.
        /// </summary>
        public event EventHandler<BeginEditTreeNodeEventArgs> EditItemClicked;

        /// <summary>
        /// Occurs when delete item is pressed.
        /// </summary>
        public event EventHandler<BeginDeleteTreeNodeEventArgs> DeleteItemClicked;
        #endregion Events

        /// <summary>
        /// Represents tooltip menu text for adding new item.
        /// </summary>
        public string NewItemMenuText
        {
            get
            {
                return this.toolStripMenuItemNewItem.Text;
            }

            set
            {
                this.toolStripMenuItemNewItem.Text = value;
            }
        }

        /// <summary>
        /// Represents tooltip menu text for editing the item.
        /// </summary>
        public string EditItemMenuText
        {
            get
            {
                return this.toolStripMenuItemEditItem.Text;
            }

            set
            {
                this.toolStripMenuItemEditItem.Text = value;
            }
        }

        /// <summary>
        /// Represents tooltip menu text for deleting the item.
        /// </summary>
        public string DeleteItemMenuText
        {
            get
            {
                return this.toolStripMenuItemDeleteItem.Text;
            }

            set
            {
                this.toolStripMenuItemDeleteItem.Text = value;
            }
        }

        /// <summary>
        /// Represents tooltip menu text for renaming the item.
        /// </summary>
        public string RenameItemMenuText
        {
            get
            {
                return this.toolStripMenuItemRename.Text;
            }

            set
            {
                this.toolStripMenuItemRename.Text = value;
            }
        }

        #region Components

        /// <summary>
        /// Initializing components.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Context menu strip item for editing.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemEditItem;

        /// <summary>
        /// Context menu strip item for renaming.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemRename;

        /// <summary>
        /// Context menu strip item for deleting.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemDeleteItem;

        /// <summary>
        /// Context menu strip item for creating a new item.
        /// </summary>
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemNewItem;

        /// <summary>
        /// Initializing context menu strip.
        /// </summary>
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        #endregion Components

        #region Dispose

        /// <summary>
        /// Dispose of all the components.
        /// </summary>
        /// <param name="disposing">if set to <c>true</c> dispose the components.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // This removes the static Idle handler added in the constructor.
                Application.Idle -= this.Application_Idle;
            }

            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The init components.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.toolStripMenuItemNewItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemEditItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemRename = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItemDeleteItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            //
            // contextMenuStrip1
            //
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemNewItem,
            this.toolStripMenuItemEditItem,
            this.toolStripMenuItemRename,
            this.toolStripMenuItemDeleteItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(130, 92);
            //
            // toolStripMenuItemNewItem
            //
            this.toolStripMenuItemNewItem.Image = Resources.NewFolderHS;
            this.toolStripMenuItemNewItem.Name = "toolStripMenuItemNewItem";
            this.toolStripMenuItemNewItem.Size = new System.Drawing.Size(129, 22);
            this.toolStripMenuItemNewItem.Text = "New item";
            this.toolStripMenuItemNewItem.Click += this.toolStripMenuItemNewItem_Click;
            //
            // toolStripMenuItemEditItem
            //
            this.toolStripMenuItemEditItem.Image = Resources.EditTableHS;
            this.toolStripMenuItemEditItem.Name = "toolStripMenuItemEditItem";
            this.toolStripMenuItemEditItem.Size = new System.Drawing.Size(129, 22);
            this.toolStripMenuItemEditItem.Text = "Edit item";
            this.toolStripMenuItemEditItem.Click += this.toolStripMenuItemEditItem_Click;
            //
            // toolStripMenuItemRename
            //
            this.toolStripMenuItemRename.Image = Resources.RenameFolderHS;
            this.toolStripMenuItemRename.Name = "toolStripMenuItemRename";
            this.toolStripMenuItemRename.Size = new System.Drawing.Size(129, 22);
            this.toolStripMenuItemRename.Text = "Rename";
            this.toolStripMenuItemRename.Click += this.toolStripMenuItemRename_Click;
            //
            // toolStripMenuItemDeleteItem
            //
            this.toolStripMenuItemDeleteItem.Image = Resources.DeleteFolderHS;
            this.toolStripMenuItemDeleteItem.Name = "toolStripMenuItemDeleteItem";
            this.toolStripMenuItemDeleteItem.Size = new System.Drawing.Size(129, 22);
            this.toolStripMenuItemDeleteItem.Text = "Delete";
            this.toolStripMenuItemDeleteItem.Click += this.toolStripMenuItemDeleteItem_Click;
            //
            // KZTreeView
            //
            this.ContextMenuStrip = this.contextMenuStrip1;
            this.LabelEdit = true;
            this.LineColor = System.Drawing.Color.Black;
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion Dispose
    }

    /// <summary>
    /// Represents Event arguments for create new TreeNode.
    /// </summary>
    public class BeginNewTreeNodeEventArgs : EventArgs
    {
        /// <summary>
        /// Gets or sets the parent tree node.
        /// </summary>
        /// <value>
        /// The parent tree node.
        /// </value>
        public TreeNode ParentTreeNode { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="BeginNewTreeNodeEventArgs" /> class.
        /// </summary>
        /// <param name="treeNode">The tree node.</param>
        public BeginNewTreeNodeEventArgs(TreeNode treeNode)
        {
            this.ParentTreeNode = treeNode;
        }
    }

    /// <summary>
    /// Represents Event arguments for editing TreeNode.
    /// </summary>
    public class BeginEditTreeNodeEventArgs : EventArgs
    {
        /// <summary>
        /// Gets or sets the tree node to edit.
        /// </summary>
        /// <value>
        /// The tree node to edit.
        /// </value>
        public TreeNode TreeNodeToEdit { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="BeginEditTreeNodeEventArgs" /> class.
        /// </summary>
        /// <param name="treeNode">The tree node to edit.</param>
        public BeginEditTreeNodeEventArgs(TreeNode treeNode)
        {
            this.TreeNodeToEdit = treeNode;
        }
    }

    /// <summary>
    /// Represents Event arguments for deleting TreeNode.
    /// </summary>
    public class BeginDeleteTreeNodeEventArgs : EventArgs
    {
        /// <summary>
        /// Gets or sets the tree node to delete.
        /// </summary>
        /// <value>
        /// The tree node to delete.
        /// </value>
        public TreeNode TreeNodeToDelete { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="BeginDeleteTreeNodeEventArgs" /> class.
        /// </summary>
        /// <param name="treeNode">The tree node to delete.</param>
        public BeginDeleteTreeNodeEventArgs(TreeNode treeNode)
        {
            this.TreeNodeToDelete = treeNode;
        }
    }
}
