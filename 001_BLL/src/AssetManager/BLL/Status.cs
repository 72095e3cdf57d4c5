/*
 * Subclass of _Status whose empty constructor adds nothing to the inherited entity.
 */
#region Using directives

using MyGeneration.dOOdads;

#endregion

namespace AssetManager.BLL
{
	public class Status : AssetManager.DAL._Status
	{
        public Status()
        {


        }

	}
}
