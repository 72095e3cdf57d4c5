/*
 * Subclass of _UDFFieldValues whose empty constructor adds nothing to the inherited entity.
 */
#region Using directives

using MyGeneration.dOOdads;

#endregion

namespace AssetManager.BLL
{
	public class UDFFieldValues : AssetManager.DAL._UDFFieldValues
	{
        public UDFFieldValues()
        {


        }

	}
}
