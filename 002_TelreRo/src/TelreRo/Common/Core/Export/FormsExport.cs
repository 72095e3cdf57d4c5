using System.Data;

namespace TelreRo.Common.Forms;

// The export writer under the name and nested format enum that Main.cs uses.
public class Export : global::TelreRo.Common.Export.Export
{
    public Export(string appType) : base(appType) { }

    public enum ExportFormat
    {
        formatCSV,
        formatExcel,
        formatXML
    }

    /// <summary>
    /// The cast goes by numeric value, so these members must keep the same order as the base
    /// ExportFormat.
    /// </summary>
    public bool ExportDetails(DataTable data, ExportFormat format, string fileName) =>
        ExportDetails(data, (global::TelreRo.Common.Export.ExportFormat)format, fileName);
}
