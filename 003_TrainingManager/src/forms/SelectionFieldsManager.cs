/*
 * Lets the user maintain the non-system pick lists ("selection fields") and the values in each
 * one. The left list shows the pick lists; selecting one loads its values, ordered by SortValue,
 * into the right list, and every add, edit, delete, move or sort writes through PickList or
 * PickListValues objects and then reloads that list. Value edits and deletes first go through
 * confirmChange, which counts referencing records for pick lists 2, 3 and 5. Application.Idle
 * keeps an item selected in each list and sets button state. On close the form unhooks its
 * static-event handlers and raises its own JobRolesChanged if PickListValues reported a job role
 * change meanwhile.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.Data;
using Krypton.Toolkit;
using Core.KZLibrary3.BLL;
using Core.KZLibrary3.DAL;
using MyGeneration.dOOdads;
using System.Windows.Forms;
using TelreRo.Common.Forms;
using TelreRo.TrainingManager.BLL;
using TelreRo.TrainingManager.DAL;

#endregion

namespace TelreRo.TrainingManager.Forms
{
    public partial class SelectionFieldsManager : TelreRo.Common.Forms.ThreePanelFormBase
    {
        /// <summary>
        /// Pick list ID that loadPickLists preselects. It is 0 when the parameterless constructor
        /// is used. If no listed pick list has this ID, the first row is selected instead.
        /// </summary>
        private int pickListID;

        /// <summary>
        /// InitializeComponent must run before loadPickLists, because it creates the list views
        /// being filled. Both Idle and JobRolesChanged are static events that keep a reference to
        /// this form until FormClosed removes the handlers.
        /// </summary>
        public SelectionFieldsManager() : base()
        {
            InitializeComponent();
            loadPickLists();
            this.FormClosed += SelectionFieldsManager_FormClosed;
            PickListValues.JobRolesChanged += PickListValues_JobRolesChanged;
            Application.Idle += Application_Idle;
        }

        public SelectionFieldsManager(int PickListID)
        {
            // Set before loadPickLists so the matching row can be preselected while the list is
            // filled.
            pickListID = PickListID;
            InitializeComponent();
            loadPickLists();
            this.FormClosed += SelectionFieldsManager_FormClosed;
            PickListValues.JobRolesChanged += PickListValues_JobRolesChanged;
            Application.Idle += Application_Idle;
        }

        #region Events

        private void buttonAddSelectionValue_Click(object sender, EventArgs e)
        {
            try
            {
                // The new value is appended with SortValue equal to the current item count. For
                // example, four values sorted 0..3 give the new one 4. It is then reselected by
                // that same number used as a list index, which is the new row when existing sort
                // values run 0..n-1. This requires a selected pick list, because
                // selectedPickListID reads SelectedItems[0].
                using (SelectionFieldValue sfv = new SelectionFieldValue())
                {
                    sfv.ShowDialog();

                    // Cancelling or entering empty text saves nothing.
                    if (sfv.DialogResult == DialogResult.OK && sfv.SelectionFieldValueText.Length > 0)
                    {
                        PickListValues pickListValues = new PickListValues();
                        pickListValues.AddNew();
                        pickListValues.DisplayText = sfv.SelectionFieldValueText;
                        pickListValues.SortValue = listViewSelectionValues.Items.Count;
                        pickListValues.PickList_ID = this.selectedPickListID;
                        pickListValues.Save();

                        // Reload pick list values
                        loadSelectionValues(this.selectedPickListID);
                        selectSelectionValueByIndex(pickListValues.SortValue, listViewSelectionValues);
                    }
                }
            }
            catch (TrainingRecordAccessDeniedException)
            {
                Authorization.DisplayAccessDeniedMessage();
            }
        }

        // Load selection value list
        private void loadSelectionValues(int pickListID)
        {
            // Load pick list values
            listViewSelectionValues.Items.Clear();
            // The list is cleared before BeginUpdate. EndUpdate at the end repaints once, after
            // all rows are added.
            listViewSelectionValues.BeginUpdate();

            PickListValues pickListValues = new PickListValues();
            pickListValues.Where.PickList_ID.Value = pickListID;
            pickListValues.Where.PickList_ID.Operator = WhereParameter.Operand.Equal;
            pickListValues.Query.Load();
            // Applied after Load, so it orders the rows already fetched, and the MoveNext walk
            // below follows SortValue order.
            pickListValues.Sort = "SortValue ASC";

            // The do/while reads the current row before testing MoveNext, so an empty result must
            // be skipped here.
            if (pickListValues.RowCount > 0)
            {
                do
                {
                    // Column layout: Text holds the ID (hidden, width 0), SubItems[1] holds
                    // SortValue as text (hidden), and SubItems[2] holds the display text.
                    // selectedPickListValueID and selectedPickListValueText depend on this layout.
                    ListViewItem Lh = new ListViewItem();
                    Lh.Text = pickListValues.PickListValueID.ToString();
                    Lh.SubItems.Add(pickListValues.s_SortValue);
                    Lh.SubItems.Add(pickListValues.DisplayText);
                    listViewSelectionValues.Items.Add(Lh);
                }
                while (pickListValues.MoveNext());
            }
            listViewSelectionValues.EndUpdate();
        }

        #endregion

        private void listViewPickLists_SelectedIndexChanged(object sender, EventArgs e)
        {
            // A pick list is reloaded only while one is selected. When the selection is cleared,
            // the values already shown are left in place.
            if (listViewPickLists.SelectedItems.Count > 0)
            {
                loadSelectionValues(this.selectedPickListID);
            }
        }

        private int selectedPickListValueID
        {
            // Reads the hidden ID column of the first selected value. It throws if nothing is
            // selected.
            get { return Convert.ToInt32(listViewSelectionValues.SelectedItems[0].Text); }
        }

        private string selectedPickListValueText
        {
            get { return listViewSelectionValues.SelectedItems[0].SubItems[2].Text; }
        }

        /// <summary>
        /// Records the selected index first so the same position can be reselected after the
        /// reload. Reselection also happens when the dialog is cancelled or the text is unchanged.
        /// </summary>
        private void buttonEditSelectionValue_Click(object sender, EventArgs e)
        {
            if (listViewSelectionValues.SelectedItems.Count < 1)
            {
                return;
            }

            int oldIndex = Convert.ToInt32(listViewSelectionValues.SelectedIndices[0].ToString());

            using (SelectionFieldValue sfv = new SelectionFieldValue(this.selectedPickListValueText))
            {
                sfv.ShowDialog();

                // Saves only when the user confirms with non-empty text that differs from the
                // current text.
                if (sfv.DialogResult == DialogResult.OK && sfv.SelectionFieldValueText.Length > 0 &&
                    sfv.SelectionFieldValueText != this.selectedPickListValueText)
                {
                    PickListValues pickListValues = new PickListValues();
                    pickListValues.LoadByPrimaryKey(this.selectedPickListValueID);
                    pickListValues.DisplayText = sfv.SelectionFieldValueText;

                    try
                    {
                        // confirmChange reads the row's Original version, so the prompt names the
                        // text as stored, not the new text just assigned. A refusal or an
                        // access-denied error returns before the reload.
                        if (confirmChange(pickListValues, "Edit"))
                        {
                            pickListValues.Save(true);
                        }
                        else
                        {
                            return;
                        }
                    }
                    catch (TrainingRecordAccessDeniedException)
                    {
                        Authorization.DisplayAccessDeniedMessage();
                        return;
                    }

                    // Reload pick list values
                    loadSelectionValues(this.selectedPickListID);
                }
            }

            selectSelectionValueByIndex(oldIndex, listViewSelectionValues);
        }

        private void listViewSelectionValues_DoubleClick(object sender, EventArgs e)
        {
            // Reuses the edit handler; it ignores its sender and arguments.
            buttonEditSelectionValue_Click(null, null);
        }

        /// <summary>
        /// Requires at least one selected value, which Idle ensures by enabling this button only
        /// then. The value list allows multiple selection. Each selected row is loaded into the
        /// same object, marked deleted and confirmed one by one, so declining skips only that row.
        /// </summary>
        private void buttonDeleteSelectionValue_Click(object sender, EventArgs e)
        {
            int oldIndex = Convert.ToInt32(listViewSelectionValues.SelectedIndices[0].ToString());

            PickListValues pickListValues = new PickListValues();

            try
            {
                foreach (ListViewItem Lh in listViewSelectionValues.SelectedItems)
                {
                    pickListValues.LoadByPrimaryKey(Convert.ToInt32(Lh.Text));
                    pickListValues.MarkAsDeleted();

                    if (confirmChange(pickListValues, "Delete"))
                    {
                        pickListValues.Save(true);
                    }
                }

                // Reload pick list values
                loadSelectionValues(this.selectedPickListID);
                // Reselects by the old index. If the last row was deleted, that index is past the
                // end and nothing is selected, until Idle selects the first row.
                selectSelectionValueByIndex(oldIndex, listViewSelectionValues);
            }
            catch (TrainingRecordAccessDeniedException)
            {
                Authorization.DisplayAccessDeniedMessage();
            }
        }

        /// <summary>
        /// Returns true when the user agrees to apply changeType ("Edit" or "Delete") to the value
        /// in plv. Original row versions are read because a row marked deleted has no readable
        /// Current version. The local pickListID is the row's own pick list and shadows the field.
        /// For example, deleting a Classification used by 3 personnel gives i = 3 and a warning
        /// dialog. A value in a pick list outside 2, 3 and 5 leaves i at 0 and gets a plain yes/no
        /// question.
        /// </summary>
        private bool confirmChange(PickListValues plv, string changeType)
        {
            int i = 0;
            string information = string.Empty;
            string header = string.Empty;

            int pickListID = Convert.ToInt32(plv.DataRow[PickListValues.ColumnNames.PickList_ID, DataRowVersion.Original]);
            int pickListValueID = Convert.ToInt32(plv.DataRow[PickListValues.ColumnNames.PickListValueID, DataRowVersion.Original]);
            string valueText = plv.DataRow[PickListValues.ColumnNames.DisplayText, DataRowVersion.Original].ToString();

            switch (pickListID)
            {
                case (2): // Classification pick list
                    {
                        // Counts personnel whose Classification_ID references this value, fetching
                        // only that one column.
                        Personnel p = new Personnel();
                        p.Where.Classification_ID.Value = pickListValueID;
                        p.Query.AddResultColumn(Personnel.ColumnNames.Classification_ID);
                        p.Query.Load();
                        i = p.RowCount;

                        if (i > 0)
                        {
                            header = changeType + " this Classification?";

                            switch (changeType)
                            {
                                case "Delete":
                                    information = "There are " + i.ToString() + " personnel records with the Classification: " + 
                                        valueText + ". If you delete this Classification from the master data, it will be removed for the related personnel." + 
                                        System.Environment.NewLine + System.Environment.NewLine + "Do you want to continue to delete this classification and remove it from the related personnel?";
                                    break;
                                case "Edit":
                                    information = "There are " + i.ToString() + " personnel records with the Classification: " + 
                                        valueText + ". If you change this Classification in the master data, it will be changed for the related personnel." + 
                                        System.Environment.NewLine + System.Environment.NewLine + "Do you want to continue to edit this classification and change it for the related personnel?";
                                    break;
                            }
                        }
                        break;
                    }
                case (3): // Job function pick list
                    {
                        // Counts personnel job-function rows that reference this value.
                        PersonnelJobFunctions pjf = new PersonnelJobFunctions();
                        pjf.Where.JobFunction_ID.Value = pickListValueID;
                        pjf.Query.AddResultColumn(PersonnelJobFunctions.ColumnNames.JobFunction_ID);
                        pjf.Query.Load();
                        i = pjf.RowCount;

                        if (i > 0)
                        {
                            header = changeType + " this Job Role?";

                            switch (changeType)
                            {
                                case "Delete":
                                    information = "There are " + i.ToString() + " personnel records with the Job Role: " + 
                                        valueText + ". If you delete this Job Role from the master data, it will be removed for those personnel." + 
                                        System.Environment.NewLine + System.Environment.NewLine + "Do you want to continue to delete this Job Role and remove it from the related personnel?";
                                    break;
                                case "Edit":
                                    information = "There are " + i.ToString() + " personnel records with the Job Role: " + 
                                        valueText + ". If you change this Job Role in the master data, it will be changed for those personnel." + 
                                        System.Environment.NewLine + System.Environment.NewLine + "Do you want to continue to change this Job Role and change it for the related personnel?";
                                    break;
                            }
                        }
                        break;

                    }
                case (5): // Location
                    {
                        // The count sums two tables. For example, 2 courses using the value as
                        // default location plus 5 class sessions at it gives i = 7.
                        Courses courses = new Courses();
                        courses.Where.DefaultLocation_ID.Value = pickListValueID;
                        courses.Query.AddResultColumn(Courses.ColumnNames.DefaultLocation_ID);
                        courses.Query.Load();
                        i = courses.RowCount;

                        ClassSessions cs = new ClassSessions();
                        cs.Where.Location_ID.Value = pickListValueID;
                        cs.Query.AddResultColumn(ClassSessions.ColumnNames.ClassSessionID);
                        cs.Query.Load();
                        i += cs.RowCount;

                        // The header and text are set even when i is 0, but the generic prompt
                        // below replaces them in that case.
                        header = changeType + " this Location?";
                        switch (changeType)
                        {
                            case "Delete":
                                information = "There are " + i.ToString() +
                                " course or class session records with the Location: " + valueText +
                                ". If you delete this Location from the master data, it will be removed for those records." + System.Environment.NewLine + System.Environment.NewLine +
                                "Do you want to continue to delete this Location and remove it from the related records?";
                                break;
                            case "Edit":
                                information = "There are " + i.ToString() +
                                " course or class session records with the Location: " + valueText +
                                ". If you change this Location in the master data, it will be changed for those records." + System.Environment.NewLine + System.Environment.NewLine +
                                "Do you want to continue to change this Location and change it for the related records?";

                                break;
                        }
                        break;

                    }
                default:
                    break;
            }

            // No references found (or the pick list is not one of 2, 3 or 5), so a simple yes/no
            // question replaces any text built above.
            if (i == 0)
            {
                header = changeType + " this master data value?";
                information = "Are you sure you want to " + changeType.ToLower() + " the selected value(s)?";
                return MessageBoxYesNoQuestion.Show(information, header) == DialogResult.Yes;
            }

            DialogResult dr;

            using ( ConfirmRecordDelete crd = new ConfirmRecordDelete(KZDialogType.Information))
            {
                crd.DialogType = KZDialogType.Warning;
                crd.HeaderText = information;
                crd.HeaderSummaryText = header;
                crd.DisplaySetInactiveButton(false);
                crd.DeleteAllButtonText = "Yes, " + changeType.ToLower() + " the records.";
                dr = crd.ShowDialog();
            }

            // Either OK or Yes from the dialog counts as consent.
            return dr == DialogResult.OK || dr == DialogResult.Yes;
        }

        private void buttonMoveSelectionValueUp_Click(object sender, EventArgs e)
        {
            this.moveSelection(-1);
        }

        private void buttonMoveSelectionValueDown_Click(object sender, EventArgs e)
        {
            this.moveSelection(1);
        }

        /// <summary>
        /// offset is -1 for up and +1 for down. The wait cursor is restored in finally even if a
        /// save throws.
        /// </summary>
        private void moveSelection(int offset)
        {
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;

            try
            {
                if (listViewSelectionValues.SelectedIndices.Count == 1)
                {
                    int selectedIndex = listViewSelectionValues.SelectedIndices[0];

                    // Moves only within bounds. Moving index 0 up or the last index down does
                    // nothing.
                    if (offset < 0 && ((selectedIndex + offset) >= 0)  ||
                        offset > 0 && ((selectedIndex + offset) < listViewSelectionValues.Items.Count))
                    {
                        ListViewItem lvi = listViewSelectionValues.SelectedItems[0];

                        listViewSelectionValues.BeginUpdate();
                        // Removing and reinserting one step away swaps the row with its neighbour.
                        // The row is then reselected and focused so repeated clicks keep moving
                        // it.
                        listViewSelectionValues.Items.Remove(lvi);
                        listViewSelectionValues.Items.Insert(selectedIndex + offset, lvi);
                        lvi.Selected = true;
                        lvi.Focused = true;
                        listViewSelectionValues.Focus();
                        listViewSelectionValues.EndUpdate();

                        // Persists both swapped rows' new positions as their sort values. Example:
                        // moving index 2 up reinserts the row at 1, so it is saved with 1, and the
                        // former neighbour, now at index 2, gets 1 - (-1) = 2.
                        setSortValue(Convert.ToInt32(lvi.Text), lvi.Index);
                        setSortValue(Convert.ToInt32(listViewSelectionValues.Items[selectedIndex].Text), lvi.Index - offset);
                    }
                }
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// An access-denied error is shown and swallowed here, so the second call in moveSelection
        /// still runs after a denied first call.
        /// </summary>
        private static void setSortValue(int pickListValueID, int sortValue)
        {
            PickListValues plv = new PickListValues();
            plv.LoadByPrimaryKey(pickListValueID);
            plv.SortValue = sortValue;

            try
            {
                plv.Save(true);
            }
            catch (TrainingRecordAccessDeniedException)
            {
                Authorization.DisplayAccessDeniedMessage();
            }
        }

        private void loadPickLists()
        {
            listViewPickLists.BeginUpdate();
            listViewPickLists.Items.Clear();

            PickList pl = new PickList();
            // Only pick lists with SystemField 0 are listed, so system pick lists cannot be edited
            // here.
            pl.Where.SystemField.Value = 0;
            pl.Where.SystemField.Operator = WhereParameter.Operand.Equal;
            pl.Query.Load();
            if (pl.RowCount > 0)
            {
                do
                {
                    ListViewItem Lh = new ListViewItem();
                    Lh.Text = pl.PickListID.ToString();
                    Lh.SubItems.Add(pl.PickListName);
                    listViewPickLists.Items.Add(Lh);

                    // Preselects the pick list passed to the constructor. The list allows a single
                    // selection.
                    if (pl.PickListID == pickListID)
                    {
                        Lh.Selected = true;
                    }
                }
                while (pl.MoveNext());

                // select first item if nothing else has been selected
                if (listViewPickLists.Items.Count > 0 && listViewPickLists.SelectedItems.Count == 0)
                {
                    listViewPickLists.Items[0].Selected = true;
                }
            }

            listViewPickLists.EndUpdate();
            // Gives the pick list view focus after filling.
            listViewPickLists.Select();
        }

        private void buttonEditSelectionField_Click(object sender, EventArgs e)
        {
            try
            {
                if (listViewPickLists.SelectedItems.Count < 1)
                {
                    return;
                }

                int oldIndex = Convert.ToInt32(listViewPickLists.SelectedIndices[0].ToString());

                // Pre-fills the dialog with the selected pick list's name from SubItems[1].
                using (SelectionFieldProperties sfp = new SelectionFieldProperties(listViewPickLists.SelectedItems[0].SubItems[1].Text))
                {
                    sfp.ShowDialog();

                    if (sfp.DialogResult == DialogResult.OK && sfp.SelectionFieldText.Length > 0)
                    {
                        PickList pickList = new PickList();
                        pickList.LoadByPrimaryKey(this.selectedPickListID);
                        pickList.PickListName = sfp.SelectionFieldText;
                        pickList.Save();

                        // Refresh selection field list
                        loadPickLists();
                    }
                }
                // Overrides whatever loadPickLists selected with the row at the previous index.
                selectSelectionValueByIndex(oldIndex, listViewPickLists);
            }
            catch (TrainingRecordAccessDeniedException)
            {
                Authorization.DisplayAccessDeniedMessage();
            }
        }

        private void buttonAddSelectionField_Click(object sender, EventArgs e)
        {
            try
            {
                using (SelectionFieldProperties sfp = new SelectionFieldProperties())
                {
                    sfp.ShowDialog();

                    if (sfp.DialogResult == DialogResult.OK && sfp.SelectionFieldText.Length > 0)
                    {
                        PickList pickList = new PickList();
                        pickList.AddNew();
                        pickList.PickListName = sfp.SelectionFieldText;
                        pickList.Save();

                        // Refresh selection field list
                        loadPickLists();
                        // Selects the last row in the reloaded list.
                        selectSelectionValueByIndex(listViewPickLists.Items.Count - 1, listViewPickLists);
                    }
                }
            }
            catch (TrainingRecordAccessDeniedException)
            {
                Authorization.DisplayAccessDeniedMessage();
            }
        }

        private void listViewPickLists_DoubleClick(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs each time the message queue empties, so selection and button state stay current
        /// without per-action updates. Selecting row 0 of the pick list raises
        /// SelectedIndexChanged, which loads that pick list's values.
        /// </summary>
        private void Application_Idle(object sender, EventArgs e)
        {
            // Select first item if nothing is selected
            if (listViewSelectionValues.SelectedItems.Count == 0 && listViewSelectionValues.Items.Count > 0)
            {
                selectSelectionValueByIndex(0, listViewSelectionValues);
            }

            // Select first item if nothing is selected
            if (listViewPickLists.SelectedItems.Count == 0 && listViewPickLists.Items.Count > 0)
            {
                selectSelectionValueByIndex(0, listViewPickLists);
            }

            // Edit and both move buttons need exactly one selected value. Delete is enabled for
            // one or more, since enable || canDelete means a count of at least 1.
            bool enable = this.listViewSelectionValues.SelectedItems.Count == 1;
            bool canDelete = this.listViewSelectionValues.SelectedItems.Count > 1;
            this.buttonDeleteSelectionValue.Enabled = enable || canDelete;
            this.buttonEditSelectionValue.Enabled = enable;
            this.buttonMoveSelectionValueDown.Enabled = enable;
            this.buttonMoveSelectionValueUp.Enabled = enable;
        }

        /// <summary>
        /// Used for both list views. Only the item whose index matches is selected, so an index
        /// that is out of range, such as -1 or the item count, clears the selection.
        /// </summary>
        private static void selectSelectionValueByIndex(int selectedIndex, ListView lv)
        {
            lv.BeginUpdate();
            foreach (ListViewItem item in lv.Items)
            {
                item.Selected = item.Index == selectedIndex;
            }
            lv.EndUpdate();
        }

        private int selectedPickListID
        {
            // Reads the hidden ID column of the selected pick list. It throws if none is selected.
            get { return Convert.ToInt32(listViewPickLists.SelectedItems[0].Text); }
        }

        /// <summary>
        /// Deletes without a confirmation prompt. Only the access-denied exception is caught, so a
        /// missing selection at SelectedIndices[0] is not handled here.
        /// </summary>
        private void buttonDeleteSelectionField_Click(object sender, EventArgs e)
        {

            try
            {
                int oldIndex = Convert.ToInt32(listViewPickLists.SelectedIndices[0].ToString());

                PickList pickList = new PickList();
                foreach (ListViewItem Lh in listViewPickLists.SelectedItems)
                {
                    pickList.LoadByPrimaryKey(Convert.ToInt32(Lh.Text));
                    pickList.MarkAsDeleted();
                    pickList.Save();
                }

                // Refresh selection field list
                loadPickLists();
                selectSelectionValueByIndex(oldIndex, listViewPickLists);
            }
            catch (TrainingRecordAccessDeniedException)
            {
                Authorization.DisplayAccessDeniedMessage();
            }
        }

        private void kryptonButtonSort_Click(object sender, EventArgs e)
        {
            string header = "Sort list";
            // The whole pick list is re-sorted and saved by PickListValues, then the values are
            // reloaded to show the new order.
            if (MessageBoxYesNoQuestion.Show("Do you want to sort the list alphabetically?" + System.Environment.NewLine + "(The changes cannot be undone automatically.)", header) == DialogResult.Yes)
            {
                PickListValues.SortAndSaveAlphabetically(this.selectedPickListID);

                // Refresh selection field list
                loadSelectionValues(this.selectedPickListID);
            }
        }

        /// <summary>
        /// Static, so listeners can subscribe without holding this form.
        /// </summary>
        public static event EventHandler JobRolesChanged;
        /// <summary>
        /// Set when PickListValues raises JobRolesChanged while this form is open. It is read once,
        /// on close.
        /// </summary>
        private bool jobRolesChanged;

        private void PickListValues_JobRolesChanged(object sender, EventArgs e)
        {
            this.jobRolesChanged = true;
        }

        private void SelectionFieldsManager_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Removes the handlers from both static events so later Idle ticks or job role
            // notifications no longer reach the closed form.
            Application.Idle -= Application_Idle;
            PickListValues.JobRolesChanged -= PickListValues_JobRolesChanged;
            if (this.jobRolesChanged)
            {
                // Raised with a null sender and null arguments.
                JobRolesChanged(null, null);
            }
        }
    }
}
