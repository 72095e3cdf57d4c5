using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace TelreRo.TrainingManager.UserControls
{
	/// <summary>
	/// Defers the base mouse-down selection to the click, so a press on an existing multi-row
	/// selection can start a drag without losing it.
	/// </summary>
	public class KZDataGridView : Krypton.Toolkit.KryptonDataGridView
	{
		private bool mouseDownEventSkipped = false;
		private bool ctrlOrShiftKeyDown = false; // Used to allow ctrl- and shift-click multiple row selection.


		public KZDataGridView()
		{
		}

		// Allow selection of row when right-clicked before displaying context menu.
		protected override void OnMouseDown(MouseEventArgs e)
		{
			// In order to prevent double selection, we intercept the event before the base class
			// can process it and perform some custom single-selection logic.
			
			
			// Test for out of range hit test i.e. a click below the highest row.
			DataGridView.HitTestInfo hit = HitTest(e.X, e.Y); 
			// With Ctrl or Shift held, or when the press is outside any row, the base class does
			// its usual selection.
			if (hit.RowIndex < 0 || ctrlOrShiftKeyDown)
			{
				// Let the base event handle the deafult behaviour.
				this.mouseDownEventSkipped = false;
				base.OnMouseDown(e);
				return;
			}

			// Right click.
			if ((e.Button == MouseButtons.Right && this.SelectedRows.Count == 1)
				// Left click with one or no rows selected i.e. not ctrl-clicked or shift-clicked.
				|| (e.Button == MouseButtons.Left && this.SelectedRows.Count <= 1))
			{
				// A right-click with several rows selected keeps them selected, so the context
				// menu acts on all of them.
				selectRowUnderMouse(e);
			}
			
			// For performance, defer the clearing and selection of rows,
			// since it significantly improves performance on selection of multiple rows (left-clicked),
			// or on double-click of a single row.
			if ((e.Clicks > 1 && this.SelectedRows.Count <= 1)
				|| e.Button != MouseButtons.Left)
			{
				
				// Double-clicks on one row and non-left buttons are not deferred.
				this.mouseDownEventSkipped = false;
				base.OnMouseDown(e);
				return;
			}

			// A left press waits here. OnMouseClick replays it if the button is released, and a
			// drag begins in OnMouseMove first.
			this.mouseDownEventSkipped = true;
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			if (this.mouseDownEventSkipped)
			{
				this.mouseDownEventSkipped = false;
				// Mouse-down is replayed with the click arguments to apply the deferred selection.
				base.OnMouseDown(e); // Do the clear and select we deferred earlier on.
			}
			base.OnMouseClick(e);
		}


		protected override void OnMouseMove(MouseEventArgs e)
		{
			try
			{
				if (e.Button == MouseButtons.Left) // Drag operation.
				{
					DataGridView.HitTestInfo hit = HitTest(e.X, e.Y);
					if (hit.RowIndex >= 0)
					{
						if (this.SelectedRows.Count > 1)
						{
							// DoDragDrop blocks until the drop ends.
							this.DoDragDrop(new DataObject(this.SelectedRows), DragDropEffects.All);
						}
						else if (this.SelectedRows.Count == 1)
						{
							// Drag the row under the mouse, not the row with the focus rect.
							this.DoDragDrop(new DataObject(this.Rows[hit.RowIndex]), DragDropEffects.All);
						}
					}
				}
				base.OnMouseMove(e);
			}
			catch (ArgumentOutOfRangeException)
			{
				// Don't allow drag scrolling to change and re-acquire the mouse coordinates.
				return;
			}
		}

		protected override void OnKeyDown(KeyEventArgs e)
		{
			// Allow ctrl-click and shift-click to select multiple rows, releasing
			// the 'ctrlOrShiftKeyDown' variable to prevent the standard selection behaviour.
			if (e.KeyCode == Keys.ControlKey || e.KeyCode == Keys.ShiftKey)
			{
				ctrlOrShiftKeyDown = true;
			}
			base.OnKeyDown(e);
		}

		protected override void OnKeyUp(KeyEventArgs e)
		{
			// If neither control nor shift are pressed, any click event will result in selecting
			// the row with the mouse, even if the row was already selected.
			if (e.KeyCode == Keys.ControlKey || e.KeyCode == Keys.ShiftKey)
			{
				ctrlOrShiftKeyDown = false;
			}
			base.OnKeyUp(e);
		}

		#region Utility methods

		private IDataObject getDataObject()
		{
			return (new DataObject(this.SelectedRows));
		}
		
		private void selectRowUnderMouse(MouseEventArgs e)
		{
			DataGridView.HitTestInfo hit = HitTest(e.X, e.Y);
			
			// Clear and select row only if not clicked on a column heading or in the empty
			// cell area below all the rows. Otherwise it clears all the rows for some reason.
			if (hit.Type == DataGridViewHitTestType.Cell)
			{
                if (!ctrlOrShiftKeyDown)
                {
                    this.ClearSelection();
                }
				// Selected is set after CurrentCell, so the row stays selected whatever the
				// current-cell change did.
				this.CurrentCell = this.Rows[hit.RowIndex].Cells[hit.ColumnIndex];
                this.Rows[hit.RowIndex].Selected = true;
            }
		}

		/// <summary>
		/// Returns an int array of the first column IDs or the column matching the optional 'IDColumnName' string.
		/// Rows that contain the 'System.DBNull' value are not included in the resulting array.
		/// </summary>
		/// <returns>int[]</returns>
		public int[] SelectedRowIDs(string IDColumnName)
		{
			if (string.IsNullOrEmpty(IDColumnName))
			{
				// A null or empty name falls back to the first column.
				IDColumnName = this.Columns[0].Name;
			}

			DataGridViewSelectedRowCollection rows = this.SelectedRows;
			// For example, if 5 rows are selected and 2 hold DBNull, the array is cut to 3. Order
			// follows SelectedRows.
			int[] retVal = new int[rows.Count]; // Will be truncated after the loop.
			int i = 0;
			foreach (DataGridViewRow row in rows)
			{
				// The grid may contain drop-down combo boxes for aggregate grids.
				// If these selected values are null (which is quite plausible), 
				// we must skip conversion to int lest the value error out.
				if (row.DataBoundItem != null && ((DataRowView)row.DataBoundItem)[IDColumnName] != System.DBNull.Value)
				{
					// Bound items must be DataRowView, or the cast throws.
					retVal[i] = Convert.ToInt32(((DataRowView)row.DataBoundItem)[IDColumnName]);
					i++;
				}
			}

			Array.Resize(ref retVal, i);
			return retVal;
		}
		#endregion // utility methods
	} // KZDataGridView
} // namespace
