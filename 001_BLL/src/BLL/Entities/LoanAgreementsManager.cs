/*
 * Loads the id and name of every loan agreement and appends a row with a null id and an empty
 * name, so a picker can offer no agreement. Returns the view sorted by name.
 */
using System;
using System.Data;

namespace BLL.Entities
{
    public class LoanAgreementsManager : ILoanAgreementsRepository
    {
        public DataView GetDataForLoanAgreements()
        {
            MyGeneration.dOOdads.BusinessEntity be = new AssetManager.BLL.LoanAgreements();
            be.Query.AddResultColumn("AgreementID");
            be.Query.AddResultColumn("AgreementName");
            be.Query.Load();
            // Add blank row
            DataRow newRow = be.DefaultView.Table.NewRow();
            // DBNull keeps the blank entry distinct from any real id, and its empty name sorts
            // ahead of every non-empty name.
            newRow["AgreementID"] = DBNull.Value;
            newRow["AgreementName"] = string.Empty;
            be.DefaultView.Table.Rows.Add(newRow);
            // Sort order
            be.Sort = "AgreementName ASC";
            return be.DefaultView;
        }
    }
}
