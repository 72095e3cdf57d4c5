/*
 * Loads the asset-group tree from the GETASSETGROUPHIERARCHY stored procedure and adds a HIERARCHY
 * column holding each group's full path. addHierarchyColumn walks the loaded rows with the
 * entity's cursor. It builds each path by recursively following PARENTASSETGROUPID through a copy
 * of the table, and indents child names with the spacer.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using TelreRo.Common.DAL;
using MyGeneration.dOOdads;

namespace AssetManager.BLL;

public class AssetGroupsSelectionValues : FirebirdSqlEntity
{
    /// <summary>
    /// Column names returned by the procedure, plus the HIERARCHY column added after loading.
    /// </summary>
    public class ColumnNames
    {
        public const string AssetGroupID = "CHILDGROUPID";
        public const string AssetGroupName = "GROUPNAME";
        public const string SortOrder = "SORTORDER";
        public const string ParentID = "PARENTASSETGROUPID";
        public const string Hierarchy = "HIERARCHY";
    }

    private DataView dataView;
    /// <summary>
    /// Five spaces, sent to the procedure and also used to indent child group names.
    /// </summary>
    private string Spacer = "     ";


    public AssetGroupsSelectionValues()
    {
        ConnectionString = TelreRoDatabase.ConnectionString;
    }

    public void Load()
    {
        int parentID = 0;
        var includeParentRow = 1;

        var parameters = new ListDictionary
        {
            { new FbParameter("PARENTASSETGROUPID", FbDbType.Integer), parentID },
            { new FbParameter("INCLUDEPARENTROW", FbDbType.Integer), includeParentRow },
            { new FbParameter("SPACER", FbDbType.VarChar, 999), Spacer }
        };

        const string sql = "GETASSETGROUPHIERARCHY";
        LoadFromSql(sql, parameters);
        addHierarchyColumn();
    }

    /// <summary>
    /// Exposes the row under the entity's cursor; addHierarchyColumn writes through it while
    /// MoveNext advances.
    /// </summary>
    public DataRow DataRow => base.DataRow;

    private void addHierarchyColumn()
    {
        // The copy is taken before this loop indents names, so parent names found through dataView
        // carry no added spacer.
        dataView = new DataView(DefaultView.Table.Copy());
        addColumn("HIERARCHY");
        Rewind();

        // Rows without a parent get the fixed path "All Types"; every other row gets its
        // ancestors' names joined with " >> ".
        do
        {
            if (DataRow["GROUPNAME"] == DBNull.Value)
            {
                DataRow["GROUPNAME"] = String.Empty;
            }

            if (DataRow["PARENTASSETGROUPID"] != DBNull.Value)
            {
                DataRow["HIERARCHY"] =
                    getParentGroupNames((int)DataRow["PARENTASSETGROUPID"], (string)DataRow["GROUPNAME"]);
                // The "All Types" row is never indented; every other row with a parent gets the
                // five-space prefix.
                if (DataRow["GROUPNAME"].ToString() != "All Types")
                {
                    DataRow["GROUPNAME"] = String.Concat(Spacer, DataRow["GROUPNAME"]);
                }
            }
            else
            {
                DataRow["HIERARCHY"] = "All Types";
            }
        } while (MoveNext());
    }

    private string getParentGroupNames(int ParentGroupID, string GroupName)
    {
        var paramReturn = string.Empty;

        // Example: for "Laptops" whose parent id 3 is "Computers" with a null parent, the filter
        // finds id 3 and returns "Computers >> Laptops". If Computers had a parent, the recursion
        // would prepend that name too.
        dataView.RowFilter = "CHILDGROUPID = " + ParentGroupID;

        if (dataView.Count > 0)
        {
            // TrimStart removes any indentation from the child part before joining.
            paramReturn = dataView[0]["GROUPNAME"] + " >> " + GroupName.TrimStart();
            if (dataView[0]["PARENTASSETGROUPID"] != DBNull.Value)
            {
                paramReturn = getParentGroupNames((int)dataView[0]["PARENTASSETGROUPID"], paramReturn);
            }

            return paramReturn;
        }

        // A parent id not present in the table yields an empty path.
        return paramReturn;
    }

    private void addColumn(string ColumnName)
    {
        // The column is only added when absent.
        if (!DefaultView.Table.Columns.Contains(ColumnName))
        {
            var myDColumn = new DataColumn();
            myDColumn.ColumnName = ColumnName;
            DefaultView.Table.Columns.Add(myDColumn);
        }
    }
}
