/*
 * Compares the original value of one DataRow column with its pending or current value and, when
 * they differ, writes an AssetHistory row describing the change. CheckForChanges must run before
 * AddAuditEntry, because it fills the OriginalValue and NewValue that the entry uses. Only
 * Location_ID gets a named entry type and field and has its ids turned into location names; other
 * columns are recorded as Unknown with raw values.
 */
namespace BLL
{
    using System.Data;
    using AssetManager.BLL;
    using TelreRo.Common;

    internal class RecordAuditor
    {
        public RecordAuditor(DataRow rowToAudit, string columnName)
        {
            RowToAudit = rowToAudit;
            ColumnName = columnName;
        }

        /// <summary>
        /// Deleted, Unchanged and Added rows return false before any value is read, so only rows in
        /// other states, such as Modified, are compared. Values are compared as strings, and DBNull
        /// becomes an empty string.
        /// </summary>
        public bool CheckForChanges()
        {
            OriginalValue = string.Empty;
            NewValue = string.Empty;

            if (RowToAudit.RowState == DataRowState.Deleted)
            {
                return false;
            }

            if (RowToAudit.RowState == DataRowState.Unchanged)
            {
                return false;
            }

            if (RowToAudit.RowState == DataRowState.Added)
            {
                return false;
            }

            if (RowToAudit.HasVersion(DataRowVersion.Original))
            {
                OriginalValue = RowToAudit[ColumnName, DataRowVersion.Original].ToString();
            }

            // Proposed is preferred because an edit still in progress keeps its pending value
            // there; otherwise Current holds the saved change.
            if (RowToAudit.HasVersion(DataRowVersion.Proposed))
            {
                NewValue = RowToAudit[ColumnName, DataRowVersion.Proposed].ToString();
            }
            else if (RowToAudit.HasVersion(DataRowVersion.Current))
            {
                NewValue = RowToAudit[ColumnName, DataRowVersion.Current].ToString();
            }

            return NewValue != OriginalValue;
        }

        /// <summary>
        /// Display names replace the raw ids before the description is built. Example: Location_ID
        /// 3 to 7, with locations named Store and Office, gives "Move: Location changed from: Store
        /// to: Office.".
        /// </summary>
        public void AddAuditEntry(int assetId)
        {
            ConvertRawValuesToDisplayValues();
            var rec = new AssetHistory();
            rec.AddNew();
            rec.DateCreated = DateTime.Now;
            rec.Asset_ID = assetId;
            rec.Description = EntryType + ": " + FieldName + " changed from: " + OriginalValue + " to: " + NewValue + ".";
            rec.ComputerName = TelreRo.Common.Environment.MachineName;
            rec.ComputerUserName = TelreRo.Common.Environment.UserName;
            rec.EntryType = EntryType;
            rec.FieldName = FieldName;
            rec.NewValue = NewValue;
            rec.OldValue = OriginalValue;
            rec.Save(false);
        }

        public string EntryType
        {
            get
            {
                if (ColumnName == "Location_ID")
                {
                    return "Move";
                }
                else
                {
                    return "Unknown";
                }
            }
        }

        public string FieldName
        {
            get
            {
                if (ColumnName == "Location_ID")
                {
                    return "Location";
                }
                else
                {
                    return "Unknown";
                }
            }
        }

        public string ColumnName { get; set; }

        public DataRow RowToAudit { get; set; }

        public string NewValue { get; set; }

        public string OriginalValue { get; set; }

        /// <summary>
        /// An id with no matching location keeps its raw value, and both lookups reuse one
        /// repository.
        /// </summary>
        private void ConvertRawValuesToDisplayValues()
        {
            if (ColumnName == "Location_ID")
            {
                var rec = new AssetLocationsRepository();
                if (!string.IsNullOrEmpty(OriginalValue) && rec.LoadByPrimaryKey(Convert.ToInt32(OriginalValue)))
                {
                    OriginalValue = rec.LocationName;
                }

                if (!string.IsNullOrEmpty(NewValue) && rec.LoadByPrimaryKey(Convert.ToInt32(NewValue)))
                {
                    NewValue = rec.LocationName;
                }
            }
        }
    }
}
