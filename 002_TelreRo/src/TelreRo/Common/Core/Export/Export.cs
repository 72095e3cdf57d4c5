/*
 * Writes a DataTable to a file as CSV, as an Excel 2003 XML workbook, or as plain XML.
 * ExportDetails sends CSV to WriteCsv and the other two formats to WriteXml. It turns IO and
 * access failures into a log entry, a warning box and a false result, while other exceptions
 * propagate. Text values go through Text with the current culture. Excel Number cells use the
 * invariant culture instead, so the workbook always sees a period as the decimal separator.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Xml;

namespace TelreRo.Common.Export;

public enum ExportFormat
{
    CSV,
    Excel,
    XML
}

// Writes a DataTable as CSV, an Excel 2003 XML workbook (.xls) or plain XML.
public class Export
{
    private const string SpreadsheetNs = "urn:schemas-microsoft-com:office:spreadsheet";

    public Export(string appType)
    {
        AppType = appType;
    }

    public string AppType { get; }

    public bool ExportDetails(DataTable data, ExportFormat format, string fileName)
    {
        try
        {
            if (format == ExportFormat.CSV) WriteCsv(data, fileName);
            else WriteXml(data, format == ExportFormat.Excel, fileName);
            return true;
        }
        catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
        {
            ExceptionLogger.Log(ex);
            MessageBox.Show("Unable to write " + fileName + System.Environment.NewLine + ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return false;
        }
    }

    private static void WriteCsv(DataTable data, string fileName)
    {
        // Passing true to UTF8Encoding writes a byte order mark first, and the false argument
        // overwrites any existing file.
        using var w = new StreamWriter(fileName, false, new UTF8Encoding(true));
        w.WriteLine(string.Join(",", data.Columns.Cast<DataColumn>().Select(c => CsvField(c.ColumnName))));
        foreach (DataRow r in data.Rows)
            w.WriteLine(string.Join(",", r.ItemArray.Select(CsvField)));
    }

    private static string CsvField(object value)
    {
        var s = Text(value);
        // A field holding a comma, quote or line break is wrapped in quotes with inner quotes
        // doubled, e.g. say "5" becomes "say ""5""". Null and DBNull come out as empty text.
        return s.IndexOfAny(new[] { ',', '"', '\r', '\n' }) >= 0 ? "\"" + s.Replace("\"", "\"\"") + "\"" : s;
    }

    private static void WriteXml(DataTable data, bool excel, string fileName)
    {
        using var x = XmlWriter.Create(fileName, new XmlWriterSettings { Indent = true });
        x.WriteStartDocument();
        // Column names are encoded into valid XML names, e.g. First Name becomes First_x0020_Name.
        var names = data.Columns.Cast<DataColumn>().Select(c => XmlConvert.EncodeLocalName(c.ColumnName)).ToArray();
        if (!excel)
        {
            x.WriteStartElement("Export");
            foreach (DataRow r in data.Rows)
            {
                // Each row element is named after the table, or Row when the table has no name.
                x.WriteStartElement(XmlConvert.EncodeLocalName(string.IsNullOrEmpty(data.TableName) ? "Row" : data.TableName));
                for (int i = 0; i < names.Length; i++)
                    if (r[i] != DBNull.Value) x.WriteElementString(names[i], Clean(Text(r[i])));
                x.WriteEndElement();
            }
            // WriteEndDocument closes the Export element that is still open.
            x.WriteEndDocument();
            return;
        }
        x.WriteProcessingInstruction("mso-application", "progid=\"Excel.Sheet\"");
        x.WriteStartElement("", "Workbook", SpreadsheetNs);
        // Declares the ss prefix so the attributes below come out as ss:Name and ss:Type.
        x.WriteAttributeString("xmlns", "ss", null, SpreadsheetNs);
        x.WriteStartElement("", "Worksheet", SpreadsheetNs);
        // The sheet name drops the characters [ ] : * ? / \ and is cut to 31 characters. An empty
        // result falls back to Sheet1.
        var sheet = Regex.Replace(data.TableName ?? string.Empty, @"[\[\]:*?/\\]", string.Empty);
        x.WriteAttributeString("ss", "Name", SpreadsheetNs, sheet.Length == 0 ? "Sheet1" : sheet.Substring(0, Math.Min(31, sheet.Length)));
        x.WriteStartElement("", "Table", SpreadsheetNs);
        // The header row holds the column names, written as String cells.
        WriteRow(x, data.Columns.Cast<DataColumn>().Select(c => (object)c.ColumnName));
        foreach (DataRow r in data.Rows) WriteRow(x, r.ItemArray);
        // WriteEndDocument also closes the Table, Worksheet and Workbook elements.
        x.WriteEndDocument();
    }

    private static void WriteRow(XmlWriter x, IEnumerable<object> values)
    {
        x.WriteStartElement("", "Row", SpreadsheetNs);
        foreach (var v in values)
        {
            x.WriteStartElement("", "Cell", SpreadsheetNs);
            // Null and DBNull still produce an empty Cell, so later values stay in their columns.
            if (v != null && v != DBNull.Value)
            {
                // Only these types become Number cells, e.g. the double 3.5 is written as 3.5 even
                // under a culture with a decimal comma. Dates, booleans and other types go out as
                // String text.
                bool number = v is byte || v is short || v is int || v is long || v is decimal || v is double || v is float;
                x.WriteStartElement("", "Data", SpreadsheetNs);
                x.WriteAttributeString("ss", "Type", SpreadsheetNs, number ? "Number" : "String");
                x.WriteString(number ? Convert.ToString(v, CultureInfo.InvariantCulture) : Clean(Text(v)));
                x.WriteEndElement();
            }
            x.WriteEndElement();
        }
        x.WriteEndElement();
    }

    /// <summary>
    /// The current culture shows dates and decimals in CSV and text cells the way the user's locale
    /// writes them.
    /// </summary>
    private static string Text(object value) => Convert.ToString(value, CultureInfo.CurrentCulture);

    // Characters that XML 1.0 cannot hold.
    private static string Clean(string s) => Regex.Replace(s, @"[\x00-\x08\x0B\x0C\x0E-\x1F]", string.Empty);
}
