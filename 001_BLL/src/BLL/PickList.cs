/*
 * Pick list table access, bound to the application database connection.
 */
namespace AssetManager.BLL
{
    public class PickList : AssetManager.DAL._PickList
    {
        /// <summary>
        /// Named pick list ids, which can be cast to the int id taken by
        /// PickListValues.PickListDataSource.
        /// </summary>
        public enum IDs
        {
            AssetStatus = 2,
            AssetCondition = 3,
            PersonnelJobTitle = 6,
            ServiceType = 7,
            PersonnelStatus = 8,
            DepreciationMethod = 9,
            DepreciationConvention = 10,
        }

        public PickList()
        {
            base.ConnectionString =TelreRo.Common.DAL.TelreRoDatabase.ConnectionString;
        }
    }
}
