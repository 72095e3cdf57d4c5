/*
 * Extends the generated _SERVICEENTRIESVIEW entity to use the shared TelreRo connection, to load
 * by SERVICEID, and to add an RTFNotes string column filled from each row's NOTES bytes. The
 * column check turns repeat fills into no-ops, so fill only after loading.
 */
#region Using directives

using System;
using System.Data;
using MyGeneration.dOOdads;

#endregion

namespace AssetManager.BLL
{
	public class ServiceEntriesView : AssetManager.DAL._SERVICEENTRIESVIEW
	{
        public ServiceEntriesView()
        {
            this.ConnectionString = TelreRo.Common.DAL.TelreRoDatabase.ConnectionString;
        }


        public void UpdateNotesField()
        {
            if (!this.DefaultView.Table.Columns.Contains("RTFNotes"))
            {
                this.DefaultView.Table.Columns.Add("RTFNotes");
                if (RowCount > 0)
                {
                    do
                    {
                        // Rows without notes keep RTFNotes null, because casting DBNull to Byte[]
                        // would throw.
                        if (!Convert.IsDBNull(DataRow["NOTES"]))
                        DataRow["RTFNotes"] = TelreRo.Common.Utilities.ConvertByteArrayToString((Byte[])DataRow["NOTES"]);                      
                    } while (MoveNext());
                }
            }
        }

        public bool LoadByPrimaryKey(int ServiceLogID)
        {
            this.Where.SERVICEID.Value = ServiceLogID;
            this.Where.SERVICEID.Operator = WhereParameter.Operand.Equal;
            return this.Query.Load();
        }
	}
}
