/*
 * Appends error text to a log file. Log(Exception) prefixes the local time, and the default file
 * is TelreRo\errorlog.txt under the user's local application data.
 */
using System;
using System.IO;

namespace TelreRo.Common;

public static class ExceptionLogger
{
    public static FileInfo DefaultLogFile { get; } = new FileInfo(Path.Combine(
        System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), "TelreRo", "errorlog.txt"));

    public static void Log(Exception ex) => Log(DateTime.Now + "\t" + ex, null);

    public static void Log(string message, FileInfo logFile)
    {
        try
        {
            logFile ??= DefaultLogFile;
            // The folder is created before the write. IO and access errors are swallowed, so
            // failures of those kinds never reach the caller.
            logFile.Directory?.Create();
            File.AppendAllText(logFile.FullName, message + System.Environment.NewLine);
        }
        catch (IOException) { }
        catch (UnauthorizedAccessException) { }
    }
}
