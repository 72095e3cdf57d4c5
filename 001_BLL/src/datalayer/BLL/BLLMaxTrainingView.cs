using MyGeneration.dOOdads;

namespace TelreRo.TrainingManager.BLL
{
	/// <summary>
	/// Business layer object for the raw SQL view MaxTrainingView
	/// </summary>
	public class MaxTrainingView:DAL._MaxTrainingView
	{
		public MaxTrainingView()
		{
			// This object reads the shared TelreRo database connection string.
			ConnectionString = Common.DAL.TelreRoDatabase.ConnectionString;
		}
	}
}
