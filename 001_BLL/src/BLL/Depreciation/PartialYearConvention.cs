/*
 * Keeps the depreciation convention as static state for the whole process. The convention
 * pick-list values are loaded once and cached. The selected convention's ID and display text come
 * from the SystemParams row keyed "ConventionID". Reading Description calls LoadFromDatabase when
 * nothing is cached, and that fills ID and Description together. SaveToDatabase writes a new ID
 * back to the row but leaves the cached ID and Description as they were.
 */
using System;

namespace BLL.Depreciation
{
    /// <summary>
    /// Business logic for partial year convention
    /// </summary>
    public static class PartialYearConvention
    {
        private static AssetManager.BLL.PickListValues _conventions;
        private static string _conventionDescription;

        public static AssetManager.BLL.PickListValues Conventions
        {
            get
            {
                // Loaded on first access only; every later caller shares this instance, including
                // whatever Filter was last set on it.
                if (_conventions == null)
                {
                    _conventions = new AssetManager.BLL.PickListValues();
                    _conventions.Where.PickList_ID.Value = AssetManager.BLL.PickList.IDs.DepreciationConvention;
                    _conventions.Query.Load();
                }
                return _conventions;
            }
        }

        public static int ID { get; set; }

        public static string Description
        {
            get
            {
                // An empty display text also counts as not loaded, so it is read again on each
                // access.
                if (string.IsNullOrEmpty(_conventionDescription))
                {
                    // load from DB
                    LoadFromDatabase();
                }
                return _conventionDescription;
            }
            set { _conventionDescription = value; }
        }

        public static void LoadFromDatabase()
        {
            var systemParams = new AssetManager.BLL.SystemParams();
            systemParams.Where.ParameterKey.Value = "ConventionID";
            if (systemParams.Query.Load())
            {
                // Convert.ToInt32 throws if the stored parameter text is not an integer.
                ID = Convert.ToInt32(systemParams.ParameterValue);
                Conventions.Filter = "PickListValueID = " + ID;
                // _conventions is set by this point because the Conventions getter on the line
                // above has already run.
                Description = _conventions.DisplayText;
            }
        }

        public static void SaveToDatabase(int conventionId)
        {
            var systemParams = new AssetManager.BLL.SystemParams();
            systemParams.Where.ParameterKey.Value = "ConventionID";
            // Only an existing row is updated; if no matching row exists, nothing is saved.
            if (systemParams.Query.Load())
            {
                systemParams.ParameterValue = conventionId.ToString();
                systemParams.Save();
            }
        }
    }
}
