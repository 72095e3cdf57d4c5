/*
 * Binds the enrolled-students count view to the shared application database connection.
 */
using TelreRo.Common.DAL;

namespace TelreRo.TrainingManager.BLL;

public class AllEnrolledStudentsCountView : DAL._ALLENROLLEDSTUDENTSCOUNT
{
    public AllEnrolledStudentsCountView()
    {
        ConnectionString = TelreRoDatabase.ConnectionString;
    }
}
