// dOOdads BusinessEntityCustomizationFileGenerator
// Dated 2/9/2022

using TelreRo.Common.DAL;
using TelreRo.TrainingManager.DAL;
using MyGeneration.dOOdads;

namespace TelreRo.TrainingManager.BLL
{
	/// <summary>
	/// Entity class whose only change is pointing new instances at the shared TelreRoDatabase
	/// connection string.
	/// </summary>
	public class Exemptions : _EXEMPTIONS
	{
        public Exemptions() { 
            this.ConnectionString = TelreRoDatabase.ConnectionString; 
        }
	}
}
