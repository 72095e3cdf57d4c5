/*
 * Loads every personnel record and adds two text columns, PersonnelGroupName and JobTitle. They
 * are filled by matching ID columns against the fully loaded personnel-group and pick-list tables.
 * Build returns false and adds nothing when LoadAll finds no rows. For each lookup row, all
 * personnel rows are scanned, so the work grows with the product of the two row counts.
 */
using System;
using System.Data;
using MyGeneration.dOOdads;

namespace AssetManager.BLL
{
    // No custom cs file required
    public class AllPersonnelFields : Personnel
    {
        private PickListValues _picklistvalues;
        private PersonnelGroupsRepository _personnelgroups;

        public AllPersonnelFields()
        {

        }

        public Boolean Build()
        {
            if (this.LoadAll())
            {
                // Only PersonnelGroupName is checked; JobTitle is assumed to have been added
                // alongside it.
                if (!DefaultView.Table.Columns.Contains("PersonnelGroupName"))
                {
                    DefaultView.Table.Columns.Add("PersonnelGroupName");
                    DefaultView.Table.Columns.Add("JobTitle");
                }
                this.updateJobTitles();
                this.updatePersonnelGroups();

                return true;
            }
            return false;
        }

        private void updatePersonnelGroups()
        {
            _personnelgroups = new PersonnelGroupsRepository();
            _personnelgroups.LoadAll();

            if (_personnelgroups.RowCount > 0)
            {
                do
                {
                    updatePickListDisplayValue(
                        "PersonnelGroup_ID",
                        "PersonnelGroupName",
                        _personnelgroups.PersonnelGroupID,
                        _personnelgroups.PersonnelGroupName);
                }
                while (_personnelgroups.MoveNext());
            }
        }

        private void updateJobTitles()
        {
            // Matches against every loaded pick-list row, with no filter on list type.
            _picklistvalues = new PickListValues();
            _picklistvalues.LoadAll();

            if (_picklistvalues.RowCount > 0)
            {
                do
                {
                    updatePickListDisplayValue(
                        "JobTitle_ID",
                        "JobTitle",
                        _picklistvalues.PickListValueID,
                        _picklistvalues.DisplayText);
                }
                while (_picklistvalues.MoveNext());
            }
        }

        /// <summary>
        /// Example: value 3 with display "Sales" writes "Sales" into displayColumnName of every row
        /// whose valueColumnName converts to 3. A null ID makes Convert.ToInt32 throw
        /// InvalidCastException on DBNull. That exception is swallowed, so the row's display column
        /// is left unset.
        /// </summary>
        private void updatePickListDisplayValue(string valueColumnName, string displayColumnName, int value, string displayValue)
        {
            foreach (DataRow row in base.DefaultView.Table.Rows)
            {
                try
                {
                    if (Convert.ToInt32(row[valueColumnName]) == value)
                    {
                        row[displayColumnName] = displayValue;
                    }
                }
                catch //don't break on each site failure
                {

                }
            }
        }
    }
}
