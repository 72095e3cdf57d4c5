/*
 * Two enums: numbered kinds of changed data rows, and three access levels, Modify, ReadOnly and
 * None.
 */
namespace AssetManager.BLL
{
    public enum AppDataChangeType
    {
        AssetRowsChanged = 0,
        PersonnelRowsChanged = 1,
        VendorRowsChanged = 2,
        AssetGroupRowsChanged = 3,
        AssetLocationRowsChanged = 4,
        PersonnelGroupRowsChanged = 5
    }

    public enum SecurityMode
    {
        Modify,
        ReadOnly,
        None
    }
}
