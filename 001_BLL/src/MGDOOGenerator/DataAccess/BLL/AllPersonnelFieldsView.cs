/*
 * Personnel view data class on the shared connection string, adding a "Last, First" display name.
 */
using TelreRo.Common.DAL;

namespace AssetManager.BLL
{
    // CustomClass for LoadFromSql support
    public class AllPersonnelFieldsView : AssetManager.DAL._AllPersonnelFieldsView
    {
        public AllPersonnelFieldsView()
        {
            this.ConnectionString = TelreRoDatabase.ConnectionString;
        }

        public string DisplayName
        {
            get { return this.LastName + ", " + this.FirstName; }
        }
    }
}
