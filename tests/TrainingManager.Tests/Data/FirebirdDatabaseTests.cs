using System.IO;
using TelreRo.Common.BLL;
using TelreRo.Common.DAL;
using Xunit;

namespace TrainingManager.Tests.Data
{
    public class FirebirdDatabaseTests : IClassFixture<DataDatabase>
    {
        private readonly DataDatabase _db;
        public FirebirdDatabaseTests(DataDatabase db) { _db = db; }

        [Fact]
        public void BackupThenRestore()
        {
            TelreRoDatabase.ConnectionString = _db.ConnectionString;
            string backup = Path.Combine(Path.GetTempPath(), Path.GetFileNameWithoutExtension(_db.Path) + ".tbk");
            string failed = null;
            System.EventHandler onFail = (s, e) => failed = (string)s;
            FirebirdDatabase.GbakFailed += onFail;
            try
            {
                Assert.True(FirebirdDatabase.BackupViaGbak(_db.Path, backup));
                _db.Run("DELETE FROM REPORTS");
                Assert.True(FirebirdDatabase.RestoreViaGbak(backup, _db.Path));
                Assert.Equal(3, _db.Count("SELECT COUNT(*) FROM REPORTS"));
                _db.Run("DELETE FROM REPORTS");
                Assert.True(FirebirdDatabase.RestoreViaService(backup));
                Assert.Equal(3, _db.Count("SELECT COUNT(*) FROM REPORTS"));
                Assert.Null(failed);
                Assert.False(FirebirdDatabase.RestoreViaGbak(backup + ".missing", _db.Path));
                Assert.Contains("gbak", failed);
                SystemLog.LogMessage("Database Change", "restored");
                Assert.Equal("restored", _db.Scalar("SELECT \"LogValue\" FROM \"SystemLog\""));
            }
            finally
            {
                FirebirdDatabase.GbakFailed -= onFail;
                File.Delete(backup);
                TelreRoDatabase.ConnectionString = TestDatabase.TrainingManager; // this database is dropped after the class
            }
        }
    }
}
