/*
 * Tracks a temporary copy of a stored file by its FileID. Setting the path records the file's
 * write time, so a later ModifiedTimeStamp shows whether the file has changed since.
 */
using System;
using System.IO;

namespace TelreRo.Common;

public class TemporaryFile
{
    private string _tempFilePath;

    public TemporaryFile(int fileId)
    {
        FileID = fileId;
    }

    public int FileID { get; }
    public DateTime CreatedTimeStamp { get; private set; }
    public DateTime ModifiedTimeStamp => File.Exists(_tempFilePath) ? File.GetLastWriteTime(_tempFilePath) : CreatedTimeStamp;

    public string TempFilePath
    {
        get => _tempFilePath;
        set
        {
            _tempFilePath = value;
            CreatedTimeStamp = File.GetLastWriteTime(value);
        }
    }

    /// <summary>
    /// Equality and the hash use only FileID, so two instances with different paths but the same
    /// FileID count as one file in sets and dictionaries.
    /// </summary>
    public override bool Equals(object obj) => obj is TemporaryFile other && other.FileID == FileID;
    public override int GetHashCode() => FileID;
}
