/*
 * Gives each new transcript entity the shared TelreRo database connection string.
 */
using TelreRo.Common.DAL;

namespace TelreRo.TrainingManager.DAL
{
    public class Transcript : _Transcript
    {
        public Transcript() { ConnectionString = TelreRoDatabase.ConnectionString; }
    }
}
