/*
 * Extends the generated all-asset-history data class. The constructor points it at the shared
 * database connection string, and the binary Comments column is exposed as text in two ways: per
 * record through the Comments property, and for every loaded row through an added Notes column.
 */
using System;
using System.Data;
using System.Text;
using TelreRo.Common;
using TelreRo.Common.DAL;

namespace AssetManager.BLL
{
    // CustomClass for BLL Support
    public class AllAssetHistory : AssetManager.DAL._ALLASSETHISTORY
    {
        public AllAssetHistory()
        {
            this.ConnectionString = TelreRoDatabase.ConnectionString;
        }

        public void AddNotesColumn()
        {
            // Adding a column that already exists throws, so call this once per load.
            base.DataTable.Columns.Add("Notes", Type.GetType("System.String"));
            if (base.DataTable.Rows.Count > 0)
            {
                foreach (DataRow dr in base.DataTable.Rows)
                {
                    if (dr["Comments"] != DBNull.Value)
                    {
                        dr["Notes"] = Encoding.Unicode.GetString((byte[])dr["Comments"]);
                    }
                }
            }
        }

        public new string Comments
        {
            get { return Utilities.ConvertByteArrayToString(this.COMMENTS); }
            set { this.COMMENTS = Utilities.ConvertStringToByteArray(value); }
        }
    }
}
