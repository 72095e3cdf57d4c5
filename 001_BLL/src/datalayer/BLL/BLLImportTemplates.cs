using FirebirdSql.Data.FirebirdClient;
using Utilities = TelreRo.Common.Utilities;

namespace TelreRo.TrainingManager.BLL
{
	/// <summary>
	/// Business layer object for the ImportTemplates table
	/// </summary>
	public class ImportTemplates:DAL._ImportTemplates
	{
        public ImportTemplates()
        {
            // This object reads the shared TelreRo database connection string.
            ConnectionString = Common.DAL.TelreRoDatabase.ConnectionString;
        }
	}
}
