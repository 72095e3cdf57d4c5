/*
 * Lets the user choose which fields appear as columns in one saved grid. The constructor lists the
 * fields recorded for the given record type, sorted by label and minus some excluded ones. It
 * checks each field that already has a UserGridColumns row for the grid. On OK,
 * saveColumnSelections compares each checkbox with the stored rows, deleting rows for cleared
 * boxes and adding rows for newly checked ones, and the dialog then closes with OK.
 */
using System;
using System.Windows.Forms;
using Krypton;
using Krypton.Toolkit;
using System.ComponentModel;
using TelreRo.Common;
using TelreRo.Common.Forms;
using TelreRo.Common.Forms.Controls;
using TelreRo.TrainingManager.BLL;

namespace TelreRo.TrainingManager.Forms
{
	/// <summary>
	/// Summary description for SelectColumns.
	/// </summary>
	public class SelectColumns : ThreePanelFormBase
	{
		#region Members
		private string recordtype;
		private int gridID;
		/// <summary>
		/// Highest ColumnOrder seen for the grid; it starts at zero and only grows, so new columns
		/// are numbered after existing ones.
		/// </summary>
		private int maxSortOrder;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ListView listViewColumns;
		private System.Windows.Forms.ColumnHeader columnHeaderFieldID;
		private System.Windows.Forms.ColumnHeader columnHeaderFieldLabel;
		#endregion

		public SelectColumns(string recordType, int gridId)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			RecordType = recordType;
			GridID = gridId;

			loadColumnNames();
		}

		#region Methods
		private void loadColumnNames()
		{
			listViewColumns.Items.Clear();

			Fields fields = new Fields();
			fields.Where.RecordType.Value = RecordType;
			fields.Where.RecordType.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
			if(fields.Query.Load())
			{
				// Sorts the loaded rows in memory so the list shows fields alphabetically by
				// label.
				fields.Sort = Fields.ColumnNames.FieldLabel + " ASC";
				if(fields.RowCount > 0)
				{
					do
					{
						// Inside a do-while, continue jumps to the MoveNext condition, so skipped
						// fields still advance the cursor. Byte fields are left out for record
						// types containing Courses or Personnel, Trainer for TranscriptView, and
						// version, effective-date and document fields for Courses.
						if ((RecordType.Contains("Courses") || RecordType.Contains("Personnel")) && fields.FieldType == "System.Byte")
						{
							continue;
						}
						if (RecordType.Contains("TranscriptView") && fields.FieldName == "Trainer")
						{
							continue;
						}
						if (RecordType.Contains("Courses") && 
							(fields.FieldName == Courses.ColumnNames.CourseVersion
							|| fields.FieldName == Courses.ColumnNames.EffectiveDate
							|| fields.FieldName.Contains("Document")))
						{
							continue;
						}

						// The item text holds the field ID, which saveColumnSelections parses back
						// with Convert.ToInt32; the label subitem becomes the stored column name.
						ListViewItem listViewItem = new ListViewItem(fields.FieldID.ToString());
						listViewItem.SubItems.Add(fields.FieldLabel);
						listViewColumns.Items.Add(listViewItem);
						listViewItem.Checked = isSelected(fields.FieldID);
					}
					while(fields.MoveNext());
				}
			}
		}

		private bool isSelected(int fieldID)
		{
			// Loads every UserGridColumns row and filters in memory, so grid 5 and field 12 match
			// rows with UserGrid_ID 5 and Field_ID 12. It runs once per listed field, both when
			// loading and again when saving.
			UserGridColumns userGridColumns = new UserGridColumns();
			if(userGridColumns.LoadAll())
			{
				userGridColumns.Filter = UserGridColumns.ColumnNames.UserGrid_ID + " = " + GridID.ToString() + " AND " + UserGridColumns.ColumnNames.Field_ID + " = " + fieldID.ToString();
				return userGridColumns.RowCount > 0;
			}

			return false;
		}
		#endregion
	
		#region Properties
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string RecordType
		{
			get
			{
				return recordtype;
			}
			set
			{
				recordtype = value;
			}
		}
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public int GridID
		{
			get
			{
				return gridID;
			}
			set
			{
				gridID = value;
			}
		}
		#endregion
	
		#region Private Methods
		private void saveColumnSelections()
		{
			// Read first so added columns follow existing ones; items whose checkbox matches the
			// stored state cause no writes.
			setMaxSortOrder();

			foreach(ListViewItem itemColumn in listViewColumns.Items)
			{
				int fieldID = Convert.ToInt32(itemColumn.Text);

				if(isSelected(fieldID))
				{
					if(itemColumn.Checked == false)
					{
						removeGridColumn(fieldID);
					}
				}
				else
				{
					if(itemColumn.Checked == true)
					{
						addGridColumn(fieldID, itemColumn.SubItems[1].Text);
					}
				}
			}
		}

		private void addGridColumn(int fieldID, string fieldLabel)
		{
			// Example: stored orders 1, 2 and 4 give a maximum of 4, so two newly checked fields
			// get 5 and 6; a grid with no columns starts at 1.
			maxSortOrder++;

			UserGridColumns userGridColumns = new UserGridColumns();
			userGridColumns.AddNew();

            userGridColumns.Field_ID = fieldID;
            userGridColumns.UserGrid_ID = GridID;
            userGridColumns.ColumnName = fieldLabel;
            userGridColumns.ColumnOrder = (short)maxSortOrder;
            userGridColumns.ColumnWidth = 100;
            userGridColumns.Save();
		}

		private void removeGridColumn(int fieldID)
		{
			UserGridColumns userGridColumns = new UserGridColumns();
			if(userGridColumns.LoadAll())
			{
				// Uses the same grid-and-field filter as isSelected; nothing is deleted when no
				// row matches.
				userGridColumns.Filter = UserGridColumns.ColumnNames.UserGrid_ID + " = " + GridID.ToString() + " AND " + UserGridColumns.ColumnNames.Field_ID + " = " + fieldID.ToString();
				if(userGridColumns.RowCount > 0)
				{
					userGridColumns.MarkAsDeleted();
					userGridColumns.Save();
				}
			}
		}

		private void setMaxSortOrder()
		{
			UserGridColumns userGridColumns = new UserGridColumns();
			if(userGridColumns.LoadAll())
			{
				userGridColumns.Filter = UserGridColumns.ColumnNames.UserGrid_ID + " = " + GridID.ToString();
				if(userGridColumns.RowCount > 0)
				{
					do
					{
						if(userGridColumns.ColumnOrder > maxSortOrder)
						{
							maxSortOrder = userGridColumns.ColumnOrder;
						}
					}
					while(userGridColumns.MoveNext());
				}
			}
		}
		#endregion
	
		#region Events
		private void buttonOk_Click(object sender, System.EventArgs e)
		{
			saveColumnSelections();
			this.DialogResult = DialogResult.OK;
		}
		#endregion

		#region Dispose
		/// <summary>
		/// Clean up any resources being used
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.listViewColumns = new System.Windows.Forms.ListView();
			this.columnHeaderFieldID = new System.Windows.Forms.ColumnHeader();
			this.columnHeaderFieldLabel = new System.Windows.Forms.ColumnHeader();
			((System.ComponentModel.ISupportInitialize)(this.panelMiddle)).BeginInit();
			this.panelMiddle.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.panelBottomLeft)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.panel1)).BeginInit();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// labelTitle
			// 
			this.labelTitle.Size = new System.Drawing.Size(275, 50);
			// 
			// buttonCancel
			// 
			this.buttonCancel.Values.ExtraText = "";
			this.buttonCancel.Values.Image = null;
			this.buttonCancel.Values.ImageStates.ImageCheckedNormal = null;
			this.buttonCancel.Values.ImageStates.ImageCheckedPressed = null;
			this.buttonCancel.Values.ImageStates.ImageCheckedTracking = null;
			this.buttonCancel.Values.Text = "Cancel";
			// 
			// buttonOk
			// 
			this.buttonOk.Values.ExtraText = "";
			this.buttonOk.Values.Image = null;
			this.buttonOk.Values.ImageStates.ImageCheckedNormal = null;
			this.buttonOk.Values.ImageStates.ImageCheckedPressed = null;
			this.buttonOk.Values.ImageStates.ImageCheckedTracking = null;
			this.buttonOk.Values.Text = "Ok";
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			// 
			// kryptonHeader1
			// 
			this.kryptonHeader1.HeaderStyle = Krypton.Toolkit.HeaderStyle.Primary;
			this.kryptonHeader1.Size = new System.Drawing.Size(275, 50);
			this.kryptonHeader1.Text = " Select the columns to display.";
			this.kryptonHeader1.Values.Description = " ";
			this.kryptonHeader1.Values.Heading = " Select the columns to display.";
			this.kryptonHeader1.Values.Image = null;
			// 
			// panelMiddle
			// 
			this.panelMiddle.Controls.Add(this.listViewColumns);
			this.panelMiddle.Size = new System.Drawing.Size(275, 303);
			// 
			// panelBottomLeft
			// 
			this.panelBottomLeft.Size = new System.Drawing.Size(97, 48);
			// 
			// panel1
			// 
			this.panel1.Location = new System.Drawing.Point(97, 2);
			// 
			// listViewColumns
			// 
			this.listViewColumns.CheckBoxes = true;
			this.listViewColumns.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeaderFieldID,
            this.columnHeaderFieldLabel});
			this.listViewColumns.Dock = System.Windows.Forms.DockStyle.Fill;
			this.listViewColumns.FullRowSelect = true;
			this.listViewColumns.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
			this.listViewColumns.Location = new System.Drawing.Point(0, 0);
			this.listViewColumns.Name = "listViewColumns";
			this.listViewColumns.Size = new System.Drawing.Size(275, 303);
			this.listViewColumns.TabIndex = 0;
			this.listViewColumns.UseCompatibleStateImageBehavior = false;
			this.listViewColumns.View = System.Windows.Forms.View.Details;
			// 
			// columnHeaderFieldID
			// 
			this.columnHeaderFieldID.Width = 20;
			// 
			// columnHeaderFieldLabel
			// 
			this.columnHeaderFieldLabel.Text = "Column Name";
			this.columnHeaderFieldLabel.Width = 200;
			// 
			// SelectColumns
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(275, 403);
			this.Name = "SelectColumns";
			this.ShowInTaskbar = false;
			this.Text = "Select Columns";
			((System.ComponentModel.ISupportInitialize)(this.panelMiddle)).EndInit();
			this.panelMiddle.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.panelBottomLeft)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.panel1)).EndInit();
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
