/*
 * Sets the _COMPLETEDTRAINING data object to the shared TelreRoDatabase connection string and adds
 * no other behaviour.
 */
using System.Data.Common;
using MyGeneration.dOOdads;
using TelreRo.TrainingManager.DAL;
using TelreRo.Common;
using TelreRo.Common.DAL;
using FirebirdSql.Data.FirebirdClient;
namespace TelreRo.TrainingManager.BLL
{
	public class CompletedTraining : _COMPLETEDTRAINING
	{
		public CompletedTraining()
        {
            ConnectionString = TelreRoDatabase.ConnectionString;        
        }
	}
}
