using System.Data;
using AssetManager.BLL;

namespace BLL.Entities
{
    /// <summary>
    /// The vendor manager.
    /// </summary>
    public class VendorsManager: IVendorsRepository, ITotalRecordCounter
    {
        /// <summary>
        /// Gets the data for Vendors combo.
        /// </summary>
        /// <returns>The <see cref="DataView"/>.</returns>
        public DataView GetDataForVendorsCombo()
        {
            var vendors = new Vendors();
            vendors.Query.AddResultColumn("VendorID");
            vendors.Query.AddResultColumn("VendorName");
            vendors.Query.AddResultColumn("VendorNumber");
            vendors.Query.Load();

            // A blank row with a DBNull id lets the combo show no vendor selected; its
            // VendorNumber stays null.
            var row = vendors.DefaultView.Table.NewRow();
            row["VendorID"] = System.DBNull.Value;
            row["VendorName"] = string.Empty;
            vendors.DefaultView.Table.Rows.Add(row);

            // Sorting after the add puts the blank row ahead of any non-empty name.
            vendors.Sort = "VendorName ASC";
            return vendors.DefaultView;
        }

        /// <summary>
        /// Gets the total record count.
        /// </summary>
        /// <returns>The <see cref="int"/>.</returns>
        public int GetTotalRecordCount()
        {
            return Vendors.TotalRecordCount;
        }
    }
}
