/*
 * Implements IFileSystem with System.IO. The append and overwrite methods create the target's
 * directory if it is missing, open the file without sharing and write the text followed by a
 * newline. The size query treats a missing file as zero bytes.
 */
using System.IO;
using TelreRo.Common.Forms.Interfaces;

namespace TelreRo.Common.Services;

public class FileSystem : IFileSystem
{
    public void AppendTextToFile(string path, string text)
    {
        EnsureDirectoryExists(path);
        var fileMode = FileMode.Append;

        using var stream = new FileStream(path, fileMode, FileAccess.Write, FileShare.None);
        using var sw = new StreamWriter(stream);
        sw.WriteLine(text);
    }

    public void OverwriteFile(string path, string text)
    {
        EnsureDirectoryExists(path);
        var fileMode = FileMode.Create;

        // FileMode.Create truncates an existing file or creates a new one.
        using var stream = new FileStream(path, fileMode, FileAccess.Write, FileShare.None);
        using var sw = new StreamWriter(stream);
        sw.WriteLine(text);
    }

    private void EnsureDirectoryExists(string path)
    {
        var logDirectory = Path.GetDirectoryName(path);

        if (!Directory.Exists(logDirectory))
        {
            Directory.CreateDirectory(logDirectory);
        }
    }

    public long GetFileSize(string path)
    {
        var fileInfo = new FileInfo(path);
        
        // Returning 0 for a missing file lets the logger's size checks pass before the file is
        // first written.
        if (!fileInfo.Exists)
        {
            return 0;
        }

        return fileInfo.Length;
    }

    public bool DoesFileExist(string path)
    {
        return new FileInfo(path).Exists;
    }
}
