// dOOdads BusinessEntityCustomizationFileGenerator
// Dated 7/26/2018

using TelreRo.Common.DAL;
using TelreRo.TrainingManager.DAL;
using MyGeneration.dOOdads;

namespace TelreRo.TrainingManager.BLL
{
	/// <summary>
	/// Entity class whose constructor only assigns the shared TelreRoDatabase connection string, so
	/// queries use that database.
	/// </summary>
	public class Fields : _Fields
	{        
        public Fields()
        {
            this.ConnectionString = TelreRoDatabase.ConnectionString;
        }
	}
}
