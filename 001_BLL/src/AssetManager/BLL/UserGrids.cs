/*
 * Subclass of _UserGrids whose empty constructor adds nothing to the inherited entity.
 */
#region Using directives

using MyGeneration.dOOdads;

#endregion

namespace AssetManager.BLL
{
	public class UserGrids : AssetManager.DAL._UserGrids
	{
        public UserGrids()
        {


        }

	}
}
