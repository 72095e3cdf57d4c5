/*
 * Sets the _COURSEDOCUMENTVERSIONS data object to the shared connection. Its rows feed the version
 * lookup used by CourseCatalogWithNotes.
 */
using System.Data.Common;
using MyGeneration.dOOdads;
using TelreRo.TrainingManager.DAL;
using TelreRo.Common;
using TelreRo.Common.DAL;
using FirebirdSql.Data.FirebirdClient;
namespace TelreRo.TrainingManager.BLL
{
	public class CourseDocumentVersions : _COURSEDOCUMENTVERSIONS
	{
        public CourseDocumentVersions()
        {
            ConnectionString = TelreRoDatabase.ConnectionString;        
        }       

	}
}
