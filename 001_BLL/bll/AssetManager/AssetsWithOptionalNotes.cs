/*
 * Loads assets with the ADDITIONALNOTES blob replaced by an empty value in the select, so stored
 * notes are never read into the row, and swaps the update command so that a save does not
 * overwrite them. Both load methods share the one column list. GetUpdateCommand decides on each
 * save, and uses the base command only when the row carries non-empty notes.
 */
using System.Data;
using System.Linq;
using FirebirdSql.Data.FirebirdClient;

namespace BLL.DooDads
{
    /// <summary>Assets loaded with an empty ADDITIONALNOTES blob; an update leaves the stored notes alone unless new
    /// notes were set (the pattern of VendorsWithOptionalNotes).</summary>
    public class AssetsWithOptionalNotes : AssetManager.BLL.Assets
    {
        private const string Select = @"SELECT ""AssetID"", ""ParentAsset_ID"", ""AssetGroup_ID"", ""Location_ID"", ""Vendor_ID"",
            ""Owner_PersonnelGroup_ID"", ""Owner_Personnel_ID"", ""ServiceAgreement_ID"", ""Custodian_Personnel_ID"", ""Status_ID"",
            ""AssetBarcode"", ""SerialNumber"", ""Model"", ""DatePurchased"", ""DateInService"", ""DateCreated"", ""DateUpdated"",
            ""DateAudited"", ""DateWarrantyExpires"", ""Department_ID"", ""Condition_ID"", ""Notes"", ""ScrapValue"", ""CurrentValue"",
            ""PurchasePrice"", ""AccountCode"", ""PurchaseOrderNumber"", ""IsCheckedOut"", ""CheckOutDate"", ""DueDate"", ""AssetName"",
            ""Brand"", ""Manufacturer"", ""AutoBarcode"", CAST('' AS BLOB SUB_TYPE 0) AS ""ADDITIONALNOTES"", ""IncludeInAudit"",
            ""NextServiceDueDate"", ""LoanAgreement_ID"", RECOVERYPERIOD, DEPRECIATIONMETHOD_ID FROM ""Assets""";

        public override bool LoadByPrimaryKey(int assetId)
        {
            return LoadFromRawSql(Select + " WHERE \"AssetID\" = " + assetId);
        }

        /// <summary>
        /// This hides the base LoadAll rather than overriding it, so only calls made through this
        /// type get the empty-notes select; a call through an Assets reference does not.
        /// </summary>
        public new bool LoadAll()
        {
            return LoadFromRawSql(Select);
        }

        protected override IDbCommand GetUpdateCommand()
        {
            // An empty string counts as no notes, so notes set to "" are kept in the database
            // rather than blanked.
            if (!IsColumnNull("ADDITIONALNOTES") && !string.IsNullOrEmpty(ADDITIONALNOTES))
            {
                return base.GetUpdateCommand();
            }

            // Every loaded column except the key and the notes is set. For example, loaded columns
            // AssetID, AssetName and ADDITIONALNOTES give SET "AssetName" = @AssetName WHERE
            // "AssetID" = @AssetID.
            var columns = DataRow.Table.Columns.Cast<DataColumn>().Select(c => c.ColumnName)
                .Where(c => c != "AssetID" && c != "ADDITIONALNOTES").ToList();
            var cmd = new FbCommand("UPDATE \"Assets\" SET " + string.Join(", ", columns.Select(c => $"\"{c}\" = @{c}"))
                + " WHERE \"AssetID\" = @AssetID");
            foreach (var column in columns.Append("AssetID"))
            {
                // Parameters start with no value; SourceColumn with DataRowVersion.Current ties
                // each one by name to the row's current value, and the key parameter goes last for
                // the WHERE.
                cmd.Parameters.Add(new FbParameter("@" + column, null) { SourceColumn = column, SourceVersion = DataRowVersion.Current });
            }

            return cmd;
        }
    }
}
