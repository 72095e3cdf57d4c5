/*
 * Recalculates NextServiceDueDate the way DataUpdate4 does, but loads only assets whose date is
 * already set, so assets with a null date are left untouched. Each loaded asset gets the
 * NextDueDate from its filtered, ascending-sorted rows in a static service cache that is queried
 * once.
 */
namespace BLL.DataUpdates
{
    using System;
    using BLL.DooDads;

    class DataUpdate5
    {
        /// <summary>
        /// Kept separate from the cache in DataUpdate4; it is loaded on the first lookup and kept
        /// for the life of the process.
        /// </summary>
        private static AssetManager.BLL.Service _serviceRecords;

        public static void Execute()
        {
            try
            {
                UpdateNextServiceDueDate();
            }
            catch (Exception ex)
            {
                throw new ApplicationException("DataUpdate5 failed.  " + ex.Message);
            }
        }

        private static void UpdateNextServiceDueDate()
        {
            AssetsWithOptionalNotes assets = new AssetsWithOptionalNotes();
            assets.Where.NextServiceDueDate.Operator = MyGeneration.dOOdads.WhereParameter.Operand.IsNotNull;
            assets.Query.Load();
            if (assets.RowCount == 0)
                return;
            do
            {
                DateTime minServiceDueDate = GetMinimumServiceDueDate(assets.AssetID);
                // A MinValue result means no matching service due date was found, so a previously
                // set asset date is cleared to null.
                if (minServiceDueDate != DateTime.MinValue)
                    assets.NextServiceDueDate = minServiceDueDate;
                else
                    assets.SetColumnNull("NextServiceDueDate");
            } while (assets.MoveNext());

            assets.Save(false);
        }

        private static DateTime GetMinimumServiceDueDate(int assetId)
        {
            // load the service list should it be null
            if (_serviceRecords == null)
            {
                _serviceRecords = new AssetManager.BLL.Service();
                _serviceRecords.Where.NextDueDate.Operator = MyGeneration.dOOdads.WhereParameter.Operand.IsNotNull;
                _serviceRecords.Query.Load();
            }

            _serviceRecords.Filter = "Asset_ID = " + assetId;
            _serviceRecords.Sort = "NextDueDate";
            // An asset with no service rows left after the filter yields MinValue.
            if (_serviceRecords.RowCount == 0)
                return DateTime.MinValue;
            return _serviceRecords.IsColumnNull("NextDueDate") ? DateTime.MinValue : _serviceRecords.NextDueDate;
        }
    }
}
