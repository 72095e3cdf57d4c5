/*
 * Loads the class roster view for one session and prepares it for certificate printing.
 * PrepareForCertificateReport filters by session and training status, then adds three computed
 * columns: student full name, course title with version, and certificate date. It then sorts by
 * name when the name column exists.
 */
using System;
using System.Data;
using TelreRo.Common.DAL;
using TelreRo.Common.Forms;
using MyGeneration.dOOdads;

namespace TelreRo.TrainingManager.BLL;

public class ClassRosterView : DAL._CLASSROSTERVIEW
{
    #region private variables

    /// <summary>
    /// Set once the FirstNameLastName column exists, so repeated calls do not add it twice.
    /// </summary>
    private bool customColumnsAdded;

    #endregion

    #region initialization

    public ClassRosterView()
    {
        ConnectionString = TelreRoDatabase.ConnectionString;
    }

    #endregion

    #region custom view columns

    /// <summary>
    /// For each roster row, filters the loaded personnel list to that row's PERSONNELID and copies
    /// first and last name into the new column. An empty roster returns before the column is
    /// created, which is why PrepareForCertificateReport checks for the column before sorting.
    /// </summary>
    private void addFirstNameLastNameColumn()
    {
        if (RowCount == 0)
            return;

        if (!customColumnsAdded)
        {
            DefaultView.Table.Columns.Add("FirstNameLastName");
            customColumnsAdded = true;
        }

        var p = new Personnel();

        if (p.LoadAll())
            do
            {
                p.Filter = "PersonnelID=" + PERSONNELID;
                DataRow["FirstNameLastName"] = p.FirstName + " " + p.LastName;
            } while (MoveNext());
    }

    /// <summary>
    /// Expression column that DataTable evaluates per row. For example, title "Safety Basics" with
    /// doc version 3 gives "Safety Basics, V.3".
    /// </summary>
    private void addCourseTitleVersionColumn()
    {
        var c = AddColumn("COURSEVERSIONDISPLAYNAME", Type.GetType("System.String"));
        c.Expression = "COURSETITLE + ', V.' + COURSEDOCVERSION";
    }

    #endregion

    /// <summary>
    /// Builds CLASSSESSIONID = id AND (TRAININGSTATUS is Enrolled, Completed or Exempt), so
    /// students in other statuses get no certificate row.
    /// </summary>
    public void PrepareForCertificateReport(int ClassSessionID)
    {
        Where.CLASSSESSIONID.Value = ClassSessionID;
        Where.CLASSSESSIONID.Operator = WhereParameter.Operand.Equal;

        Query.AddConjunction(WhereParameter.Conj.And);
        Query.OpenParenthesis();


        var e = Where.TearOff.TRAININGSTATUS;
        e.Value = "Enrolled";
        e.Operator = WhereParameter.Operand.Equal;
        e.Conjuction = WhereParameter.Conj.Or;

        var c = Where.TearOff.TRAININGSTATUS;
        c.Value = "Completed";
        c.Operator = WhereParameter.Operand.Equal;
        c.Conjuction = WhereParameter.Conj.Or;

        var d = Where.TearOff.TRAININGSTATUS;
        d.Value = "Exempt";
        d.Operator = WhereParameter.Operand.Equal;
        d.Conjuction = WhereParameter.Conj.Or;

        Query.CloseParenthesis();

        Query.Load();

        addFirstNameLastNameColumn();

        addCertificateDateColumn();

        if (DefaultView.Table.Columns.Contains("FirstNameLastName"))
            Sort = "FirstNameLastName";
    }


    /// <summary>
    /// CERTIFICATEDATE takes the row's COMPLETIONDATE when one is present; otherwise it takes the
    /// session ENDDATETIME. For example, a row with no completion date gets the session end time.
    /// The column is added only if missing.
    /// </summary>
    private void addCertificateDateColumn()
    {
        addCourseTitleVersionColumn();

        var strColumn = "CERTIFICATEDATE";
        var strColumnToUpdateFrom = "COMPLETIONDATE";
        if (!DefaultView.Table.Columns.Contains(strColumn))
            DefaultView.Table.Columns.Add(strColumn, Type.GetType("System.DateTime"));
        if (RowCount > 0)
        {
            Rewind();
            do
            {
                if (!string.IsNullOrEmpty(DataRow[strColumnToUpdateFrom].ToString()))
                    DataRow[strColumn] = DataRow[strColumnToUpdateFrom];
                else
                    DataRow[strColumn] = ENDDATETIME;
            } while (MoveNext());
        }
    }
}
