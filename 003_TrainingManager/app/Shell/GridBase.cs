/*
 * A read-only, full-row-select list that hosts a KZDataGridView and turns user actions into
 * events. Double-click or Enter raises ItemClicked; the context menu and the Delete key raise the
 * New, Copy-to-New and Delete events; Ctrl+F raises BeginSearchRequested. SetColumns builds the
 * visible columns from the saved column choice, and MapColumnsToView re-points them at the bound
 * list's property names whenever the data source changes. Row-count changes reported by several
 * grid and list events are merged into one posted RowCountChanged.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using MyGeneration.dOOdads;
using TelreRo.Common.Export;
using TelreRo.TrainingManager.BLL;
using TelreRo.TrainingManager.Forms;

namespace TelreRo.TrainingManager.UserControls
{
    /// <summary>Base of the lists: a KZDataGridView with the columns chosen for GridID (UserGridColumns) and a context menu.</summary>
    public class GridBase : UserControl
    {
        private readonly KZDataGridView gridView = new()
        {
            Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
            SelectionMode = DataGridViewSelectionMode.FullRowSelect, RowHeadersVisible = false, AutoGenerateColumns = false
        };
        private readonly ContextMenuStrip contextMenu = new();
        private readonly ToolStripMenuItem menuNew = new(), menuCopyToNew = new(), menuDelete = new("Delete");

        /// <summary>
        /// Senders are not always this control: ItemClicked passes the DataRowView,
        /// DeleteItemClicked passes the SelectedRows collection, and RowCountChanged passes the
        /// boxed row count.
        /// </summary>
        public event EventHandler ItemClicked, NewItemClicked, CopyToNewItemClicked, DeleteItemClicked, RowCountChanged, BeginSearchRequested;

        public GridBase()
        {
            // Copy to New stays hidden until a host sets IncludeCopyToNewContextMenu.
            menuCopyToNew.Visible = false;
            menuNew.Click += (s, e) => NewItemClicked?.Invoke(this, e);
            menuCopyToNew.Click += (s, e) => CopyToNewItemClicked?.Invoke(this, e);
            menuDelete.Click += (s, e) => DeleteItemClicked?.Invoke(gridView.SelectedRows, e);
            contextMenu.Items.AddRange(new ToolStripItem[] { menuNew, menuCopyToNew, menuDelete, new ToolStripSeparator(),
                new ToolStripMenuItem("Select Columns...", null, (s, e) => SelectColumns()), new ToolStripMenuItem("Export...", null, (s, e) => ExportData()) });
            contextMenu.Opening += (s, e) =>
            {
                menuNew.Text = "New " + GridItemType;
                menuCopyToNew.Text = "Copy to New " + GridItemType;
                // Copy and Delete need a selected row; New is always enabled.
                menuCopyToNew.Enabled = menuDelete.Enabled = gridView.SelectedRows.Count > 0;
            };
            gridView.ContextMenuStrip = contextMenu;
            gridView.DoubleClick += (s, e) => RaiseItemClicked();
            gridView.KeyDown += GridView_KeyDown;
            gridView.DataBindingComplete += (s, e) => RaiseRowCountChanged();
            gridView.RowsAdded += (s, e) => RaiseRowCountChanged();
            gridView.RowsRemoved += (s, e) => RaiseRowCountChanged();
            // Mono re-lists the rows of a changed sorted view without RowsAdded: the count follows the bound list too
            gridView.DataSourceChanged += (s, e) =>
            {
                // This runs before the list is rehooked, so columns built earlier by SetColumns
                // match the new source's property names.
                MapColumnsToView();
                // The old list is unhooked first, so a replaced source stops raising counts for
                // this grid.
                if (boundList != null) boundList.ListChanged -= BoundList_ListChanged;
                if ((boundList = ListBindingHelper.GetList(gridView.DataSource) as IBindingList) != null) boundList.ListChanged += BoundList_ListChanged;
            };
            Controls.Add(gridView);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public KZDataGridView GridView => gridView;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object DataSource
        {
            get => gridView.DataSource;
            set => gridView.DataSource = value;
        }

        public int GridID { get; set; } = -1;
        public string GridItemType { get; set; } = "Item";
        public string RecordType { get; set; } = "Record";

        public bool IncludeDefaultContextMenu
        {
            get => gridView.ContextMenuStrip == contextMenu;
            // Turning it on restores the default menu only when no menu is set, so a host's own
            // menu is kept; turning it off removes only the default menu.
            set
            {
                if (!value && gridView.ContextMenuStrip == contextMenu) gridView.ContextMenuStrip = null;
                else if (value && gridView.ContextMenuStrip == null) gridView.ContextMenuStrip = contextMenu;
            }
        }

        public bool IncludeCopyToNewContextMenu { get => menuCopyToNew.Visible; set => menuCopyToNew.Visible = value; }

        /// <summary>Shows the columns chosen for this grid (UserGridColumns of GridID, in their order); all columns when none are chosen.</summary>
        public void SetColumns()
        {
            var chosen = new UserGridColumns();
            chosen.Where.UserGrid_ID.Value = GridID;
            chosen.Where.UserGrid_ID.Operator = WhereParameter.Operand.Equal;
            chosen.Query.AddOrderBy(UserGridColumns.ColumnNames.ColumnOrder, WhereParameter.Dir.ASC);
            gridView.Columns.Clear();
            gridView.AutoGenerateColumns = !chosen.Query.Load() || chosen.RowCount == 0;
            if (gridView.AutoGenerateColumns)
                return;
            var fields = new Fields();
            fields.LoadAll();
            // The body reads the current row before the first MoveNext, so the first chosen row is
            // used as loaded, and RowCount is known to be above zero here.
            do
            {
                fields.Filter = Fields.ColumnNames.FieldID + " = " + chosen.Field_ID;
                // A chosen column whose field no longer exists is skipped instead of being added
                // blank.
                if (fields.RowCount > 0)
                    gridView.Columns.Add(new DataGridViewTextBoxColumn
                    {
                        Name = fields.FieldName, DataPropertyName = fields.FieldName, HeaderText = chosen.ColumnName,
                        Width = chosen.ColumnWidth, SortMode = DataGridViewColumnSortMode.Automatic
                    });
            } while (chosen.MoveNext());
            MapColumnsToView();
        }

        /// <summary>The Fields names are mixed case, the views' columns upper case: Mono sorts only by the exact name.</summary>
        private void MapColumnsToView()
        {
            var properties = ListBindingHelper.GetListItemProperties(gridView.DataSource);
            foreach (DataGridViewColumn column in gridView.Columns)
                column.DataPropertyName = properties.Find(column.DataPropertyName, true)?.Name ?? column.DataPropertyName;
        }

        public void FillColumnsEvenly()
        {
            gridView.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
        }

        /// <summary>Saves the rows shown to a CSV file the user picks.</summary>
        public void ExportData()
        {
            // Only table-backed sources can be exported. DataView.ToTable copies the rows the view
            // shows, in its sort and filter; any other source returns without a dialog.
            DataTable table = DataSource switch
            {
                DataTable t => t,
                DataView v => v.ToTable(),
                BindingSource { List: DataView v } => v.ToTable(),
                _ => null
            };
            if (table == null) return;
            using var dialog = new SaveFileDialog { Filter = "CSV files (*.csv)|*.csv", FileName = GridItemType + ".csv" };
            if (dialog.ShowDialog() == DialogResult.OK)
                new Export("Win").ExportDetails(table, ExportFormat.CSV, dialog.FileName);
        }

        private void SelectColumns()
        {
            using var form = new SelectColumns(RecordType, GridID);
            if (form.ShowDialog() == DialogResult.OK)
                SetColumns();
        }

        private void RaiseItemClicked()
        {
            // Nothing is raised when there is no current row or when the row is not a DataRowView.
            if (gridView.CurrentRow?.DataBoundItem is DataRowView row)
                ItemClicked?.Invoke(row, EventArgs.Empty);
        }

        /// <summary>
        /// countPending is true while a count raise is queued; boundList is the IBindingList behind
        /// the current data source, or null when there is none.
        /// </summary>
        private bool countPending;
        private IBindingList boundList;

        private void BoundList_ListChanged(object sender, ListChangedEventArgs e) => RaiseRowCountChanged();

        /// <summary>Tells the count once a burst of row changes is over (Mono removes and re-adds rows while it binds).</summary>
        private void RaiseRowCountChanged()
        {
            // BeginInvoke needs a window handle, so before the grid has one the count is raised at
            // once.
            if (!gridView.IsHandleCreated)
                RowCountChanged?.Invoke(gridView.RowCount, EventArgs.Empty);
            else if (!countPending)
            {
                // Later calls made while a raise is queued are dropped: binding fires
                // DataBindingComplete plus many RowsAdded and ListChanged events, yet
                // RowCountChanged is raised once, with RowCount read when the queued call runs.
                countPending = true;
                // The flag is cleared before raising, so changes made by handlers queue a fresh
                // raise.
                gridView.BeginInvoke((Action)(() => { countPending = false; RowCountChanged?.Invoke(gridView.RowCount, EventArgs.Empty); }));
            }
        }

        private void GridView_KeyDown(object sender, KeyEventArgs e)
        {
            // Setting Handled stops the grid from also moving to the next row on Enter; Delete is
            // passed on unhandled.
            if (e.KeyCode == Keys.Enter) { RaiseItemClicked(); e.Handled = true; }
            else if (e.KeyCode == Keys.Delete) DeleteItemClicked?.Invoke(gridView.SelectedRows, e);
            else if (e.KeyCode == Keys.F && e.Control) BeginSearchRequested?.Invoke(this, e);
        }
    }
}
