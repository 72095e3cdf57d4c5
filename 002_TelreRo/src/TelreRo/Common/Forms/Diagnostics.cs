/*
 * Writes a plain-text system information file with one "Label: value" line each for the product,
 * version and license key, the runtime and machine, and the current database, replacing any file
 * already at path.
 */
using System.IO;
using System.Windows.Forms;
using TelreRo.Common.DAL;

namespace TelreRo.Common
{
    public static class Diagnostics
    {
        /// <summary>
        /// Set by the caller; if left null, it adds nothing and leaves a trailing space after the
        /// product name.
        /// </summary>
        public static string ApplicationEdition { get; set; }

        public static void CreateSystemInformationFile(string path)
        {
            File.WriteAllLines(path, new[]
            {
                "Product: " + Application.ProductName + " " + ApplicationEdition,
                "Version: " + Application.ProductVersion,
                "License key: " + LicenseManager.CurrentLicense.KeyValue,
                "Operating system: " + System.Environment.OSVersion,
                "CLR version: " + System.Environment.Version,
                "64-bit process: " + System.Environment.Is64BitProcess,
                "Machine: " + System.Environment.MachineName,
                "User: " + System.Environment.UserName,
                "Application folder: " + Application.StartupPath,
                "Database type: " + TelreRoDatabase.DbType,
                "Database: " + TelreRoDatabase.DatabasePath,
            });
        }
    }
}
