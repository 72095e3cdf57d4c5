/*
 * Base for export sources. It holds the connection string, the record type the user picked, and
 * the DataTable to export, which a subclass fills in GetData. The record type list is read from
 * EXPORTTEMPLATES on first access and then kept for the life of the object.
 */
using System.Collections;
using System.Data;
using MyGeneration.dOOdads;

namespace TelreRo.Common;

public abstract class ExportDataSourceBase
{
    private ArrayList _recordTypes;

    protected ExportDataSourceBase(string connectionString)
    {
        ConnectionString = connectionString;
    }

    public string ConnectionString { get; }
    public string SelectedRecordType { get; set; }
    public DataTable DataSource { get; set; }

    // The record types offered for export: those with a template in EXPORTTEMPLATES.
    public ArrayList RecordTypes => _recordTypes ??= LoadRecordTypes();

    public abstract void GetData();

    private ArrayList LoadRecordTypes()
    {
        var list = new ArrayList();
        var templates = new BLL.ExportTemplates(ConnectionString);
        templates.Query.AddResultColumn("RECORDTYPE");
        templates.Query.Distinct = true;
        templates.Query.AddOrderBy("RECORDTYPE", WhereParameter.Dir.ASC);
        // If Load returns false, the list stays empty. Otherwise the do-while reads the current
        // row before MoveNext advances, so the first row is not skipped.
        if (templates.Query.Load())
        {
            do list.Add(templates.RECORDTYPE); while (templates.MoveNext());
        }
        return list;
    }
}
