/*
 * Writes text to one file through IFileSystem and keeps that file under about 10 MB. Construction
 * throws if the file is already over the limit, and after each append a file that has grown too
 * large is replaced by just the latest text.
 */
using System;
using TelreRo.Common.Forms.Interfaces;

namespace TelreRo.Common.Services;

public class TextFileLoggerService : ITextFileLoggerService
{
    private readonly IFileSystem _fileSystem;
    private readonly string _filePath;
    private readonly long _maxFileSize = 10000000; // ~10 MB

    public TextFileLoggerService(IFileSystem fileSystem, string filePath)
    {
        _fileSystem = fileSystem;
        _filePath = filePath;

        if (_fileSystem.GetFileSize(_filePath) > _maxFileSize)
        {
            throw new ApplicationException("Text file exceeded max limit");
        }
    }

    public void Log(string textToLog, bool createFile = false)
    {
        if (createFile)
        {
            _fileSystem.OverwriteFile(_filePath, textToLog);
            return;
        }

        _fileSystem.AppendTextToFile(_filePath, textToLog);

        // Example: if an append pushes the file past 10,000,000 bytes, the whole file is
        // overwritten and holds only textToLog.
        if (_fileSystem.GetFileSize(_filePath) > _maxFileSize)
        {
            _fileSystem.OverwriteFile(_filePath, textToLog);
        }
    }
}
