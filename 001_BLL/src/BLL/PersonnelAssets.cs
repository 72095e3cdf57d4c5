/*
 * Thin subclass of its data-layer base that only points it at the application database connection.
 */
namespace AssetManager.BLL
{
    using AssetManager.DAL;
    using TelreRo.Common.DAL;

    public class PersonnelAssets : _PERSONNELASSETS
    {
        public PersonnelAssets()
        {
            base.ConnectionString = TelreRoDatabase.ConnectionString;
        }
    }
}
