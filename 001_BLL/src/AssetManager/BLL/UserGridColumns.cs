/*
 * Subclass of _UserGridColumns that only points the inherited entity at the shared TelreRo
 * connection string.
 */
#region Using directives

using MyGeneration.dOOdads;

#endregion

namespace AssetManager.BLL
{
	public class UserGridColumns : AssetManager.DAL._UserGridColumns
	{
        public UserGridColumns()
        {
            this.ConnectionString = TelreRo.Common.DAL.TelreRoDatabase.ConnectionString;;
        }


	}
}
