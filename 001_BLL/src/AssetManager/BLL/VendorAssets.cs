/*
 * Subclass of _VENDORASSETS that only points the inherited entity at the shared TelreRo connection
 * string.
 */
#region Using directives

using MyGeneration.dOOdads;

#endregion

namespace AssetManager.BLL
{
	public class VendorAssets : AssetManager.DAL._VENDORASSETS
	{
        public VendorAssets()
        {
            this.ConnectionString = TelreRo.Common.DAL.TelreRoDatabase.ConnectionString;;
        }

	}
}
