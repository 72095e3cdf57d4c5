using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using CsvHelper;
using CsvHelper.Configuration;

namespace TelreRo.Common.Csv;

[Flags]
public enum ValueTrimmingOptions
{
    None = 0,
    UnquotedOnly = 1,
    QuotedOnly = 2,
    All = 3
}

public enum MissingFieldAction
{
    ParseError,
    ReplaceByEmpty,
    ReplaceByNull
}

public class MalformedCsvException : Exception
{
    public MalformedCsvException(string message, Exception inner = null) : base(message, inner) { }
}

public class MissingFieldCsvException : MalformedCsvException
{
    public MissingFieldCsvException(string message) : base(message) { }
}

public class ParseErrorEventArgs : EventArgs
{
    public ParseErrorEventArgs(Exception error)
    {
        Error = error;
    }

    public Exception Error { get; }
}

// Reads a whole CSV file (parsed by CsvHelper) into memory so that it can be walked several times.
// A quote of '\0' (or equal to the delimiter) means fields are not quoted.
public class CachedCsvReader : IDisposable
{
    private readonly TextReader _reader;
    private readonly CsvConfiguration _configuration;
    private List<string[]> _records;
    private string[] _headers;
    private int _index = -1;

    public CachedCsvReader(TextReader reader, bool hasHeaders, char delimiter, char quote, char escape, char comment, ValueTrimmingOptions trimmingOptions)
    {
        _reader = reader;
        HasHeaders = hasHeaders;
        // A quote of '\0' or the delimiter switches to NoEscape mode. The '"' values only fill
        // CsvHelper settings that this mode does not treat as quoting.
        bool quoted = quote != '\0' && quote != delimiter;
        _configuration = new CsvConfiguration(CultureInfo.InvariantCulture)
        {
            Delimiter = delimiter.ToString(),
            Quote = quoted ? quote : '"',
            Escape = quoted ? escape : '"',
            Mode = !quoted ? CsvMode.NoEscape : CsvMode.RFC4180,
            AllowComments = comment != '\0',
            Comment = comment == '\0' ? '#' : comment,
            TrimOptions = ((trimmingOptions & ValueTrimmingOptions.UnquotedOnly) != 0 ? TrimOptions.Trim : TrimOptions.None)
                          | ((trimmingOptions & ValueTrimmingOptions.QuotedOnly) != 0 ? TrimOptions.InsideQuotes : TrimOptions.None),
            BadDataFound = args => OnParseError(new MalformedCsvException("Malformed CSV data in line " + args.Context.Parser.RawRow + ": " + args.RawRecord))
        };
    }

    public event EventHandler<ParseErrorEventArgs> ParseError;

    public bool HasHeaders { get; }
    public MissingFieldAction MissingFieldAction { get; set; } = MissingFieldAction.ParseError;

    public int FieldCount
    {
        get
        {
            ReadToEnd();
            // Header count if there are headers, else the length of the first record. An empty
            // file gives 0.
            return _headers?.Length ?? (_records.Count > 0 ? _records[0].Length : 0);
        }
    }

    public string this[int field]
    {
        get
        {
            // Throws before the first ReadNextRecord and after the last one, because _index is
            // then outside the list.
            var record = _records[_index];
            if (field < record.Length) return record[field];
            if (field >= FieldCount) throw new ArgumentOutOfRangeException(nameof(field));
            // Fields past a short record's end but below FieldCount read as empty, or as null with
            // ReplaceByNull.
            return MissingFieldAction == MissingFieldAction.ReplaceByNull ? null : string.Empty;
        }
    }

    public void ReadToEnd()
    {
        // The reader is parsed only once. MoveToStart replays the cache because the TextReader
        // cannot be re-read.
        if (_records != null) return;
        _records = new List<string[]>();
        using var parser = new CsvParser(_reader, _configuration, true);
        try
        {
            while (parser.Read())
            {
                // With HasHeaders set, the first parsed record becomes the headers and is not
                // counted as data.
                if (HasHeaders && _headers == null) _headers = parser.Record;
                else _records.Add(parser.Record);
            }
        }
        catch (CsvHelperException ex)
        {
            throw new MalformedCsvException(ex.Message, ex);
        }
    }

    public string[] GetFieldHeaders()
    {
        ReadToEnd();
        return _headers ?? new string[0];
    }

    public void MoveToStart() => _index = -1;

    public bool ReadNextRecord()
    {
        ReadToEnd();
        if (_index >= _records.Count - 1)
        {
            // _index stays at Count, so further calls keep returning false until MoveToStart.
            _index = _records.Count;
            return false;
        }
        _index++;
        if (MissingFieldAction == MissingFieldAction.ParseError && _records[_index].Length < FieldCount)
            throw new MissingFieldCsvException("Record " + (_index + 1) + " has " + _records[_index].Length + " fields; " + FieldCount + " expected.");
        return true;
    }

    // The distinct values of one column over all records, in the order first met.
    public ArrayList GetDistinctValues(int fieldIndex)
    {
        ReadToEnd();
        var values = new ArrayList();
        var seen = new HashSet<string>();
        foreach (var record in _records)
        {
            // Records too short for fieldIndex count as an empty string.
            var value = fieldIndex < record.Length ? record[fieldIndex] : string.Empty;
            if (seen.Add(value)) values.Add(value);
        }
        return values;
    }

    public void Dispose() => _reader.Dispose();

    private void OnParseError(MalformedCsvException error)
    {
        if (ParseError == null) throw error;
        ParseError(this, new ParseErrorEventArgs(error));
    }
}
