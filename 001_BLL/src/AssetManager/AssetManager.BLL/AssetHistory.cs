/*
 * Business layer over the generated asset-history table. Saving checks write permission unless the
 * caller opts out, and stamps the record with the local machine name and the domain-qualified user
 * name. The binary Comments column is surfaced as text, either per record or as an added Notes
 * column for every loaded row. PersonHistoryDescription looks up the related asset to word
 * check-out and check-in entries.
 */
using System;
using System.Data;
using TelreRo.Common;
using TelreRo.Common.DAL;

namespace AssetManager.BLL
{
    // CustomClass for BLL support
    public class AssetHistory : AssetManager.DAL._AssetHistory
    {

        public AssetHistory()
        {
            this.ConnectionString = TelreRoDatabase.ConnectionString;
        }

        /// <summary>
        /// The parameterless Save always requires write permission; Save(false) skips that check.
        /// </summary>
        public override void Save()
        {
            this.Save(true);
        }

        public void Save(bool RequiresAuthorization)
        {
            if (RequiresAuthorization && !DatabaseSecurity.CheckAuthorizationToModify())
            {
                throw new AuthorizationFailedException("Cannot save Asset History record while logged in with "
                    + "read-only access");
            }

            this.ComputerName = System.Environment.MachineName;
            // Example: domain D and user U give "D\U". Both stamps are overwritten on every save.
            this.ComputerUserName = System.Environment.UserDomainName + "\\" + System.Environment.UserName;

            base.Save();
        }

        public void AddNotesColumn()
        {
            // Throws if Notes already exists, so call once per load. Rows with null Comments keep
            // a null Notes. Decoding here is UTF-16, while the Comments property goes through
            // Utilities.
            base.DataTable.Columns.Add("Notes", Type.GetType("System.String"));
            if (base.DataTable.Rows.Count > 0)
            {
                foreach (DataRow dr in base.DataTable.Rows)
                {
                    if (dr["Comments"] != DBNull.Value)
                    {
                        dr["Notes"] = System.Text.Encoding.Unicode.GetString((byte[])dr["Comments"]);
                    }
                }
            }
        }

        public String AssetHistoryDescription
        {
            get
            {
                return this.Description;
            }
        }

        public String PersonHistoryDescription
        {
            get
            {
                // Runs a fresh asset query on every read, loading three columns for this record's
                // Asset_ID.
                Assets theAsset = new Assets();
                theAsset.Query.AddResultColumn("AssetID");
                theAsset.Query.AddResultColumn("AssetName");
                theAsset.Query.AddResultColumn("AssetBarcode");

                theAsset.Where.AssetID.Value = this.Asset_ID;

                theAsset.Query.Load();

                // Only the exact entry types CheckOut and CheckIn produce text; any other type
                // returns an empty string after the query has already run.
                switch (this.EntryType)
                {
                    case "CheckOut":
                        return "Check Out: " + theAsset.AssetName + " (Asset Number: " + theAsset.AssetBarcode + ").";
                    case "CheckIn":
                        return "Check In: " + theAsset.AssetName + " (Asset Number: " + theAsset.AssetBarcode + ").";
                    default:
                        return string.Empty;
                }
            }
        }

        public new string Comments
        {
            get { return Utilities.ConvertByteArrayToString(base.Comments); }
            set { base.Comments = Utilities.ConvertStringToByteArray(value); }
        }
    }
}
