/*
 * Runs one-off data fixes chosen by schema version thresholds, in two groups: one before and one
 * after schema changes.
 */
using AssetManager.BLL;

namespace BLL.DataUpdates
{
    public class DataUpdateManager
    {
        public static void ApplyRequiredPreDdlUpdates()
        {
            if (SchemaVersion.DatabaseVersion < 15)
                DataUpdate2.Execute();
        }

        /// <summary>
        /// Checks the version passed in, not the current one, and runs every update whose threshold
        /// is above it, in ascending order; for example, version 20 runs DataUpdate4 and
        /// DataUpdate5.
        /// </summary>
        public static void ApplyRequiredPostDdlUpdates(int originalSchemaVersion)
        {
            if (originalSchemaVersion < 14)
                DataUpdate1.Execute();
            if (originalSchemaVersion < 18)
                DataUpdate3.Execute();
            if (originalSchemaVersion < 32)
                DataUpdate4.Execute();
            if (originalSchemaVersion < 36)
                DataUpdate5.Execute();
        }
    }
}
