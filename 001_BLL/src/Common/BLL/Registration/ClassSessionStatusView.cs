/*
 * Sets the _CLASSSESSIONSTATUS data object to the shared TelreRoDatabase connection string when
 * constructed, and adds no other behaviour.
 */
using System.Data.Common;
using MyGeneration.dOOdads;
using TelreRo.TrainingManager.DAL;
using TelreRo.Common;
using TelreRo.Common.DAL;
using FirebirdSql.Data.FirebirdClient;
namespace TelreRo.TrainingManager.BLL
{
	public class ClassSessionStatusView : _CLASSSESSIONSTATUS
	{
		public  ClassSessionStatusView()
        {
            ConnectionString = TelreRoDatabase.ConnectionString;
        }
	}
}
