/*
 * Static helpers that run raw SQL through a throwaway SchemaVersion instance: reading the highest
 * schema version, a case-insensitive single-value lookup, a scalar SET_INDEX_STATISTICS call, and
 * arbitrary SQL whose first cell is returned as an int.
 */
namespace AssetManager.BLL
{
    using System;
    using TelreRo.Common;

    public class SchemaVersion : AssetManager.DAL._SCHEMAVERSION
    {
        public SchemaVersion()
        {
            base.ConnectionString = TelreRo.Common.DAL.TelreRoDatabase.ConnectionString;
        }

        public static int DatabaseVersion
        {
            get
            {
                var schemaVersion = new SchemaVersion();
                // MAX returns one row, and its value is read back through the SCHEMAVERSION
                // property.
                schemaVersion.LoadFromRawSql("SELECT MAX(SCHEMAVERSION) AS SCHEMAVERSION FROM SCHEMAVERSION", 0);
                return schemaVersion.SCHEMAVERSION;
            }
        }

        public static int CaseInsensitiveLookupValue(string tableName, string fieldName, string fieldValue, string returnField)
        {
            var schemaVersion = new SchemaVersion();

            // Identifiers are wrapped in double quotes with embedded quotes doubled, so table a"b
            // becomes "a""b". The value is lowercased with its apostrophes escaped and compared
            // against LOWER of the column.
            string rawSql = "SELECT \"" + escapeIdentifier(returnField) + "\" FROM \"" + escapeIdentifier(tableName) + "\" WHERE LOWER(\"" + escapeIdentifier(fieldName) + "\") = '" + Utilities.EscapeApostrophes(fieldValue.ToLower()) + "'";

            try
            {
                schemaVersion.LoadFromRawSql(rawSql);
            }
            catch
            {
                // Any load failure becomes a plain Exception without the original attached as
                // inner exception.
                throw new Exception("Direct database lookup failed for LookUpValue.");
            }

            if (schemaVersion.RowCount == 0)
            {
#pragma warning disable CA2201 // Do not raise reserved exception types
                throw new MissingLookUpException();
#pragma warning restore CA2201 // Do not raise reserved exception types
            }

            return Convert.ToInt32(schemaVersion.DefaultView.Table.Rows[0][0]);
        }

        public static int SetIndexStatistics()
        {
            var schemaVersion = new SchemaVersion();
            try
            {
                // Any failure, including a result that cannot be converted to an int, returns -1.
                return Convert.ToInt32(schemaVersion.LoadFromSqlScalar("SET_INDEX_STATISTICS"));
            }
            catch
            {
                return -1;
            }
        }

        public static int RunSqlCommand(string SqlCommand)
        {
            var schemaVersion = new SchemaVersion();

            try
            {
                schemaVersion.LoadFromRawSql(SqlCommand);
            }
            catch (Exception ex)
            {
                throw new Exception("Direct SQL command could not be run. " + ex.Message);
            }

            // Returns the first cell as an int when rows come back, and -1 when none do.
            if (schemaVersion.RowCount > 0)
            {
                return Convert.ToInt32(schemaVersion.DefaultView.Table.Rows[0][0]);
            }

            return -1;
        }

        private static string escapeIdentifier(string? name)
        {
            return (name ?? string.Empty).Replace("\"", "\"\"");
        }
    }
}
