// dOOdads BusinessEntityCustomizationFileGenerator
// Dated 1/4/2016

using TelreRo.Common.DAL;
using TelreRo.TrainingManager.DAL;
using MyGeneration.dOOdads;

namespace TelreRo.TrainingManager.BLL
{
	/// <summary>
	/// Adds nothing to its generated base beyond the constructor, which points each new instance at
	/// the shared TelreRoDatabase connection string before any query runs.
	/// </summary>
	public class CourseVersionsWithRequiredAggregates : _COURSEVERSWITHREQAGGREGATES
	{
        public CourseVersionsWithRequiredAggregates()
        {
            this.ConnectionString = TelreRoDatabase.ConnectionString;
        }
	}
}
