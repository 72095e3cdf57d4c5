using System.Data;
using System.Text;
using TelreRo.TrainingManager.BLL.Extensions;

namespace BLL.Extensions;

/// <summary>
/// Extension members for DataRow, used to check row contents for control characters before the row
/// is used.
/// </summary>
public static class DataExtensions
{
    extension(DataRow dataRow)
    {
        /// <summary>
        ///     This method is provided for validation purposes to identify the control characters (non printable)
        ///     such as Carriage return or line-feed.
        /// </summary>
        public string GetNonPrintableCharacters()
        {
            var nonprintableCharacters = new StringBuilder();

            // Checks every column. Matches are appended with no separator, so an empty result
            // means no column held such a character.
            foreach (DataColumn column in dataRow.Table.Columns)
                if (dataRow[column].ToString().ContainsNonPrintableCharacters())
                    nonprintableCharacters.Append(column.ColumnName + ": " + dataRow[column]);

            return nonprintableCharacters.ToString();
        }
    }
}
