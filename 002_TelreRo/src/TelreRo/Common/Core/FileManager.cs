/*
 * Writes bytes to a path. Null data is refused, and disk-full errors become
 * NotEnoughDiskSpaceException with the original kept as the inner exception.
 */
using System.IO;

namespace TelreRo.Common;

public static class FileManager
{
    public static void CreateFile(byte[] data, string path)
    {
        if (data == null) throw new NullFileDataException("No file data to write to " + path + ".");
        // The filter compares the low 16 bits of HResult with the two disk-full codes, and any
        // other IOException passes through unchanged.
        try
        {
            File.WriteAllBytes(path, data);
        }
        catch (IOException ex) when ((ex.HResult & 0xFFFF) == 112 || (ex.HResult & 0xFFFF) == 39) // ERROR_DISK_FULL, ERROR_HANDLE_DISK_FULL
        {
            throw new NotEnoughDiskSpaceException("Not enough disk space to write " + path + ".", ex);
        }
    }
}
