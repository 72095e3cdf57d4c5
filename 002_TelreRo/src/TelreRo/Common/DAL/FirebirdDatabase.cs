using System;
using System.Diagnostics;
using FirebirdSql.Data.FirebirdClient;
using FirebirdSql.Data.Services;

namespace TelreRo.Common.DAL
{
    /// <summary>Backup and restore of the connected database (TelreRoDatabase.ConnectionString names server and
    /// user). GbakFailed: sender is the error text; GbakSucceeded: sender is null.</summary>
    public static class FirebirdDatabase
    {
        public static event EventHandler GbakFailed;
        public static event EventHandler GbakSucceeded;

        /// <summary>Restores through the server's service manager (the server reads the backup file); Verbose makes Execute
        /// wait for the end of the restore.</summary>
        public static bool RestoreViaService(string backupFile)
        {
            try
            {
                FbConnection.ClearAllPools();
                var restore = new FbRestore(TelreRoDatabase.ConnectionString) { Options = FbRestoreFlags.Replace, Verbose = true };
                restore.BackupFiles.Add(new FbBackupFile(backupFile));
                restore.Execute();
                return Done(null);
            }
            catch (Exception ex)
            {
                return Done(ex.Message);
            }
        }

        public static bool RestoreViaGbak(string backupFile, string databasePath) => Gbak("-rep", backupFile, databasePath);

        /// <summary>Client/server: gbak reads the backup file here and sends it to the server, so no temp copy is needed.</summary>
        public static bool RestoreViaGbak(string backupFile, string databasePath, string databaseName, string tempDirectory) =>
            RestoreViaGbak(backupFile, databasePath);

        public static bool BackupViaGbak(string databasePath, string backupFile) => Gbak("-b", databasePath, backupFile, true);

        private static bool Gbak(string mode, string from, string to, bool backup = false)
        {
            var cs = new FbConnectionStringBuilder(TelreRoDatabase.ConnectionString);
            string Server(string path) => cs.DataSource + "/" + cs.Port + ":" + path;
            try
            {
                FbConnection.ClearAllPools();
                var info = new ProcessStartInfo("gbak", $"{mode} \"{(backup ? Server(from) : from)}\" \"{(backup ? to : Server(to))}\" -user {cs.UserID} -password \"{cs.Password}\"")
                {
                    UseShellExecute = false, RedirectStandardError = true, RedirectStandardOutput = true, CreateNoWindow = true
                };
                using (var gbak = Process.Start(info))
                {
                    string output = gbak.StandardOutput.ReadToEnd() + gbak.StandardError.ReadToEnd();
                    gbak.WaitForExit();
                    return Done(gbak.ExitCode == 0 ? null : "gbak failed: " + output.Trim());
                }
            }
            catch (Exception ex)
            {
                return Done(ex.Message);
            }
        }

        private static bool Done(string error)
        {
            if (error == null) GbakSucceeded?.Invoke(null, EventArgs.Empty);
            else GbakFailed?.Invoke(error, EventArgs.Empty);
            return error == null;
        }
    }
}
