/*
 * Each LogMessage call adds one SystemLog row, stamped with the local time, machine, OS user and
 * the app user set earlier.
 */
using System;
using TelreRo.Common.DAL;

namespace TelreRo.Common.BLL
{
    /// <summary>Writes a row of the "SystemLog" table of the connected database.</summary>
    public static class SystemLog
    {
        /// <summary>
        /// This is shared by all callers and stays empty until SetDefaultAppUser runs, so messages
        /// logged before then have an empty AppUser.
        /// </summary>
        private static string _appUser = "";

        public static void SetDefaultAppUser(string user) => _appUser = user;

        public static void LogMessage(string logType, string logValue)
        {
            // The connection string is read at call time, so later changes to it apply to the next
            // message.
            var log = new Entry { ConnectionString = TelreRoDatabase.ConnectionString };
            log.AddNew();
            log.CreatedDateTime = DateTime.Now;
            log.MachineName = System.Environment.MachineName;
            log.MachineUser = System.Environment.UserName;
            log.AppUser = _appUser;
            log.LogType = logType;
            log.LogValue = logValue;
            log.Save();
        }

        private class Entry : _SystemLog { }
    }
}
