using TelreRo.Common.DAL;
using TelreRo.TrainingManager.DAL;

namespace TelreRo.TrainingManager.BLL
{
    /// <summary>
    /// Group-based required courses, bound to the shared database connection string.
    /// </summary>
    public class RequiredCoursesGroup : _REQUIREDCOURSESBYGROUP
    {
        #region Constructors
        /// <summary>
        /// Empty RequiredCoursesGroup constructor.
        /// </summary>
        public RequiredCoursesGroup()
        {
            ConnectionString = TelreRoDatabase.ConnectionString;
        }

        #endregion

        /// <summary>
        /// Converts all UTC time to Local Time. 
        /// The underlying database stores all UTC time because the
        /// ADO.NET library does not properly convert Local times to the OLE
        /// standard UTC.
        /// </summary>
        public void ConvertUTCToLocalTime()
        {
            // The do-while runs its body before checking MoveNext, so an empty result returns
            // first.
            if (RowCount == 0)
            {
                return;
            }
            Rewind();
            do
            {
                // ToLocalTime treats a value whose Kind is Unspecified as UTC, and returns a Local
                // value unchanged.
                DATECREATED = DATECREATED.ToLocalTime();
                DATEUPDATED = DATEUPDATED.ToLocalTime();
            } while (MoveNext());
        }
    }
}
