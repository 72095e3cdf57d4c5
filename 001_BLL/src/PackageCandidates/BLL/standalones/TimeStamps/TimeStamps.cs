/*
 * Holds, for the whole process, the database server time at which each list or folder view was
 * last loaded, and decides whether a view needs reloading by comparing that time with the change
 * time the database reports for the same kind of data. UpdateTimeStamp belongs at load time so
 * that SetReloadFlag has a baseline. All state is static, so every caller shares one ReloadFlag,
 * which each matching SetReloadFlag call overwrites.
 */
namespace BLL
{
    using AssetManager.BLL;
    using TelreRo.Common.DAL;

    /// <summary>
    /// Contains the timestamp of the time the various views were
    /// loaded from the database.
    /// </summary>
    public class TimeStamps
    {
        /// <summary>
        /// Each stamp stays DateTime.MinValue until UpdateTimeStamp sets it, so before the first
        /// load any reported change time counts as newer.
        /// </summary>
        private static DateTime assetListViewLoadedTimeStamp;
        private static DateTime personnelListViewLoadedTimeStamp;
        private static DateTime vendorListViewLoadedTimeStamp;
        private static DateTime assetGroupFoldersLoadedTimeStamp;
        private static DateTime assetLocationFoldersLoadedTimeStamp;
        private static DateTime personnelGroupFoldersLoadedTimeStamp;
        /// <summary>
        /// One flag for every view; it carries only the result of the most recent check that set
        /// it.
        /// </summary>
        private static bool reloadFlag = false;

        public static DateTime AssetListViewLoadedTimeStamp
        {
            get { return assetListViewLoadedTimeStamp; }
            set { assetListViewLoadedTimeStamp = value; }
        }

        public static DateTime PersonnelListViewLoadedTimeStamp
        {
            get { return personnelListViewLoadedTimeStamp; }
            set { personnelListViewLoadedTimeStamp = value; }
        }

        public static DateTime VendorListViewLoadedTimeStamp
        {
            get { return vendorListViewLoadedTimeStamp; }
            set { vendorListViewLoadedTimeStamp = value; }
        }

        public static DateTime AssetGroupFoldersLoadedTimeStamp
        {
            get { return assetGroupFoldersLoadedTimeStamp; }
            set { assetGroupFoldersLoadedTimeStamp = value; }
        }

        public static DateTime AssetLocationFoldersLoadedTimeStamp
        {
            get { return assetLocationFoldersLoadedTimeStamp; }
            set { assetLocationFoldersLoadedTimeStamp = value; }
        }

        public static DateTime PersonnelGroupFoldersLoadedTimeStamp
        {
            get { return personnelGroupFoldersLoadedTimeStamp; }
            set { personnelGroupFoldersLoadedTimeStamp = value; }
        }

        public static bool ReloadFlag
        {
            get { return reloadFlag; }
            set { reloadFlag = value; }
        }

        /// <summary>
        /// Stamps come from the database server's clock, so both sides of the later comparison use
        /// server time and differing client clocks do not skew it. Values outside the six cases
        /// change nothing.
        /// </summary>
        public static void UpdateTimeStamp(AppDataChangeType dataChangeType)
        {
            switch (dataChangeType)
            {
                case AppDataChangeType.AssetRowsChanged:
                    AssetListViewLoadedTimeStamp = SystemParams.GetDatabaseServerTime();
                    break;
                case AppDataChangeType.PersonnelRowsChanged:
                    PersonnelListViewLoadedTimeStamp = SystemParams.GetDatabaseServerTime();
                    break;
                case AppDataChangeType.VendorRowsChanged:
                    VendorListViewLoadedTimeStamp = SystemParams.GetDatabaseServerTime();
                    break;
                case AppDataChangeType.AssetGroupRowsChanged:
                    AssetGroupFoldersLoadedTimeStamp = SystemParams.GetDatabaseServerTime();
                    break;
                case AppDataChangeType.AssetLocationRowsChanged:
                    AssetLocationFoldersLoadedTimeStamp = SystemParams.GetDatabaseServerTime();
                    break;
                case AppDataChangeType.PersonnelGroupRowsChanged:
                    PersonnelGroupFoldersLoadedTimeStamp = SystemParams.GetDatabaseServerTime();
                    break;
            }
        }

        public static void SetReloadFlag(AppDataChangeType dataChangeType)
        {
            // ReloadFlag is left untouched on this path.
            if (TelreRoDatabase.DbType != DatabaseType.SqlServer)
            {
                // If we're not using SQL Server, the data change time will be null
                // because we have no triggers attached to the tables we're interested
                // in.  Without that having happened, we just refresh all folders trees,
                // lists and combo boxes with new data whenever we switch between
                // the asset/personnel view and the group/location manager view on
                // the asset panel/MainForm, since there's not mechanism in this
                // application for knowing when any data has been changed by another
                // app.
                return;
            }

            // Example: a view stamped at 10:00 with a change time of 10:05 sets the flag true, and
            // a change at 10:00 or earlier sets it false. Any other change type leaves the flag as
            // it was.
            switch (dataChangeType)
            {
                case AppDataChangeType.AssetRowsChanged:
                    ReloadFlag = SystemParams.GetDataChangeTime(dataChangeType) > AssetListViewLoadedTimeStamp;
                    break;
                case AppDataChangeType.PersonnelRowsChanged:
                    ReloadFlag = SystemParams.GetDataChangeTime(dataChangeType) > PersonnelListViewLoadedTimeStamp;
                    break;
                case AppDataChangeType.VendorRowsChanged:
                    ReloadFlag = SystemParams.GetDataChangeTime(dataChangeType) > VendorListViewLoadedTimeStamp;
                    break;
                case AppDataChangeType.AssetGroupRowsChanged:
                    ReloadFlag = SystemParams.GetDataChangeTime(dataChangeType) > AssetGroupFoldersLoadedTimeStamp;
                    break;
                case AppDataChangeType.AssetLocationRowsChanged:
                    ReloadFlag = SystemParams.GetDataChangeTime(dataChangeType) > AssetLocationFoldersLoadedTimeStamp;
                    break;
                case AppDataChangeType.PersonnelGroupRowsChanged:
                    ReloadFlag = SystemParams.GetDataChangeTime(dataChangeType) > PersonnelGroupFoldersLoadedTimeStamp;
                    break;
            }
        }
    }
}
