/*
 * Binds the classification view to the shared application database connection.
 */
using TelreRo.Common.DAL;

namespace TelreRo.TrainingManager.BLL;

public class ClassificationView : DAL._CLASSIFICATIONVIEW
{
    public ClassificationView()
    {
        ConnectionString = TelreRoDatabase.ConnectionString;
    }
}
