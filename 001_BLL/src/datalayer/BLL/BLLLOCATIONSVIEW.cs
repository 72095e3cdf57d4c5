using MyGeneration.dOOdads;

namespace TelreRo.TrainingManager.BLL
{
	/// <summary>
	/// Business layer object for the LOCATIONSVIEW View
	/// </summary>
	public class LocationsView : DAL._LOCATIONSVIEW
	{
        public LocationsView()
        {
            // This object reads the shared TelreRo database connection string.
            ConnectionString = Common.DAL.TelreRoDatabase.ConnectionString;
        }
	}
}
