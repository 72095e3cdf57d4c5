using System.Linq;
using System.Text;
using System.Data;
using TelreRo.Common.Extensions;

namespace TelreRo.Common.Extensions
{
    public static class DataExtensions
    {
        /// <summary>
        /// Gets a string containing all columns containing non printable characters
        /// </summary>
        /// <param name="dataRow">DataRow of items to be checked</param>
        public static string GetNonPrintableCharacters(this DataRow dataRow)
        {
            StringBuilder score = new StringBuilder();           

            foreach (DataColumn c in dataRow.Table.Columns)
            {
                if (dataRow[c].ToString().ContainsNonPrintableCharacters())
                {
                    // Entries are appended with no separator, so several matching columns run
                    // together in one string; an empty result means no column matched.
                    score.Append(c.ColumnName + ": " + dataRow[c]?.ToString());
                }
            }

            return score.ToString();
        }
         
    }
}
