/*
 * Subclass of _SystemGrids that only points the inherited entity at the shared TelreRo connection
 * string.
 */
#region Using directives

using MyGeneration.dOOdads;

#endregion

namespace AssetManager.BLL
{
	public class SystemGrids : AssetManager.DAL._SystemGrids
	{
        public SystemGrids()
        {
            this.ConnectionString = TelreRo.Common.DAL.TelreRoDatabase.ConnectionString;;
        }

	}
}
