/*
 * Reads, writes and administers audit trail records. Instances load audit rows, and
 * ConvertUTCToLocalTime shifts their timestamps for display. The static members back-fill user and
 * machine details through a stored procedure, switch auditing on or off through a global context
 * variable, and delete or count records in a date range. The private user properties read
 * Personnel.CurrentUser and fall back to placeholder values when no user row is loaded. Status
 * changes and deletions each write one audit trail row and one system log row describing
 * themselves.
 */
using System;
using System.Collections.Specialized;
using System.Globalization;
using TelreRo.Common.DAL;
using TelreRo.Common.Forms;
using TelreRo.TrainingManager.DAL;
using MyGeneration.dOOdads;
using Environment = TelreRo.Common.Environment;

namespace TelreRo.TrainingManager.BLL;

public class AuditTrailLog : DAL._AUDITTRAILLOG
{
    public AuditTrailLog()
    {
        ConnectionString = TelreRoDatabase.ConnectionString;
    }

    /// <summary>
    /// Sends the current user, machine, OS account and UTC client time to PU_AUDITTRAILLOG_BY_TID,
    /// keyed by the caller's transaction ID. The scalar result comes back as an int. Any exception,
    /// including a failed conversion, is swallowed and -1 is returned, so callers must test the
    /// result themselves.
    /// </summary>
    public static int UpdateLogEntryWithUserDetails(int TransactionID, string RecordType, int RecordID, string Source)
    {
        var auditTrailLog = new AuditTrailLog();
        var p = new ListDictionary();
        p.Clear();
        p.Add("@I$SOURCE", Source);
        p.Add("@I$RECORDTYPE", RecordType);
        p.Add("@I$RECORDSYSTEMID", RecordID);
        p.Add("@I$APPUSERSYSTEMID", personnelid);
        p.Add("@I$APPUSERLOGIN", login);
        p.Add("@I$APPUSERDISPLAYNAMEANDNUMBER", displaynameandnumber);
        p.Add("@I$COMPUTERNAME", Environment.MachineName);
        p.Add("@I$OSACCOUNT", Environment.UserName);
        p.Add("@I$TRANSACTIONID", TransactionID);
        p.Add("@I$CLIENTTIMESTAMP", DateTime.UtcNow);

        try
        {
            return Convert.ToInt32(auditTrailLog.LoadFromSqlScalar("PU_AUDITTRAILLOG_BY_TID", p));
        }
        catch
        {
            return -1;
        }
    }

    /// <summary>
    /// Same call as the overload above, but the record type and record ID parameters are passed as
    /// null.
    /// </summary>
    public static int UpdateLogEntryWithUserDetails(int TransactionID, string Source)
    {
        var auditTrailLog = new AuditTrailLog();
        var p = new ListDictionary();
        p.Clear();
        p.Add("@I$SOURCE", Source);
        p.Add("@I$RECORDTYPE", null);
        p.Add("@I$RECORDSYSTEMID", null);
        p.Add("@I$APPUSERSYSTEMID", personnelid);
        p.Add("@I$APPUSERLOGIN", login);
        p.Add("@I$APPUSERDISPLAYNAMEANDNUMBER", displaynameandnumber);
        p.Add("@I$COMPUTERNAME", Environment.MachineName);
        p.Add("@I$OSACCOUNT", Environment.UserName);
        p.Add("@I$TRANSACTIONID", TransactionID);
        p.Add("@I$CLIENTTIMESTAMP", DateTime.UtcNow);

        try
        {
            return Convert.ToInt32(auditTrailLog.LoadFromSqlScalar("PU_AUDITTRAILLOG_BY_TID", p));
        }
        catch
        {
            return -1;
        }
    }

    /// <summary>
    /// Walks every loaded row from the first and rewrites AUDITTIMESTAMP through the property. It
    /// assumes the stored values are still UTC, as addAuditTrailEntry writes them. An empty load
    /// returns before Rewind.
    /// </summary>
    public void ConvertUTCToLocalTime()
    {
        if (RowCount == 0)
            return;
        Rewind();
        do
        {
            //use property to convert from UTC to local
            AUDITTIMESTAMP = AUDITTIMESTAMP.ToLocalTime();
        } while (MoveNext());
    }

    #region Static Properties & Methods

    /// <summary>
    /// Seeds a new Random from the first 8 hex digits of a fresh GUID, then draws one value from 0
    /// to int.MaxValue - 1. Each read gives an independent value, so read it once and reuse it for
    /// every row of one save.
    /// </summary>
    public static int UniqueID =>
        new Random(int.Parse(Guid.NewGuid().ToString().Substring(0, 8), NumberStyles.HexNumber)).Next(0, int.MaxValue);

    /// <summary>
    /// Any stored value other than exactly "OFF" is reported as "ON", so an unset or misspelled
    /// variable reads as enabled.
    /// </summary>
    public static string CurrentStatus
    {
        get
        {
            var auditTrailLog = new AuditTrailLog();
            var p = new ListDictionary();
            p.Clear();
            p.Add("@I$CONTEXTSCOPE", "GLOBAL");
            p.Add("@I$VARIABLENAME", "AUDIT_TRAIL");
            var i = auditTrailLog.LoadFromSqlScalar("GETCONTEXTVALUE", p).ToString();
            return i == "OFF" ? i : "ON";
        }
    }

    public static void TurnON()
    {
        setStatus("ON");
    }

    public static void TurnOff()
    {
        setStatus("OFF");
    }

    /// <summary>
    /// Runs DELETEAUDITTRAIL with both bounds plus the user and machine identity. It then records
    /// the deletion in the audit trail and the system log. Unlike the private login property, it
    /// reads LOGINNAME directly, with no "N/A" fallback.
    /// </summary>
    public static void DeleteRecords(DateTime BeginDateTime, DateTime EndDateTime)
    {
        var auditTrailLog = new AuditTrailLog();
        var p = new ListDictionary();
        p.Clear();
        p.Add("@BEGINDATETIME", BeginDateTime);
        p.Add("@ENDDATETIME", EndDateTime);
        p.Add("@APPUSER", Personnel.CurrentUser.LOGINNAME);
        p.Add("@MACHINENAME", Environment.MachineName);
        p.Add("@MACHINEUSER", Environment.UserName);
        auditTrailLog.LoadFromSqlNoExec("DELETEAUDITTRAIL", p);
        addAuditTrailEntry("Audit Trail Change",
            "Audit Trail records deleted from: " + BeginDateTime + " to: " + EndDateTime);
        addSystemLogEntry("Audit Trail Change",
            "Audit Trail records deleted from: " + BeginDateTime + " to: " + EndDateTime);
    }

    public static int GetTotalRecordCount()
    {
        return SchemaVersion.RunSqlCommand("select count(audittraillogid) from audittraillog");
    }

    /// <summary>
    /// Converts both bounds to UTC to match stored timestamps and formats them with the invariant
    /// culture, giving month/day/year text. BETWEEN makes both ends inclusive.
    /// </summary>
    public static int GetRecordCount(DateTime BeginDate, DateTime EndDate)
    {
        return SchemaVersion.RunSqlCommand("select count(audittraillogid) from audittraillog " +
                                           " where ((audittraillog.audittimestamp between '" +
                                           BeginDate.ToUniversalTime().ToString(CultureInfo.InvariantCulture) +
                                           "' and '" + EndDate.ToUniversalTime().ToString(CultureInfo.InvariantCulture) +
                                           "'))");
    }

    /// <summary>
    /// -1 stands for "no logged-in user" when Personnel.CurrentUser holds no row.
    /// </summary>
    private static int personnelid
    {
        get
        {
            if (Personnel.CurrentUser.RowCount == 0)
                return -1;
            return Personnel.CurrentUser.PersonnelID;
        }
    }

    private static string login
    {
        get
        {
            if (Personnel.CurrentUser.RowCount == 0)
                return "N/A";
            return Personnel.CurrentUser.LOGINNAME;
        }
    }

    /// <summary>
    /// Produces "Last, First (Barcode)" for the current user, or "N/A" when no user is loaded.
    /// </summary>
    private static string displaynameandnumber
    {
        get
        {
            if (Personnel.CurrentUser.RowCount == 0)
                return "N/A";
            return Personnel.CurrentUser.LastName + ", " + Personnel.CurrentUser.FirstName + " (" +
                   Personnel.CurrentUser.PersonnelBarcode + ")";
        }
    }

    /// <summary>
    /// Only system administrators may switch auditing; anyone else gets
    /// TrainingRecordAccessDeniedException before anything is written. After SETCONTEXTVALUE runs,
    /// the change is logged to both the audit trail and the system log.
    /// </summary>
    private static void setStatus(string LogStatus)
    {
        if (!Personnel.CurrentUser.IsSystemAdministrator)
            throw new TrainingRecordAccessDeniedException();

        var auditTrailLog = new AuditTrailLog();

        var p = new ListDictionary();

        p.Clear();
        p.Add("@I$CONTEXTSCOPE", "GLOBAL");
        p.Add("@I$VARIABLENAME", "AUDIT_TRAIL");
        p.Add("@I$VARIABLEVALUE", LogStatus);
        auditTrailLog.LoadFromSqlNoExec("SETCONTEXTVALUE", p);
        addAuditTrailEntry("Turn " + LogStatus, "Audit Trail turned " + LogStatus);
        addSystemLogEntry("Audit Trail Changed", "Audit Trail turned " + LogStatus);
    }

    /// <summary>
    /// Writes one audit row about the audit trail itself. RECORDSYSTEMID is 0, the source is "Data
    /// Entry" and the timestamp is UTC.
    /// </summary>
    private static void addAuditTrailEntry(string Action, string ChangeDetails)
    {
        var auditTrailLog = new AuditTrailLog();
        auditTrailLog.AddNew();
        auditTrailLog.ACTION = Action;
        auditTrailLog.RECORDTYPE = "Audit Trail";
        auditTrailLog.RECORDSYSTEMID = 0;
        auditTrailLog.RECORDDESCRIPTION = "Audit Trail";
        auditTrailLog.CHANGEDETAILS = ChangeDetails;
        auditTrailLog.AUDITTIMESTAMP = DateTime.UtcNow;
        auditTrailLog.APPUSERDISPLAYNAMEANDNUMBER = displaynameandnumber;
        auditTrailLog.APPUSERLOGIN = login;
        auditTrailLog.COMPUTERNAME = Environment.MachineName;
        auditTrailLog.OSACCOUNT = Environment.UserName;
        auditTrailLog.APPUSERSYSTEMID = personnelid;
        auditTrailLog.SOURCE = "Data Entry";
        auditTrailLog.Save();
    }

    private static void addSystemLogEntry(string LogType, string LogValue)
    {
        var systemLog = new SystemLog();
        systemLog.AddNew();
        systemLog.AppUser = login;
        systemLog.LogType = LogType;
        systemLog.LogValue = LogValue;
        systemLog.MachineName = Environment.MachineName;
        systemLog.MachineUser = Environment.UserName;
        systemLog.Save();
    }

    #endregion
}
