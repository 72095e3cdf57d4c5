namespace TelreRo.Common.BLL
{
    /// <summary>The REPORTS rows: each report's name, custom header and footer, logo and page-break options.</summary>
    public class Reports : TelreRo.Common.DAL._Reports
    {
        public Reports(string connectionString)
        {
            this.ConnectionString = connectionString;
        }
    }
}
