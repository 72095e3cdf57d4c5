/*
 * Extends the generated SERVICESCHEDULEDV2 entity on the shared TelreRo connection. It adds an
 * RTFNotes string column filled from the NOTES bytes, plus expression columns PurchaseOrderNumber
 * and NextServiceDueDate that mirror PONumber and NextDueDate. Each method checks for its column
 * first, so repeat calls do nothing, and notes should be filled only after loading.
 */
#region Using directives

using System;
using System.Data;
using MyGeneration.dOOdads;

#endregion

namespace AssetManager.BLL
{
	public class SERVICESCHEDULEDVIEWV2 : AssetManager.DAL.SERVICESCHEDULEDV2
    {
        public SERVICESCHEDULEDVIEWV2()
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
                        // The (object) cast lets the conditional mix DBNull and string. Every row
                        // is written, and rows with null notes get DBNull rather than being
                        // skipped.
                        DataRow["RTFNotes"] = DataRow["NOTES"] == DBNull.Value ? (object)DBNull.Value : TelreRo.Common.Utilities.ConvertByteArrayToString((Byte[])DataRow["NOTES"]);
                    } while (MoveNext());
                }
            }
        }

        public void AddPurchaseOrderNumberField()
        {
            if (!this.DefaultView.Table.Columns.Contains("PurchaseOrderNumber"))
            {
                DataColumn dc = new DataColumn("PurchaseOrderNumber");
                dc.Expression = "[PONumber]";
                this.DefaultView.Table.Columns.Add(dc);
            }
        }

        public void AddNextServiceDueDateField()
        {
            if (!this.DefaultView.Table.Columns.Contains("NextServiceDueDate"))
            {
                DataColumn dc = new DataColumn("NextServiceDueDate");
                // ADO.NET computes this column from NextDueDate and keeps it in step, so it cannot
                // be written directly.
                dc.Expression = "[NextDueDate]";
                this.DefaultView.Table.Columns.Add(dc);
            }
        }

    }

}
