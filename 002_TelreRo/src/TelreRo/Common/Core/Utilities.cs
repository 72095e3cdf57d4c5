/*
 * Helpers for forms and data: opening files and help, converting between bytes and UTF-16 text,
 * and detecting changes and converting dates to text in DataTable rows. They also escape text for
 * SQL literals and DataView filters, clean file names, read files with an in-use check, set tab
 * captions, exit the application and check screen positions.
 */
using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace TelreRo.Common;

public static class Utilities
{
    /// <summary>
    /// This calls DefaultBrowser.Start directly, so errors reach the caller without a message box.
    /// </summary>
    public static void OpenFile(string path) => DefaultBrowser.Start(path);

    // UTF-16, as the products read these blobs themselves (AssetHistory, AllAssetHistory: Encoding.Unicode)
    public static string ConvertByteArrayToString(byte[] data) => data == null ? string.Empty : Encoding.Unicode.GetString(data);

    /// <summary>
    /// Null text becomes an empty array, matching ConvertByteArrayToString, which turns null into
    /// empty text.
    /// </summary>
    public static byte[] ConvertStringToByteArray(string text) => Encoding.Unicode.GetBytes(text ?? string.Empty);

    // every column of an added row counts as changed
    public static bool DataColumnChanged(DataRow row, string column) =>
        row.RowState == DataRowState.Added || row.HasVersion(DataRowVersion.Original) && row.HasVersion(DataRowVersion.Current) &&
        !Equals(row[column, DataRowVersion.Original], row[column, DataRowVersion.Current]);

    public static void ConvertDateTimeColumnsToTextFormat(ref DataTable table)
    {
        // The DateTime columns are copied to a list first, because the loop adds and removes
        // columns.
        foreach (var col in table.Columns.Cast<DataColumn>().Where(c => c.DataType == typeof(DateTime)).ToList())
        {
            var text = table.Columns.Add(col.ColumnName + "\u0001", typeof(string));
            foreach (DataRow r in table.Rows)
                if (r.RowState != DataRowState.Deleted && r[col] != DBNull.Value) r[text] = ((DateTime)r[col]).ToString();
            int ordinal = col.Ordinal;
            table.Columns.Remove(col);
            text.ColumnName = col.ColumnName;
            text.SetOrdinal(ordinal);
        }
    }

    /// <summary>
    /// Doubles apostrophes for SQL string literals, e.g. O'Brien becomes O''Brien; null stays null.
    /// </summary>
    public static string EscapeApostrophes(string text) => text?.Replace("'", "''");

    // Escapes a value for a DataView RowFilter LIKE pattern.
    public static string EscapeSpecialCharactersFilter(string text)
    {
        var sb = new StringBuilder();
        foreach (char c in text ?? string.Empty)
            sb.Append(c == '\'' ? "''" : "*%[]".IndexOf(c) >= 0 ? "[" + c + "]" : c.ToString());
        return sb.ToString();
    }

    public static string SanitizeFilename(string name, string replacement) =>
        Regex.Replace(name ?? string.Empty, @"[\\/:*?""<>|\x00-\x1f]", replacement ?? string.Empty);

    public static byte[] ReadFile2ByteArray(string path)
    {
        try
        {
            return File.ReadAllBytes(path);
        }
        catch (IOException ex) when (!(ex is FileNotFoundException || ex is DirectoryNotFoundException))
        {
            throw new FileInUseException("The file " + path + " is in use by another process.", ex);
        }
    }

    public static void AddNumberToTabPageText(TabPage page, int number)
    {
        // Any existing (n) suffix is stripped first so repeated calls do not stack counts, e.g.
        // Tasks (3) with 0 becomes Tasks.
        var text = Regex.Replace(page.Text, @" \(\d+\)$", string.Empty);
        page.Text = number > 0 ? text + " (" + number + ")" : text;
    }

    public static void OpenHelp(string chmPath, string topic)
    {
        chmPath = chmPath.Replace('\\', Path.DirectorySeparatorChar);
        if (!File.Exists(chmPath))
        {
            MessageBox.Show("The help file " + Path.GetFileName(chmPath) + " is not installed.", Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            return;
        }
        // The help viewer is used only where the separator is a backslash. Elsewhere the .chm goes
        // to the default program and the topic is ignored.
        if (Path.DirectorySeparatorChar == '\\') Help.ShowHelp(null, chmPath, HelpNavigator.Topic, topic);
        else OpenFile(chmPath);
    }

    public static void ExitApplication()
    {
        Application.Exit();
        // Mono: called from a dialog, the dialog's message loop takes the quit message and the program's own loop waits on
        if (Application.OpenForms.Cast<Form>().All(f => !f.Visible))
            System.Environment.Exit(0);
    }

    /// <summary>
    /// True when any screen's working area contains the point.
    /// </summary>
    public static bool ScreenLocationExists(Point location) => Screen.AllScreens.Any(s => s.WorkingArea.Contains(location));

    // Nothing in the program takes record locks, so there is none to release.
    public static void ReleaseRecordLocks(string clientGuid) { }
}
