using AssetManager.BLL;

namespace BLL.Entities
{
    /// <summary>
    /// The personnel manager.
    /// </summary>
    public class PersonnelManager : IPersonnelRepository, ITotalRecordCounter
    {
        #region ITotalRecordCounter Members
        /// <summary>
        /// Gets the total record count.
        /// </summary>
        /// <returns></returns>
        public int GetTotalRecordCount()
        {
            // Reads the static count on Personnel; no query is built here.
            return Personnel.TotalRecordCount;
        }

        #endregion
    }
}
