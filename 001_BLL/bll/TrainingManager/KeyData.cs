/*
 * Reads each row of the KeyData table over a connection opened and disposed inside the call. It
 * hands every key string and its date to addKeyDate in the order the reader returns them.
 */
using System;
using FirebirdSql.Data.FirebirdClient;
using TelreRo.Common.DAL;

namespace TelreRo.TrainingManager.BLL
{
    public static partial class KeyData
    {
        // the licence keys stored in the database with their dates (table "KeyData")
        private static void loadData()
        {
            using (var connection = new FbConnection(TelreRoDatabase.ConnectionString))
            {
                connection.Open();
                using (var reader = new FbCommand("select \"EncryptedKey\", \"KeyDate\" from \"KeyData\"", connection).ExecuteReader())
                    while (reader.Read())
                        addKeyDate(reader.GetString(0), reader.GetDateTime(1));
            }
        }
    }
}
