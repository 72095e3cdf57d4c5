// dOOdads BusinessEntityCustomizationFileGenerator
// Dated 11/24/2014

using TelreRo.Common.DAL;
using TelreRo.TrainingManager.DAL;
using MyGeneration.dOOdads;

namespace TelreRo.TrainingManager.BLL
{
	/// <summary>
	/// Entity class that only sets its connection string in the constructor, so every instance
	/// queries the shared TelreRoDatabase connection.
	/// </summary>
	public class CourseStatusView : _COURSESTATUSVIEW
	{

		public CourseStatusView()
		{
            this.ConnectionString = TelreRoDatabase.ConnectionString;
		}        		

	} 
}
