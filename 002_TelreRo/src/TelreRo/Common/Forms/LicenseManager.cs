/*
 * Holds the current licence, which is read from a key file under local application data on first
 * access and then cached. SaveLicense writes the key, creating the folder if needed, and replaces
 * the cached licence.
 */
using System.Collections;
using System.IO;

namespace TelreRo.Common
{
    public static class LicenseManager
    {
        private static License current;

        public static int ProductId { get; set; } = 12;
        public static Hashtable OldKeys { get; set; }
        public static string LicenseFile { get; set; } = Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), "TelreRo", "license.key");

        /// <summary>
        /// Once cached, later changes to LicenseFile or ProductId take effect only through
        /// SaveLicense.
        /// </summary>
        public static License CurrentLicense =>
            current ??= new License(File.Exists(LicenseFile) ? File.ReadAllText(LicenseFile).Trim() : string.Empty, ProductId);

        public static void SaveLicense(License license)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(LicenseFile));
            // A null key is written as an empty file.
            File.WriteAllText(LicenseFile, license.KeyValue ?? string.Empty);
            current = license;
        }
    }
}
