namespace TelreRo.Common.BLL
{
    /// <summary>The EXPORTTEMPLATES rows: per record type, the exported columns (FIELDLIST, one "Source[=Header]" a line).</summary>
    public class ExportTemplates : TelreRo.Common.DAL._ExportTemplates
    {
        public ExportTemplates(string connectionString)
        {
            this.ConnectionString = connectionString;
        }
    }
}
