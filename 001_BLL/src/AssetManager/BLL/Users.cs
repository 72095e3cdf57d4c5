/*
 * Subclass of _Users whose empty constructor adds nothing to the inherited entity.
 */
#region Using directives

using MyGeneration.dOOdads;

#endregion

namespace AssetManager.BLL
{
	public class Users : AssetManager.DAL._Users
	{
        public Users()
        {

        }

	}
}
