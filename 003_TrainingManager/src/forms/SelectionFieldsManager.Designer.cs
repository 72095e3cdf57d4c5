#region Using directives

using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Krypton.Toolkit;

#endregion

namespace TelreRo.TrainingManager.Forms
{
    partial class SelectionFieldsManager
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SelectionFieldsManager));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.listViewPickLists = new System.Windows.Forms.ListView();
            this.columnHeaderID = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderPickList = new System.Windows.Forms.ColumnHeader();
            this.buttonDeleteSelectionField = new KryptonButton();
            this.buttonEditSelectionField = new KryptonButton();
            this.buttonAddSelectionField = new KryptonButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.kryptonButtonSort = new KryptonButton();
            this.panel3 = new System.Windows.Forms.Panel();
            this.listViewSelectionValues = new System.Windows.Forms.ListView();
            this.columnHeaderSelectionValueID = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderSortOrder = new System.Windows.Forms.ColumnHeader();
            this.columnHeaderSelectionValue = new System.Windows.Forms.ColumnHeader();
            this.buttonMoveSelectionValueDown = new KryptonButton();
            this.buttonMoveSelectionValueUp = new KryptonButton();
            this.buttonDeleteSelectionValue = new KryptonButton();
            this.buttonEditSelectionValue = new KryptonButton();
            this.buttonAddSelectionValue = new KryptonButton();
            ((System.ComponentModel.ISupportInitialize)(this.panelMiddle)).BeginInit();
            this.panelMiddle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelBottomLeft)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelTitle
            // 
            this.labelTitle.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.labelTitle.Size = new System.Drawing.Size(596, 50);
            this.labelTitle.Values.Text = "Manage selection fields and values";
            // 
            // buttonCancel
            // 
            this.buttonCancel.Location = new System.Drawing.Point(105, 16);
            this.buttonCancel.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.buttonCancel.Size = new System.Drawing.Size(89, 29);
            this.buttonCancel.Values.DropDownArrowColor = System.Drawing.Color.Empty;
            this.buttonCancel.Values.Text = "Close";
            // 
            // buttonOk
            // 
            this.buttonOk.Location = new System.Drawing.Point(7, 16);
            this.buttonOk.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.buttonOk.Size = new System.Drawing.Size(89, 29);
            this.buttonOk.Values.DropDownArrowColor = System.Drawing.Color.Empty;
            this.buttonOk.Values.Text = "Ok";
            this.buttonOk.Visible = false;
            // 
            // kryptonHeader1
            // 
            this.kryptonHeader1.HeaderStyle = Krypton.Toolkit.HeaderStyle.Form;
            this.kryptonHeader1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.kryptonHeader1.Size = new System.Drawing.Size(596, 50);
            this.kryptonHeader1.Values.Description = " ";
            this.kryptonHeader1.Values.Heading = " Manage selection fields and values";
            this.kryptonHeader1.Values.Image = ((System.Drawing.Image)(resources.GetObject("kryptonHeader1.Values.Image")));
            // 
            // panelMiddle
            // 
            this.panelMiddle.Controls.Add(this.groupBox2);
            this.panelMiddle.Controls.Add(this.groupBox1);
            this.panelMiddle.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.panelMiddle.Size = new System.Drawing.Size(596, 287);
            // 
            // panelBottomLeft
            // 
            this.panelBottomLeft.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.panelBottomLeft.Size = new System.Drawing.Size(388, 48);
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(388, 2);
            this.panel1.Size = new System.Drawing.Size(208, 48);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.panel2);
            this.groupBox1.Controls.Add(this.buttonDeleteSelectionField);
            this.groupBox1.Controls.Add(this.buttonEditSelectionField);
            this.groupBox1.Controls.Add(this.buttonAddSelectionField);
            this.groupBox1.Location = new System.Drawing.Point(9, 7);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.groupBox1.Size = new System.Drawing.Size(234, 246);
            this.groupBox1.TabIndex = 20;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Selection Fields";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.listViewPickLists);
            this.panel2.Location = new System.Drawing.Point(7, 22);
            this.panel2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(219, 217);
            this.panel2.TabIndex = 23;
            // 
            // listViewPickLists
            // 
            this.listViewPickLists.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderID,
            this.columnHeaderPickList});
            this.listViewPickLists.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewPickLists.FullRowSelect = true;
            this.listViewPickLists.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listViewPickLists.Location = new System.Drawing.Point(0, 0);
            this.listViewPickLists.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.listViewPickLists.MultiSelect = false;
            this.listViewPickLists.Name = "listViewPickLists";
            this.listViewPickLists.ShowGroups = false;
            this.listViewPickLists.Size = new System.Drawing.Size(219, 217);
            this.listViewPickLists.TabIndex = 0;
            this.listViewPickLists.UseCompatibleStateImageBehavior = false;
            this.listViewPickLists.View = System.Windows.Forms.View.Details;
            this.listViewPickLists.SelectedIndexChanged += new System.EventHandler(this.listViewPickLists_SelectedIndexChanged);
            this.listViewPickLists.DoubleClick += new System.EventHandler(this.listViewPickLists_DoubleClick);
            // 
            // columnHeaderID
            // 
            this.columnHeaderID.Text = "ID";
            this.columnHeaderID.Width = 0;
            // 
            // columnHeaderPickList
            // 
            this.columnHeaderPickList.Text = "PickList";
            this.columnHeaderPickList.Width = 170;
            // 
            // buttonDeleteSelectionField
            // 
            this.buttonDeleteSelectionField.Location = new System.Drawing.Point(233, 88);
            this.buttonDeleteSelectionField.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.buttonDeleteSelectionField.Name = "buttonDeleteSelectionField";
            this.buttonDeleteSelectionField.Size = new System.Drawing.Size(88, 27);
            this.buttonDeleteSelectionField.TabIndex = 20;
            this.buttonDeleteSelectionField.Values.DropDownArrowColor = System.Drawing.Color.Empty;
            this.buttonDeleteSelectionField.Values.Text = "Delete";
            this.buttonDeleteSelectionField.Visible = false;
            this.buttonDeleteSelectionField.Click += new System.EventHandler(this.buttonDeleteSelectionField_Click);
            // 
            // buttonEditSelectionField
            // 
            this.buttonEditSelectionField.Location = new System.Drawing.Point(233, 54);
            this.buttonEditSelectionField.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.buttonEditSelectionField.Name = "buttonEditSelectionField";
            this.buttonEditSelectionField.Size = new System.Drawing.Size(88, 27);
            this.buttonEditSelectionField.TabIndex = 19;
            this.buttonEditSelectionField.Values.DropDownArrowColor = System.Drawing.Color.Empty;
            this.buttonEditSelectionField.Values.Text = "Edit";
            this.buttonEditSelectionField.Visible = false;
            this.buttonEditSelectionField.Click += new System.EventHandler(this.buttonEditSelectionField_Click);
            // 
            // buttonAddSelectionField
            // 
            this.buttonAddSelectionField.Location = new System.Drawing.Point(233, 21);
            this.buttonAddSelectionField.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.buttonAddSelectionField.Name = "buttonAddSelectionField";
            this.buttonAddSelectionField.Size = new System.Drawing.Size(88, 27);
            this.buttonAddSelectionField.TabIndex = 18;
            this.buttonAddSelectionField.Values.DropDownArrowColor = System.Drawing.Color.Empty;
            this.buttonAddSelectionField.Values.Text = "Add";
            this.buttonAddSelectionField.Visible = false;
            this.buttonAddSelectionField.Click += new System.EventHandler(this.buttonAddSelectionField_Click);
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Controls.Add(this.kryptonButtonSort);
            this.groupBox2.Controls.Add(this.panel3);
            this.groupBox2.Controls.Add(this.buttonMoveSelectionValueDown);
            this.groupBox2.Controls.Add(this.buttonMoveSelectionValueUp);
            this.groupBox2.Controls.Add(this.buttonDeleteSelectionValue);
            this.groupBox2.Controls.Add(this.buttonEditSelectionValue);
            this.groupBox2.Controls.Add(this.buttonAddSelectionValue);
            this.groupBox2.Location = new System.Drawing.Point(253, 7);
            this.groupBox2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.groupBox2.Size = new System.Drawing.Size(330, 246);
            this.groupBox2.TabIndex = 21;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Selection Values";
            // 
            // kryptonButtonSort
            // 
            this.kryptonButtonSort.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.kryptonButtonSort.AutoSize = true;
            this.kryptonButtonSort.Location = new System.Drawing.Point(232, 143);
            this.kryptonButtonSort.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.kryptonButtonSort.Name = "kryptonButtonSort";
            this.kryptonButtonSort.Size = new System.Drawing.Size(88, 27);
            this.kryptonButtonSort.TabIndex = 24;
            this.kryptonButtonSort.Values.DropDownArrowColor = System.Drawing.Color.Empty;
            this.kryptonButtonSort.Values.Text = "Sort";
            this.kryptonButtonSort.Click += new System.EventHandler(this.kryptonButtonSort_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.listViewSelectionValues);
            this.panel3.Location = new System.Drawing.Point(7, 22);
            this.panel3.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(218, 217);
            this.panel3.TabIndex = 23;
            // 
            // listViewSelectionValues
            // 
            this.listViewSelectionValues.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.listViewSelectionValues.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderSelectionValueID,
            this.columnHeaderSortOrder,
            this.columnHeaderSelectionValue});
            this.listViewSelectionValues.FullRowSelect = true;
            this.listViewSelectionValues.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listViewSelectionValues.Location = new System.Drawing.Point(0, 0);
            this.listViewSelectionValues.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.listViewSelectionValues.Name = "listViewSelectionValues";
            this.listViewSelectionValues.Size = new System.Drawing.Size(218, 216);
            this.listViewSelectionValues.TabIndex = 0;
            this.listViewSelectionValues.UseCompatibleStateImageBehavior = false;
            this.listViewSelectionValues.View = System.Windows.Forms.View.Details;
            this.listViewSelectionValues.DoubleClick += new System.EventHandler(this.listViewSelectionValues_DoubleClick);
            // 
            // columnHeaderSelectionValueID
            // 
            this.columnHeaderSelectionValueID.Text = "ID";
            this.columnHeaderSelectionValueID.Width = 0;
            // 
            // columnHeaderSortOrder
            // 
            this.columnHeaderSortOrder.DisplayIndex = 2;
            this.columnHeaderSortOrder.Text = "Sort";
            this.columnHeaderSortOrder.Width = 0;
            // 
            // columnHeaderSelectionValue
            // 
            this.columnHeaderSelectionValue.DisplayIndex = 1;
            this.columnHeaderSelectionValue.Width = 180;
            // 
            // buttonMoveSelectionValueDown
            // 
            this.buttonMoveSelectionValueDown.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonMoveSelectionValueDown.AutoSize = true;
            this.buttonMoveSelectionValueDown.Location = new System.Drawing.Point(233, 210);
            this.buttonMoveSelectionValueDown.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.buttonMoveSelectionValueDown.Name = "buttonMoveSelectionValueDown";
            this.buttonMoveSelectionValueDown.Size = new System.Drawing.Size(88, 27);
            this.buttonMoveSelectionValueDown.TabIndex = 22;
            this.buttonMoveSelectionValueDown.Values.DropDownArrowColor = System.Drawing.Color.Empty;
            this.buttonMoveSelectionValueDown.Values.Text = "Move Down";
            this.buttonMoveSelectionValueDown.Click += new System.EventHandler(this.buttonMoveSelectionValueDown_Click);
            // 
            // buttonMoveSelectionValueUp
            // 
            this.buttonMoveSelectionValueUp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonMoveSelectionValueUp.AutoSize = true;
            this.buttonMoveSelectionValueUp.Location = new System.Drawing.Point(233, 177);
            this.buttonMoveSelectionValueUp.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.buttonMoveSelectionValueUp.Name = "buttonMoveSelectionValueUp";
            this.buttonMoveSelectionValueUp.Size = new System.Drawing.Size(88, 27);
            this.buttonMoveSelectionValueUp.TabIndex = 21;
            this.buttonMoveSelectionValueUp.Values.DropDownArrowColor = System.Drawing.Color.Empty;
            this.buttonMoveSelectionValueUp.Values.Text = "Move Up";
            this.buttonMoveSelectionValueUp.Click += new System.EventHandler(this.buttonMoveSelectionValueUp_Click);
            // 
            // buttonDeleteSelectionValue
            // 
            this.buttonDeleteSelectionValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonDeleteSelectionValue.AutoSize = true;
            this.buttonDeleteSelectionValue.Location = new System.Drawing.Point(233, 88);
            this.buttonDeleteSelectionValue.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.buttonDeleteSelectionValue.Name = "buttonDeleteSelectionValue";
            this.buttonDeleteSelectionValue.Size = new System.Drawing.Size(88, 27);
            this.buttonDeleteSelectionValue.TabIndex = 20;
            this.buttonDeleteSelectionValue.Values.DropDownArrowColor = System.Drawing.Color.Empty;
            this.buttonDeleteSelectionValue.Values.Text = "Delete";
            this.buttonDeleteSelectionValue.Click += new System.EventHandler(this.buttonDeleteSelectionValue_Click);
            // 
            // buttonEditSelectionValue
            // 
            this.buttonEditSelectionValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonEditSelectionValue.AutoSize = true;
            this.buttonEditSelectionValue.Location = new System.Drawing.Point(233, 54);
            this.buttonEditSelectionValue.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.buttonEditSelectionValue.Name = "buttonEditSelectionValue";
            this.buttonEditSelectionValue.Size = new System.Drawing.Size(88, 27);
            this.buttonEditSelectionValue.TabIndex = 19;
            this.buttonEditSelectionValue.Values.DropDownArrowColor = System.Drawing.Color.Empty;
            this.buttonEditSelectionValue.Values.Text = "Edit";
            this.buttonEditSelectionValue.Click += new System.EventHandler(this.buttonEditSelectionValue_Click);
            // 
            // buttonAddSelectionValue
            // 
            this.buttonAddSelectionValue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonAddSelectionValue.AutoSize = true;
            this.buttonAddSelectionValue.Location = new System.Drawing.Point(233, 21);
            this.buttonAddSelectionValue.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.buttonAddSelectionValue.Name = "buttonAddSelectionValue";
            this.buttonAddSelectionValue.Size = new System.Drawing.Size(88, 27);
            this.buttonAddSelectionValue.TabIndex = 18;
            this.buttonAddSelectionValue.Values.DropDownArrowColor = System.Drawing.Color.Empty;
            this.buttonAddSelectionValue.Values.Text = "Add";
            this.buttonAddSelectionValue.Click += new System.EventHandler(this.buttonAddSelectionValue_Click);
            // 
            // SelectionFieldsManager
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.ClientSize = new System.Drawing.Size(596, 387);
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "SelectionFieldsManager";
            ((System.ComponentModel.ISupportInitialize)(this.panelMiddle)).EndInit();
            this.panelMiddle.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelBottomLeft)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private KryptonButton buttonDeleteSelectionField;
        private KryptonButton buttonEditSelectionField;
        private KryptonButton buttonAddSelectionField;
        private ListView listViewPickLists;
        private ColumnHeader columnHeaderID;
        private ColumnHeader columnHeaderPickList;
        private GroupBox groupBox2;
        private GroupBox groupBox1;
        private Panel panel2;
        private Panel panel3;
        private KryptonButton buttonMoveSelectionValueDown;
        private KryptonButton buttonMoveSelectionValueUp;
        private KryptonButton buttonDeleteSelectionValue;
        private KryptonButton buttonEditSelectionValue;
        private KryptonButton buttonAddSelectionValue;
        private ListView listViewSelectionValues;
        private ColumnHeader columnHeaderSelectionValueID;
        private ColumnHeader columnHeaderSelectionValue;
        private ColumnHeader columnHeaderSortOrder;
        private KryptonButton kryptonButtonSort;
    }
}
