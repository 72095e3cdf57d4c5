/*
 * Loads personnel groups through the GETPERSONNELGROUPSHIERARCHY stored procedure, then prepares
 * each row for display. Load fills the entity, and addHierarchyColumn copies the result into a
 * private DataView snapshot, adds a HIERARCHY column and walks the rows with the base cursor. For
 * each row with a parent, getParentGroupNames climbs the snapshot to build a path, and the row's
 * own name is indented with Spacer.
 */
using System;
using System.Data;
using System.Collections.Specialized;
using MyGeneration.dOOdads;
using FirebirdSql.Data.FirebirdClient;
using TelreRo.Common.DAL;

namespace AssetManager.BLL
{
    public class PersonnelGroupsSelectionValues : FirebirdSqlEntity
    {
        private DataView dataView;
        /// <summary>
        /// Five spaces, sent to the procedure as SPACER and put in front of child group names.
        /// </summary>
        private string Spacer = "     ";
        // this is the constructor
        public PersonnelGroupsSelectionValues()
        {
            ConnectionString = TelreRoDatabase.ConnectionString;
        }

        public void Load()
        {
            // Procedure inputs: PARENTGROUPID gets 0 and INCLUDEPARENTROW gets 1.
            int includeParentRowsYes = 0;
            int includeParentRow = 1;
            ListDictionary parameterValues = new ListDictionary();
            parameterValues.Add(new FbParameter("PARENTGROUPID", FbDbType.Integer, 0), includeParentRowsYes);
            parameterValues.Add(new FbParameter("INCLUDEPARENTROW", FbDbType.Integer, 0), includeParentRow);
            parameterValues.Add(new FbParameter("SPACER", FbDbType.VarChar, 999), this.Spacer);
            string sprocOrTableToFill = "GETPERSONNELGROUPSHIERARCHY";

            LoadFromSql(sprocOrTableToFill, parameterValues);

            addHierarchyColumn();
        }

        public DataRow DataRow
        {
            get
            {
                return base.DataRow;
            }
        }

        private void addHierarchyColumn()
        {
            // The copy is taken before any row is edited, so lookups see names without the Spacer
            // prefix, and null names are still DBNull there.
            dataView = new DataView(DefaultView.Table.Copy());
            addColumn(ColumnNames.Hierarchy);

            base.Rewind();
            // An empty result leaves no current row, so the do-while must not start.
            if (DataRow == null) return;
            do
            {
                if (DataRow[ColumnNames.PersonnelGroupName] == DBNull.Value) DataRow[ColumnNames.PersonnelGroupName] = string.Empty;
                if (DataRow[ColumnNames.ParentID] != DBNull.Value)
                {
                    // Example: Laptops under IT, under a Root that has no parent, gets Root >> IT
                    // >> Laptops; a parent id missing from the snapshot makes the whole path an
                    // empty string.
                    DataRow[ColumnNames.Hierarchy] = getParentGroupNames((int)DataRow[ColumnNames.ParentID], (string)DataRow[ColumnNames.PersonnelGroupName]);
                    if (DataRow[ColumnNames.PersonnelGroupName].ToString() != "All Groups") DataRow[ColumnNames.PersonnelGroupName] = Spacer + DataRow[ColumnNames.PersonnelGroupName];
                }
                else
                {
                    // Rows without a parent get All Groups as their path, whatever their own name.
                    DataRow[ColumnNames.Hierarchy] = "All Groups";
                }
            } while (MoveNext());
        }

        private string getParentGroupNames(int ParentGroupID, string GroupName)
        {
            string retVal = string.Empty;

            dataView.RowFilter = "CHILDGROUPID = " + ParentGroupID.ToString();
            if (dataView.Count > 0)
            {
                // The parent name goes in front, and TrimStart drops any leading spaces from the
                // text built so far.
                retVal = dataView[0][ColumnNames.PersonnelGroupName].ToString() + " >> " + GroupName.TrimStart();
                if (dataView[0][ColumnNames.ParentID] != DBNull.Value)
                {
                    retVal = getParentGroupNames((int)dataView[0][ColumnNames.ParentID], retVal);
                }
            }

            return retVal;
        }

        private void addColumn(string ColumnName)
        {
            if (!DefaultView.Table.Columns.Contains(ColumnName))
            {
                DataColumn column = new DataColumn();
                column.ColumnName = ColumnName;
                DefaultView.Table.Columns.Add(column);
            }
        }

        public class ColumnNames
        { 
            public const string PersonnelGroupID = "CHILDGROUPID";
            public const string PersonnelGroupName = "PERSONNELGROUPNAME";
            public const string SortOrder = "SORTORDER";
            public const string ParentID = "PARENTID";
            public const string Hierarchy = "HIERARCHY";
        }
    }
}
