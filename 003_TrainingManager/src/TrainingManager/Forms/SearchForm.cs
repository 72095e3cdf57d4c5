/*
 * Lets the user pick rows from a read-only grid narrowed by a quick-search box. The grid is bound
 * to a DataView taken either from a BusinessEntity through DataSource or from a copy of a combo
 * box's table through ComboBoxSearchSource. Both paths upper-case every table column name and
 * apply the default filter, and the column-name methods upper-case their arguments the same way so
 * names still match. Each text change rebuilds the view's RowFilter from SearchFilter, then
 * refreshes the record count and column widths. A cell double-click closes the dialog with OK.
 */
using System;
using System.Windows.Forms;
using System.Data;
using Krypton;
using Krypton.Toolkit;
using System.ComponentModel;
using MyGeneration.dOOdads;
using TelreRo.Common;
using TelreRo.Common.Forms;
using TelreRo.Common.Forms.Controls;
using TelreRo.TrainingManager.BLL;
using TelreRo.TrainingManager.UserControls;

namespace TelreRo.TrainingManager.Forms
{
	public class SearchForm : ThreePanelFormBase
	{
		#region Members
		private KZComboBox comboBoxSearchSource;
		/// <summary>
		/// Stays null until DataSource is set; ComboBoxSearchSource checks it so a combo box never
		/// replaces data already bound from an entity.
		/// </summary>
		private BusinessEntity businessEntitySearchSource = null;
		private System.ComponentModel.IContainer components;
		private KZDataGridView kzDataGridViewSearch;
		private KryptonTextBox kryptonTextBoxSearch;
		private KryptonLabel kryptonLabel1;
		private KryptonLabel kryptonLabelRecordCount;
		/// <summary>
		/// Only read by setDefaultFilter, which runs from the two source setters, and by
		/// SearchFilter, so it must be set before a source to affect the initial filter.
		/// </summary>
		private bool hideEmptyRows = true;
		#endregion

		public SearchForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.MultiSelect = false;

			this.Load+=new EventHandler(SearchForm_Load);
			kzDataGridViewSearch.RowsAdded+=new DataGridViewRowsAddedEventHandler(kzDataGridViewSearch_RowsAdded);
			kzDataGridViewSearch.RowsRemoved+=new DataGridViewRowsRemovedEventHandler(kzDataGridViewSearch_RowsRemoved);
		}

		#region Methods
		/// <summary>
		/// The upper-cased property name is also used as the column's Name, which is how
		/// HideColumn, SetColumnHeader and SortGrid find the column later.
		/// </summary>
		public void AddColumn(string DataPropertyName, string ColumnHeaderText, bool visible)
		{
			DataGridViewColumn kzDataGridViewColumn;
			kzDataGridViewColumn = new DataGridViewTextBoxColumn();
			kzDataGridViewColumn.CellTemplate = new DataGridViewTextBoxCell();
			kzDataGridViewColumn.DataPropertyName = DataPropertyName.ToUpperInvariant();
			kzDataGridViewColumn.Name = DataPropertyName.ToUpperInvariant();
			kzDataGridViewColumn.HeaderText = ColumnHeaderText;
			kzDataGridViewColumn.Visible = visible;
			
			this.kzDataGridViewSearch.Columns.Add(kzDataGridViewColumn);
		}

		public void HideColumn(string ColumnName)
		{
			kzDataGridViewSearch.Columns[ColumnName.ToUpperInvariant()].Visible = false;
		}

		public void SetColumnHeader(string ColumnName, string HeaderText)
		{
			kzDataGridViewSearch.Columns[ColumnName.ToUpperInvariant()].HeaderText = HeaderText;
		}
		#endregion
	
		#region Properties
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string HeaderText
		{
			get
			{
				return this.kryptonHeader1.Text;
			}
			set
			{
				this.kryptonHeader1.Text = value;
			}
		}
		
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool MultiSelect
		{
			get
			{
				return kzDataGridViewSearch.MultiSelect;
			}
			set
			{
				kzDataGridViewSearch.MultiSelect = value;
			}
		}

		public void SortGrid(string SortColumn)
		{
			DataGridViewColumn kzDataGridViewColumn = this.kzDataGridViewSearch.Columns[SortColumn.ToUpperInvariant()];
			kzDataGridViewSearch.Sort(kzDataGridViewColumn, ListSortDirection.Ascending);
		}

		/// <summary>
		/// The whole expression is upper-cased to match the renamed table columns, so 'name desc'
		/// becomes 'NAME DESC'.
		/// </summary>
		public void SortData(string SortExpression)
		{
			((DataView)kzDataGridViewSearch.DataSource).Sort = SortExpression.ToUpperInvariant();
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool AutoGenerateColumns
		{
			get
			{
				return kzDataGridViewSearch.AutoGenerateColumns;
			}
			set
			{
				kzDataGridViewSearch.AutoGenerateColumns = value;
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public KZComboBox ComboBoxSearchSource
		{
			get
			{
				return comboBoxSearchSource;
			}
			set
			{
				this.comboBoxSearchSource = value;

				// Do not load the data source of the combo box over the binding source.
				if(DataSource == null)
				{
					// Binds a copy of the combo box's table, so renaming its columns and filtering
					// its rows leave the combo box's own data untouched.
					DataView dataView = new DataView(((DataView)((KryptonComboBox)comboBoxSearchSource).DataSource).Table.Copy());
					kzDataGridViewSearch.DataSource = dataView;
					foreach(DataColumn col in dataView.Table.Columns)
					{
						col.ColumnName = col.ColumnName.ToUpperInvariant();
					}
					setDefaultFilter();
				}
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public BusinessEntity DataSource
		{
			get
			{
				return businessEntitySearchSource;
			}
			set
			{
				this.businessEntitySearchSource = value;

				// Unlike the combo box path, no copy is made; the view is bound as DefaultView
				// returns it.
				DataView dataView = DataSource.DefaultView;
				kzDataGridViewSearch.DataSource = dataView;
				foreach(DataColumn col in dataView.Table.Columns)
				{
					col.ColumnName = col.ColumnName.ToUpperInvariant();
				}
				setDefaultFilter();
			}
		}

		public string SearchFilter
		{
			get
			{
				string filter = string.Empty;

				foreach(DataGridViewColumn colSearch in this.kzDataGridViewSearch.Columns)
				{
					// Only string columns are searched. The grid column's ValueType is used when
					// set, otherwise the type of the table column named by DataPropertyName, and a
					// column with neither is skipped.
					if((colSearch.ValueType ?? ((DataView)kzDataGridViewSearch.DataSource).Table.Columns[colSearch.DataPropertyName]?.DataType) == System.Type.GetType("System.String"))
					{
						filter += colSearch.DataPropertyName + " LIKE '%" + Utilities.EscapeSpecialCharactersFilter(kryptonTextBoxSearch.Text) + "%' OR ";
					}
				}

				// Drops the trailing ' OR ' and wraps the rest. Example: string columns NAME and
				// CODE, text ab and first column ID give (NAME LIKE '%ab%' OR CODE LIKE '%ab%')
				// AND ID > 0. With no string column the result is empty, which clears the
				// RowFilter, including the zero check.
				if(filter.Length >= 4)
				{
					filter = "(" + filter.Substring(0, filter.Length - 4) + ")";

					if(HideEmptyRows)
					{
						filter += " AND " + kzDataGridViewSearch.Columns[0].DataPropertyName + " > 0";
					}
				}
				return filter;
			}
		}

		public int[] SelectedIDs
		{
			get
			{
				return kzDataGridViewSearch.SelectedRowIDs(string.Empty);
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public bool HideEmptyRows
		{
			get
			{
				return hideEmptyRows;
			}
			set
			{
				hideEmptyRows = value;
			}
		}

		#endregion

		#region Private Methods
		private void setDefaultFilter()
		{
			// Reads Columns[0], so the grid needs at least one column at bind time; that column's
			// values are compared against zero, and the column is then hidden.
			if(HideEmptyRows)
			{
				((DataView)kzDataGridViewSearch.DataSource).RowFilter = kzDataGridViewSearch.Columns[0].DataPropertyName + " > 0";
				kzDataGridViewSearch.Columns[0].Visible = false;
			}
		}

		private void filterGridView()
		{
			((DataView)kzDataGridViewSearch.DataSource).RowFilter = SearchFilter;
			updateRowCount();
			FillColumnsEvenly();
		}

		private void FillColumnsEvenly()
		{
			if(kzDataGridViewSearch.ColumnCount == 0)
			{
				return;
			}

			// Columns are first sized to displayed cells, and the last visible column fills the
			// remaining width. Any column still under 30 pixels, for example one sized to 22, gets
			// AutoSizeMode None so that a fixed 75-pixel width takes hold.
			int blankWidth = 30;
			int minColumnWidth = 75;
			kzDataGridViewSearch.AutoResizeColumns(DataGridViewAutoSizeColumnsMode.DisplayedCells);
			DataGridViewColumn lastColumn = kzDataGridViewSearch.Columns.GetLastColumn(DataGridViewElementStates.Visible, DataGridViewElementStates.None);
			if(lastColumn != null) lastColumn.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
			foreach(DataGridViewColumn col in kzDataGridViewSearch.Columns)
			{
				if(col.Width < blankWidth)
				{
					col.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
					col.Width = minColumnWidth;
				}
			}
		}

		private void updateRowCount()
		{
			// After filtering, this counts only the rows that pass RowFilter; user row adding is
			// off, so no new-row placeholder is counted.
			kryptonLabelRecordCount.Text = "Record Count: " + kzDataGridViewSearch.Rows.Count.ToString();
		}
		#endregion

		#region Events
		private void SearchForm_Load(object sender, EventArgs e)
		{
			updateRowCount();
			// The first row is not left preselected, and columns are sized only when there is data
			// to measure.
			if(this.kzDataGridViewSearch.Rows.Count > 0)
			{
				this.kzDataGridViewSearch.Rows[0].Selected = false;
				FillColumnsEvenly();
			}
		}

		/// <summary>
		/// This handler and the RowsAdded one keep the label in step as binding or filtering
		/// changes the grid's rows.
		/// </summary>
		private void kzDataGridViewSearch_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
		{
			updateRowCount();
		}

		private void kzDataGridViewSearch_RowsAdded(object sender, DataGridViewRowsAddedEventArgs e)
		{
			updateRowCount();
		}

		private void kryptonTextBoxSearch_TextChanged(object sender, EventArgs e)
		{
			filterGridView();
		}

		private void kzDataGridView1_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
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
			kryptonTextBoxSearch = new KryptonTextBox();
			kryptonLabel1 = new KryptonLabel();
			kryptonLabelRecordCount = new KryptonLabel();
			kzDataGridViewSearch = new KZDataGridView();
			((ISupportInitialize)(panelMiddle)).BeginInit();
			panelMiddle.SuspendLayout();
			((ISupportInitialize)(panelBottomLeft)).BeginInit();
			panelBottomLeft.SuspendLayout();
			((ISupportInitialize)(panel1)).BeginInit();
			panel1.SuspendLayout();
			((ISupportInitialize)(kzDataGridViewSearch)).BeginInit();
			SuspendLayout();
			// 
			// labelTitle
			// 
			this.labelTitle.Size = new System.Drawing.Size(574, 50);
			this.labelTitle.Values.Text = "This is a long text title in the example.  This is a long text title in the example.  ";
			// 
			// buttonCancel
			// 
			this.buttonCancel.TabIndex = 1;
			this.buttonCancel.Values.Text = "Cancel";
			// 
			// buttonOk
			// 
			this.buttonOk.TabIndex = 0;
			this.buttonOk.Values.Text = "OK";
			// 
			// kryptonHeader1
			// 
			this.kryptonHeader1.HeaderStyle = Krypton.Toolkit.HeaderStyle.Primary;
			this.kryptonHeader1.Size = new System.Drawing.Size(574, 50);
			this.kryptonHeader1.Values.Description = " ";
			this.kryptonHeader1.Values.Heading = "Search Selection Field Values";
			this.kryptonHeader1.Values.Image = global::TrainingManagerWindows.Properties.Resources.magnifier32;
			// 
			// panelMiddle
			// 
			this.panelMiddle.Controls.Add(this.kryptonLabel1);
			this.panelMiddle.Controls.Add(this.kryptonTextBoxSearch);
			this.panelMiddle.Controls.Add(this.kzDataGridViewSearch);
			this.panelMiddle.Size = new System.Drawing.Size(574, 369);
			this.panelMiddle.TabIndex = 0;
			// 
			// panelBottomLeft
			// 
			this.panelBottomLeft.Controls.Add(this.kryptonLabelRecordCount);
			this.panelBottomLeft.Size = new System.Drawing.Size(396, 48);
			// 
			// panel1
			// 
			this.panel1.Location = new System.Drawing.Point(396, 2);
			// 
			// kryptonTextBoxSearch
			// 
			this.kryptonTextBoxSearch.Location = new System.Drawing.Point(100, 18);
			this.kryptonTextBoxSearch.Name = "kryptonTextBoxSearch";
			this.kryptonTextBoxSearch.Size = new System.Drawing.Size(269, 20);
			this.kryptonTextBoxSearch.TabIndex = 0;
			this.kryptonTextBoxSearch.TextChanged += new System.EventHandler(this.kryptonTextBoxSearch_TextChanged);
			// 
			// kryptonLabel1
			// 
			this.kryptonLabel1.Location = new System.Drawing.Point(13, 21);
			this.kryptonLabel1.Name = "kryptonLabel1";
			this.kryptonLabel1.Size = new System.Drawing.Size(81, 16);
			this.kryptonLabel1.TabIndex = 2;
			this.kryptonLabel1.Values.Text = "Quick Search:";
			// 
			// kryptonLabelRecordCount
			// 
			this.kryptonLabelRecordCount.Location = new System.Drawing.Point(13, 14);
			this.kryptonLabelRecordCount.Name = "kryptonLabelRecordCount";
			this.kryptonLabelRecordCount.Size = new System.Drawing.Size(83, 16);
			this.kryptonLabelRecordCount.TabIndex = 3;
			this.kryptonLabelRecordCount.Values.Text = "Record Count:";
			// 
			// kzDataGridViewSearch
			// 
			this.kzDataGridViewSearch.AllowUserToAddRows = false;
			this.kzDataGridViewSearch.AllowUserToDeleteRows = false;
			this.kzDataGridViewSearch.AllowUserToResizeRows = false;
            this.kzDataGridViewSearch.Anchor = ((System.Windows.Forms.AnchorStyles) ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
			this.kzDataGridViewSearch.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
			this.kzDataGridViewSearch.Location = new System.Drawing.Point(12, 54);
			this.kzDataGridViewSearch.Name = "kzDataGridViewSearch";
			this.kzDataGridViewSearch.RowHeadersVisible = false;
			this.kzDataGridViewSearch.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			this.kzDataGridViewSearch.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
			this.kzDataGridViewSearch.Size = new System.Drawing.Size(550, 309);
			this.kzDataGridViewSearch.StateNormal.Background.Color1 = System.Drawing.SystemColors.ControlLightLight;
			this.kzDataGridViewSearch.StateNormal.Background.Color2 = System.Drawing.SystemColors.ControlLightLight;
			this.kzDataGridViewSearch.StateNormal.Background.ColorStyle = Krypton.Toolkit.PaletteColorStyle.Switch25;
			this.kzDataGridViewSearch.TabIndex = 1;
			this.kzDataGridViewSearch.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.kzDataGridView1_CellDoubleClick);
			// 
			// SearchForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(574, 469);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Sizable;
			this.Name = "SearchForm";
			this.Text = "Training Manager";
			((ISupportInitialize)(panelMiddle)).EndInit();
			panelMiddle.ResumeLayout(false);
			panelMiddle.PerformLayout();
			((ISupportInitialize)(panelBottomLeft)).EndInit();
			panelBottomLeft.ResumeLayout(false);
			panelBottomLeft.PerformLayout();
			((ISupportInitialize)(panel1)).EndInit();
			panel1.ResumeLayout(false);
			panel1.PerformLayout();
			((ISupportInitialize)(kzDataGridViewSearch)).EndInit();
			ResumeLayout(false);

		}
		#endregion
	}
}
