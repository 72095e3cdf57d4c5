/*
 * Asset disposal data class, bound to the shared database connection string on construction.
 */
using TelreRo.Common;
using TelreRo.Common.DAL;

namespace AssetManager.BLL
{
    // CustomClass for BLL Support
    public class AssetDisposal : AssetManager.DAL._AssetDisposal
    {
        public AssetDisposal()
        {
            this.ConnectionString = TelreRoDatabase.ConnectionString;
        }

    }
}
