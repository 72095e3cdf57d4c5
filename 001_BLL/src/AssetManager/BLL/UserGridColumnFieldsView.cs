/*
 * Subclass of _USERGRIDCOLUMNFIELDSVIEW that only points the inherited entity at the shared
 * TelreRo connection string.
 */
#region Using directives

using MyGeneration.dOOdads;

#endregion

namespace AssetManager.BLL
{
	public class UserGridColumnFieldsView : AssetManager.DAL._USERGRIDCOLUMNFIELDSVIEW
	{
        public UserGridColumnFieldsView()
        {
            this.ConnectionString = TelreRo.Common.DAL.TelreRoDatabase.ConnectionString;;
        }

	}
}
