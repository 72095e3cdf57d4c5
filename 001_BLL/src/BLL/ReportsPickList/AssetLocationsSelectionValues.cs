/*
 * Loads the asset-location tree from the GETASSETLOCATIONHIERARCHY stored procedure and adds a
 * HIERARCHY column holding each location's full path. After loading, addHierarchyColumn walks
 * every row with the entity's cursor. It builds the path by recursively looking up
 * PARENTASSETLOCATIONID in a copy of the table, and prefixes child location names with the spacer.
 */
using System;
using System.Collections.Specialized;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using TelreRo.Common.DAL;
using MyGeneration.dOOdads;

namespace AssetManager.BLL;

public class AssetLocationsSelectionValues : FirebirdSqlEntity
{
    /// <summary>
    /// Column names returned by the procedure, plus the HIERARCHY column added after loading.
    /// </summary>
    public class ColumnNames
    {
        public const string AssetLocationID = "CHILDLOCATIONID";
        public const string AssetLocationName = "LOCATIONNAME";
        public const string AssetLocationBarcode = "LOCATIONBARCODE";
        public const string SortOrder = "SORTORDER";
        public const string ParentID = "PARENTASSETLOCATIONID";
        public const string Hierarchy = "HIERARCHY";
    }

    private DataView dataView;
    /// <summary>
    /// Five spaces, passed to the procedure and used to indent child location names.
    /// </summary>
    private string Spacer = "     ";


    public AssetLocationsSelectionValues()
    {
        ConnectionString = TelreRoDatabase.ConnectionString;
    }

    public void Load()
    {
        int parentID = 0;
        var includeParentRow = 1;

        //PARAMS
        var parameters = new ListDictionary();
        parameters.Add(new FbParameter("PARENTASSETLOCATIONID", FbDbType.Integer), parentID);
        parameters.Add(new FbParameter("INCLUDEPARENTROW", FbDbType.Integer), includeParentRow);
        parameters.Add(new FbParameter("SPACER", FbDbType.VarChar, 999), Spacer);

        //QUERY
        const string sql = "GETASSETLOCATIONHIERARCHY";

        LoadFromSql(sql, parameters);

        addHierarchyColumn();
    }

    /// <summary>
    /// Exposes the row under the entity's cursor, which the hierarchy loop writes through.
    /// </summary>
    public DataRow DataRow => base.DataRow;

    private void addHierarchyColumn()
    {
        // Copied before any names are indented, so paths are built from the names as loaded.
        dataView = new DataView(DefaultView.Table.Copy());
        addColumn("HIERARCHY");
        Rewind();
        // An empty result leaves no current row, so the walk is skipped.
        if (DataRow == null) return;

        do
        {
            // A null name becomes an empty string so it can be cast to string and joined into
            // paths.
            if (DataRow["LOCATIONNAME"] == DBNull.Value)
            {
                DataRow["LOCATIONNAME"] = string.Empty;
            }

            if (DataRow["PARENTASSETLOCATIONID"] != DBNull.Value)
            {
                // For example, "Shelf 2" whose parent is "Warehouse" with no parent of its own
                // gets the path "Warehouse >> Shelf 2".
                DataRow["HIERARCHY"] =
                    getParentLocationNames((int)DataRow["PARENTASSETLOCATIONID"], (string)DataRow["LOCATIONNAME"]);
                // The "All Locations" row keeps its name unindented; other child rows get the
                // five-space prefix.
                if (DataRow["LOCATIONNAME"].ToString() != "All Locations")
                {
                    DataRow["LOCATIONNAME"] = String.Concat(Spacer, DataRow["LOCATIONNAME"]);
                }
            }
            else
            {
                // Rows with no parent get the fixed path "All Locations".
                DataRow["HIERARCHY"] = "All Locations";
            }
        } while (MoveNext());
    }

    private string getParentLocationNames(int ParentLocationID, string LocationName)
    {
        var paramReturn = string.Empty;

        // Finds the parent row in the copy by its id; recursion climbs until a row's parent id is
        // null.
        dataView.RowFilter = "CHILDLOCATIONID = " + ParentLocationID.ToString();

        if (dataView.Count > 0)
        {
            if (dataView[0]["LOCATIONNAME"] == DBNull.Value)
            {
                // A null parent name is set to an empty string in the copied row, so later lookups
                // of the same parent see it too.
                dataView[0].Row["LOCATIONNAME"] = string.Empty;
            }

            // TrimStart drops any indentation from the child part before joining.
            paramReturn = dataView[0]["LOCATIONNAME"] + " >> " + LocationName.TrimStart();
            if (dataView[0]["PARENTASSETLOCATIONID"] != DBNull.Value)
            {
                paramReturn = getParentLocationNames((int)dataView[0]["PARENTASSETLOCATIONID"], paramReturn);
            }

            return paramReturn;
        }

        // A parent id missing from the table yields an empty path.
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
