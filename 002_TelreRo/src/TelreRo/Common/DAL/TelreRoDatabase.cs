using System.IO;
using MyGeneration.dOOdads;

namespace TelreRo.Common.DAL
{
    /// <summary>The connection every business object uses; Program sets it from the settings at start.</summary>
    public static class TelreRoDatabase
    {
        private static string _connectionString;

        /// <summary>Also the default of business objects that never set theirs.</summary>
        public static string ConnectionString
        {
            get => _connectionString;
            set => BusinessEntity.DefaultConnectionString = _connectionString = value;
        }

        public static DatabaseType DbType { get; set; }
        public static string DatabasePath { get; set; }
        public static string DatabaseName { get; set; }

        /// <summary>Local (and embedded): the file localDatabase; Remote: dbName (path or alias); on the Firebird server
        /// named (localhost if none), port 3050 unless given, user SYSDBA.</summary>
        public static void SetConnection(DatabaseType dbType, string localDatabase, string server, string dbName, int port, string password)
        {
            bool remote = dbType == DatabaseType.Remote;
            DbType = dbType;
            DatabasePath = remote ? dbName : localDatabase;
            DatabaseName = remote ? dbName : Path.GetFileName(localDatabase ?? "");
            ConnectionString = $"User=SYSDBA;Password={password};Database={DatabasePath};DataSource={(string.IsNullOrEmpty(server) ? "localhost" : server)};"
                + $"Port={(port > 0 ? port : 3050)};Dialect=3;Charset=UTF8";
        }
    }
}
