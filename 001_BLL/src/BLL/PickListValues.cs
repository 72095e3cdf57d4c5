/*
 * Pick list values whose normal Save requires write access, with SaveAsAdministrator skipping that
 * check, and a helper that loads one list sorted by SortValue for binding.
 */
namespace AssetManager.BLL
{
    using System.Data;
    using TelreRo.Common.DAL;

    public class PickListValues : AssetManager.DAL._PickListValues
    {
        public PickListValues()
        {
            base.ConnectionString=TelreRo.Common.DAL.TelreRoDatabase.ConnectionString;
        }

        public override void Save()
        {
            if (!DatabaseSecurity.CheckAuthorizationToModify())
            {
                throw new AuthorizationFailedException("Cannot save Pick List values while logged in with read-only access");
            }

            base.Save();
        }

        public void SaveAsAdministrator()
        {
            base.Save();
        }

        /// <summary>
        /// The optional empty row, with a null id and empty text, is added only to the in-memory
        /// table; because its SortValue is null, the ascending sort places it ahead of the loaded
        /// values.
        /// </summary>
        public static PickListValues PickListDataSource(int pickListID, bool includeEmptyRow)
        {
            var pickListValues = new PickListValues();
            pickListValues.Where.PickList_ID.Value = pickListID;
            pickListValues.Where.PickList_ID.Operator = MyGeneration.dOOdads.WhereParameter.Operand.Equal;
            pickListValues.Query.Load();

            if (includeEmptyRow)
            {
                var emptyRow = pickListValues.DefaultView.Table.NewRow();
                emptyRow["PickListValueID"] = System.DBNull.Value;
                emptyRow["DisplayText"] = string.Empty;
                pickListValues.DefaultView.Table.Rows.Add(emptyRow);
            }

            pickListValues.Sort = "SortValue";
            return pickListValues;
        }

        public System.Data.DataRow DataRow => base.DataRow;
    }
}
