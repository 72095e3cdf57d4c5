/*
 * Exception types for file handling: a file held by another process, a disk that ran full, and
 * null data given for a file write.
 */
using System;

namespace TelreRo.Common;

public class FileInUseException : Exception
{
    public FileInUseException(string message, Exception inner = null) : base(message, inner) { }
}

public class NotEnoughDiskSpaceException : Exception
{
    public NotEnoughDiskSpaceException(string message, Exception inner = null) : base(message, inner) { }
}

public class NullFileDataException : Exception
{
    public NullFileDataException(string message) : base(message) { }
}
