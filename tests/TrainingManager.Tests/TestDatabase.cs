using System;

namespace TrainingManager.Tests
{
    /// <summary>The test databases on this machine's Firebird server, made fresh from the schema scripts by
    /// scripts/test.sh (TM_TEST_DB / AM_TEST_DB name other files).</summary>
    public static class TestDatabase
    {
        /// <summary>
        /// The environment variable takes precedence when it is set. Otherwise the default server
        /// data path is used.
        /// </summary>
        public static string TrainingManagerPath =>
            System.Environment.GetEnvironmentVariable("TM_TEST_DB") ?? "/var/lib/firebird/3.0/data/tm_test.fdb";

        public static string AssetManagerPath =>
            System.Environment.GetEnvironmentVariable("AM_TEST_DB") ?? "/var/lib/firebird/3.0/data/am_test.fdb";

        /// <summary>
        /// Pooling is off, so no pooled connection stays open on a database file between tests.
        /// </summary>
        public static string ConnectionString(string path) =>
            $"User=SYSDBA;Password=masterkey;Database={path};DataSource=localhost;Port=3050;Dialect=3;Charset=UTF8;Pooling=false";

        public static string TrainingManager => ConnectionString(TrainingManagerPath);

        public static string AssetManager => ConnectionString(AssetManagerPath);
    }
}
