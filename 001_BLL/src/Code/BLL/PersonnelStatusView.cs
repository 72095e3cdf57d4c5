/*
 * Reads the PERSONNELSTATUS data through its generated base, pointed at the application's database
 * connection.
 */
using TelreRo.TrainingManager.DAL;
using TelreRo.Common;
using TelreRo.Common.DAL;

namespace TelreRo.TrainingManager.BLL
{
	public class PersonnelStatusView : _PERSONNELSTATUS
	{
		public PersonnelStatusView():base()
		{
			this.ConnectionString = TelreRoDatabase.ConnectionString;
		}
	}
}
