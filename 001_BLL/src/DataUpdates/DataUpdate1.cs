/*
 * Turns service CompletionDate and NextDueDate values equal to DateTime.MinValue into database
 * nulls, then saves every row in one call.
 */
namespace BLL.DataUpdates
{
    using System;

    class DataUpdate1
    {
        public static void Execute()
        {
            try
            {
                // loop through service records and make nulls for invalid dates
                AssetManager.BLL.Service sr = new AssetManager.BLL.Service();
                sr.LoadAll();
                // The do-while reads the current row before calling MoveNext, so it needs at least
                // one row.
                if (sr.RowCount > 0)
                {
                    do
                    {
                        if (sr.CompletionDate == DateTime.MinValue)
                            sr.SetColumnNull("CompletionDate");
                        if (sr.NextDueDate == DateTime.MinValue)
                            sr.SetColumnNull("NextDueDate");
                    } while (sr.MoveNext());
                    sr.SaveAsAdministrator();
                }
            }
            catch (Exception ex)
            {
                // Only the inner exception's message is carried into the new exception.
                throw new ApplicationException("DataUpdate1 failed.  " + ex.Message);
            }
        }
    }
}
