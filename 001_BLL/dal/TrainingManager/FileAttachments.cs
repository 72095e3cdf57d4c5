/*
 * Gives each new file attachment entity the shared TelreRo database connection string.
 */
using TelreRo.Common.DAL;

namespace TelreRo.TrainingManager.DAL
{
    public class FileAttachments : _FileAttachments
    {
        public FileAttachments() { ConnectionString = TelreRoDatabase.ConnectionString; }
    }
}
