using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using TelreRo.Common.BLL;

namespace TelreRo.Common.Export;

// Applies an EXPORTTEMPLATES row to the data: FIELDLIST holds the exported columns in order, one a line,
// each "SourceColumn" or "SourceColumn=Header". An empty list exports all columns unchanged.
public class ExportDataTransformer
{
    public DataTable SourceData { get; set; }
    public ExportTemplates ExportTemplate { get; set; }
    public ExportFormat ExportDataFormat { get; set; }

    public void Transform()
    {
        var map = new List<(string Source, string Header)>();
        foreach (var line in (ExportTemplate?.s_FIELDLIST ?? string.Empty).Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
        {
            var p = line.Split(new[] { '=' }, 2);
            var source = p[0].Trim();
            var header = p.Length > 1 && p[1].Trim().Length > 0 ? p[1].Trim() : source;
            if (SourceData.Columns.Contains(source) && !map.Any(m => m.Header == header)) map.Add((source, header));
        }
        if (map.Count == 0) return;

        var result = new DataTable(SourceData.TableName);
        foreach (var m in map) result.Columns.Add(m.Header, SourceData.Columns[m.Source].DataType);
        foreach (DataRow row in SourceData.Rows)
        {
            if (row.RowState != DataRowState.Deleted) result.Rows.Add(map.Select(m => row[m.Source]).ToArray());
        }
        SourceData = result;
    }
}
