/*
 * Binds the completed-students count view to the shared application database connection.
 */
using TelreRo.Common.DAL;

namespace TelreRo.TrainingManager.BLL;

public class AllCompletedStudentsCountView : DAL._ALLCOMPLETEDSTUDENTSCOUNT
{
    public AllCompletedStudentsCountView()
    {
        ConnectionString = TelreRoDatabase.ConnectionString;
    }
}
