namespace TelreRo.Common.Forms
{
    /// <summary>
    /// Stores the restore database file path and temp path to pass into the restore background worker.
    /// </summary>
    public class RestoreDatabaseArgs
    {
        #region constructors
        /// <summary>
        /// Creates an instance of the RestoreDatabaseArgs class.
        /// </summary>
        /// <param name="TempPath">The path to system temp directory.</param>
        /// <param name="BackupFile">The file path of the backup file that the user has chosen.</param>
        public RestoreDatabaseArgs(string TempPath, string BackupFile)
        {
            // Both parameters are strings, so swapping them compiles and silently exchanges the
            // paths. Null values are stored as given.
            this.TempDirectory = TempPath;
            this.BackupFilePath = BackupFile;
        }
        #endregion constructors

        #region properties
        /// <summary>
        /// The file path to the system temp directory.
        /// </summary>
        public string TempDirectory
        {
            // A plain holder with no validation. The worker reads these values off the UI thread.
            get { return this.tempDirectory; }
            set { this.tempDirectory = value; }
        }

        /// <summary>
        /// The file path of the backup file.
        /// </summary>
        public string BackupFilePath
        {
            get { return this.backupFilePath; }
            set { this.backupFilePath = value; }
        }
        #endregion properties

        #region field
        private string tempDirectory;
        private string backupFilePath;
        #endregion field
    }
}
