namespace TelreRo.TrainingManager.UserControls.Courses
{
    partial class CourseCatalogGroupsTreeView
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CourseCatalogGroupsTreeView));
            System.Windows.Forms.TreeNode treeNode1 = new System.Windows.Forms.TreeNode("All Categories");
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.treeView1 = new TelreRo.Common.Forms.KZTreeView();
            this.toolStrip2 = new System.Windows.Forms.ToolStrip();
            this.toolStripButtonNewCourseCategory = new System.Windows.Forms.ToolStripButton();
            this.toolStrip2.SuspendLayout();
            this.SuspendLayout();

            // 
            // imageList1
            // 
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "OpenFolder.bmp");
            this.imageList1.Images.SetKeyName(1, "ClosedFolder.gif");

            // 
            // treeView1
            // 
            this.treeView1.AllowDrop = true;
            this.treeView1.AllowNodeDrag = true;
            this.treeView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeView1.FullRowSelect = true;
            this.treeView1.HideSelection = false;
            this.treeView1.ImageIndex = 1;
            this.treeView1.ImageList = this.imageList1;
            this.treeView1.LabelEdit = true;
            this.treeView1.Location = new System.Drawing.Point(0, 25);
            this.treeView1.Name = "treeView1";
            treeNode1.Name = "0";
            treeNode1.Tag = "-1";
            treeNode1.Text = "All Categories";
            this.treeView1.Nodes.AddRange(new System.Windows.Forms.TreeNode[] {
            treeNode1});
            this.treeView1.SelectedImageIndex = 0;
            this.treeView1.Size = new System.Drawing.Size(211, 205);
            this.treeView1.TabIndex = 3;
            this.treeView1.AfterLabelEdit += new System.Windows.Forms.NodeLabelEditEventHandler(this.treeView1_AfterLabelEdit);
            this.treeView1.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.treeView1_AfterSelect);

            // 
            // toolStrip2
            // 
            this.toolStrip2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.toolStrip2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButtonNewCourseCategory});
            this.toolStrip2.Location = new System.Drawing.Point(0, 0);
            this.toolStrip2.Name = "toolStrip2";
            this.toolStrip2.Size = new System.Drawing.Size(211, 25);
            this.toolStrip2.TabIndex = 2;
            this.toolStrip2.Text = "toolStrip2";

            // 
            // toolStripButtonNewCourseCategory
            // 
            this.toolStripButtonNewCourseCategory.Image = global::TrainingManagerWindows.Properties.Resources.NewFolderHS;
            this.toolStripButtonNewCourseCategory.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButtonNewCourseCategory.Name = "toolStripButtonNewCourseCategory";
            this.toolStripButtonNewCourseCategory.Size = new System.Drawing.Size(130, 22);
            this.toolStripButtonNewCourseCategory.Text = "New Course Category";
            this.toolStripButtonNewCourseCategory.Click += new System.EventHandler(this.toolStripButtonNewCourseCategory_Click);

            // 
            // CourseCatalogGroupsTreeView
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.treeView1);
            this.Controls.Add(this.toolStrip2);
            this.Name = "CourseCatalogGroupsTreeView";
            this.Size = new System.Drawing.Size(211, 230);
            this.toolStrip2.ResumeLayout(false);
            this.toolStrip2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.ImageList imageList1;
        private TelreRo.Common.Forms.KZTreeView treeView1;
        private System.Windows.Forms.ToolStrip toolStrip2;
        private System.Windows.Forms.ToolStripButton toolStripButtonNewCourseCategory;
    }
}
