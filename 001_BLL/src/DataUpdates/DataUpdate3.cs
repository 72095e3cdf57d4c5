/*
 * Replaces NaN with zero in the service parts, labor and tax costs and in the asset purchase
 * price, current value and scrap value. Service records are handled and saved first, then assets.
 * Each table gets one full load, a row-by-row pass and a single save. Any failure is rethrown with
 * only its message.
 */
namespace BLL.DataUpdates
{
    using System;
    using System.Globalization;
    using BLL.DooDads;

    class DataUpdate3
    {
        public static void Execute()
        {
            try
            {
                RemoveNans();
            }
            catch (Exception ex)
            {
                throw new ApplicationException("DataUpdate3 failed.  " + ex.Message);
            }
        }

        private static void RemoveNans()
        {
            RemoveServiceNaNs();
            RemoveAssetNaNs();
        }

        private static void RemoveServiceNaNs()
        {
            // loop through service records and make zero for invalid float
            AssetManager.BLL.Service service = new AssetManager.BLL.Service();
            service.LoadAll();
            if (service.RowCount == 0)
                return;
            do
            {
                // NaN never equals itself, so a direct == test would always be false. The code
                // instead compares the invariant-culture text of each value with the text of
                // float.NaN.
                if (service.PartsCost.ToString(CultureInfo.InvariantCulture) == float.NaN.ToString(CultureInfo.InvariantCulture))
                    service.PartsCost = 0;
                if (service.LaborCost.ToString(CultureInfo.InvariantCulture) == float.NaN.ToString(CultureInfo.InvariantCulture))
                    service.LaborCost = 0;
                if (service.TaxCost.ToString(CultureInfo.InvariantCulture) == float.NaN.ToString(CultureInfo.InvariantCulture))
                    service.TaxCost = 0;
            } while (service.MoveNext());

            // use admin user for save
            service.SaveAsAdministrator();
        }

        private static void RemoveAssetNaNs()
        {
            // loop through asset records and make zero for invalid values
            AssetsWithOptionalNotes asset = new AssetsWithOptionalNotes();
            asset.LoadAll();
            // Returns early on an empty table because the do-while reads the first row before
            // calling MoveNext.
            if (asset.RowCount == 0)
                return;
            do
            {
                if (asset.PurchasePrice.ToString(CultureInfo.InvariantCulture) == float.NaN.ToString(CultureInfo.InvariantCulture))
                    asset.PurchasePrice = 0;
                if (asset.CurrentValue.ToString(CultureInfo.InvariantCulture) == float.NaN.ToString(CultureInfo.InvariantCulture))
                    asset.CurrentValue = 0;
                if (asset.ScrapValue.ToString(CultureInfo.InvariantCulture) == float.NaN.ToString(CultureInfo.InvariantCulture))
                    asset.ScrapValue = 0;
            } while (asset.MoveNext());

            // Assets are saved with Save(false), while the service records above use
            // SaveAsAdministrator.
            asset.Save(false);
        }
    }
}
