/*
 * Renumbers SortValue for every value in four pick lists to a gapless sequence from zero, keeping
 * the existing relative order. Each list is loaded, sorted, rewritten and saved on its own. Any
 * failure is rethrown with only its message.
 */
using System;
using MyGeneration.dOOdads;

namespace BLL.DataUpdates
{
    class DataUpdate2
    {
        public static void Execute()
        {
            try
            {
                // update merchlocation to be 0, 2, and asset status to be 0,1,2
                UpdatePickListSortValues(2);    // Merchandising Locations
                UpdatePickListSortValues(3);    // Asset Statuses
                UpdatePickListSortValues(6);    // Asset dispositions
                UpdatePickListSortValues(7);    // Service types
            }
            catch (Exception ex)
            {
                throw new ApplicationException("DataUpdate2 failed.  " + ex.Message);
            }
        }

        private static void UpdatePickListSortValues(int pickListId)
        {
            AssetManager.BLL.PickListValues pickListValues = new AssetManager.BLL.PickListValues();
            pickListValues.Where.PickList_ID.Value = pickListId;
            pickListValues.Where.PickList_ID.Operator = WhereParameter.Operand.Equal;
            pickListValues.Query.Load();
            // Sorting by the current SortValue first makes the new numbers follow the old order;
            // for example, 5, 10, 20 become 0, 1, 2.
            pickListValues.Sort = "SortValue";
            // An empty list returns early because the do-while writes to the current row before it
            // calls MoveNext.
            if (pickListValues.RowCount == 0)
                return;
            // we start with 0 and 1, like Unknown, Repairs and then increment
            int i = 0;
            do
            {
                pickListValues.SortValue = i;
                i++;
            } while (pickListValues.MoveNext());

            // One save per list, made after every row has been renumbered.
            pickListValues.SaveAsAdministrator();
        }
    }
}
