/*
 * Keeps temporary files in a subfolder of the system temp folder, each named with a prefix.
 * CreateFile makes the folder, cleans the file name, adds the prefix and writes through
 * FileManager. ClearFiles later deletes matching files, skipping any it cannot remove.
 */
using System.IO;

namespace TelreRo.Common;

public static class TempFileManager
{
    public static string SubFolderName { get; set; } = "TEMP";
    public static string TempFileIdentifier { get; set; } = "tmp";
    public static string FolderPath => Path.Combine(Path.GetTempPath(), SubFolderName);

    public static void ClearFiles(string pattern)
    {
        if (!Directory.Exists(FolderPath)) return;
        foreach (var file in Directory.GetFiles(FolderPath, pattern))
        {
            try { File.Delete(file); }
            catch (IOException) { } // still open in another program
            catch (System.UnauthorizedAccessException) { }
        }
    }

    /// <summary>
    /// Only the file name is prefixed, e.g. /tmp/TEMP/a.pdf becomes /tmp/TEMP/tmp_a.pdf.
    /// </summary>
    public static string AddTempFileIdentifier(string fullPath) =>
        Path.Combine(Path.GetDirectoryName(fullPath), TempFileIdentifier + "_" + Path.GetFileName(fullPath));

    public static string CreateFile(byte[] data, string fileName)
    {
        Directory.CreateDirectory(FolderPath);
        var path = AddTempFileIdentifier(Path.Combine(FolderPath, Utilities.SanitizeFilename(fileName, "_")));
        FileManager.CreateFile(data, path);
        return path;
    }
}
