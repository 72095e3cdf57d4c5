/*
 * Maps SystemLog rows onto a dOOdads entity on Firebird dialect 3: an integer key, a timestamp and
 * five text columns, each reached through a typed property keyed by ColumnNames. Rows load all at
 * once, by key, or through conditions collected in a Where clause that lives until FlushData drops
 * it. Each filter value is carried by a new FbParameter of the column's type and size.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using MyGeneration.dOOdads;
using TelreRo.Common.DAL;

namespace TelreRo.TrainingManager.DAL
{
    public abstract class _SystemLog : FirebirdSqlEntity
    {
        public _SystemLog() { QuerySource = "SystemLog"; MappingName = "SystemLog"; Dialect = 3; }
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        public bool LoadAll() => Query.Load();
        /// <summary>
        /// Quoting keeps the mixed-case table and column names intact under dialect 3.
        /// LoadByPrimaryKey(7) substitutes 7 at {0} and selects the row whose SystemLogID is 7.
        /// </summary>
        public virtual bool LoadByPrimaryKey(int SystemLogID) => LoadFromRawSql("SELECT * FROM \"SystemLog\" WHERE \"SystemLogID\" = {0}", SystemLogID);
        /// <summary>
        /// MachineName, MachineUser, AppUser and LogType are each sized 100 and LogValue 4000, so a
        /// filter on LogValue binds a much wider VarChar than the others. The key and the timestamp
        /// pass size 0.
        /// </summary>
        protected class Parameters
        {
            public static FbParameter SystemLogID => new FbParameter("@SystemLogID", FbDbType.Integer, 0);
            public static FbParameter CreatedDateTime => new FbParameter("@CreatedDateTime", FbDbType.TimeStamp, 0);
            public static FbParameter MachineName => new FbParameter("@MachineName", FbDbType.VarChar, 100);
            public static FbParameter MachineUser => new FbParameter("@MachineUser", FbDbType.VarChar, 100);
            public static FbParameter AppUser => new FbParameter("@AppUser", FbDbType.VarChar, 100);
            public static FbParameter LogType => new FbParameter("@LogType", FbDbType.VarChar, 100);
            public static FbParameter LogValue => new FbParameter("@LogValue", FbDbType.VarChar, 4000);
        }
        public class ColumnNames
        {
            public const string SystemLogID = "SystemLogID";
            public const string CreatedDateTime = "CreatedDateTime";
            public const string MachineName = "MachineName";
            public const string MachineUser = "MachineUser";
            public const string AppUser = "AppUser";
            public const string LogType = "LogType";
            public const string LogValue = "LogValue";
        }
        public virtual int SystemLogID { get => Getint(ColumnNames.SystemLogID); set => Setint(ColumnNames.SystemLogID, value); }
        /// <summary>
        /// CreatedDateTime binds as a TimeStamp parameter and surfaces as DateTime. No column in
        /// this class has an s_ string form, so clearing a column to NULL goes through the
        /// inherited SetColumnNull directly.
        /// </summary>
        public virtual DateTime CreatedDateTime { get => GetDateTime(ColumnNames.CreatedDateTime); set => SetDateTime(ColumnNames.CreatedDateTime, value); }
        public virtual string MachineName { get => Getstring(ColumnNames.MachineName); set => Setstring(ColumnNames.MachineName, value); }
        public virtual string MachineUser { get => Getstring(ColumnNames.MachineUser); set => Setstring(ColumnNames.MachineUser, value); }
        public virtual string AppUser { get => Getstring(ColumnNames.AppUser); set => Setstring(ColumnNames.AppUser, value); }
        public virtual string LogType { get => Getstring(ColumnNames.LogType); set => Setstring(ColumnNames.LogType, value); }
        public virtual string LogValue { get => Getstring(ColumnNames.LogValue); set => Setstring(ColumnNames.LogValue, value); }
        /// <summary>
        /// Every column, text ones included, has a cached filter here, and this clause declares no
        /// TearOff route.
        /// </summary>
        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
            public WhereParameter SystemLogID => Cached(ColumnNames.SystemLogID, Parameters.SystemLogID);
            public WhereParameter CreatedDateTime => Cached(ColumnNames.CreatedDateTime, Parameters.CreatedDateTime);
            public WhereParameter MachineName => Cached(ColumnNames.MachineName, Parameters.MachineName);
            public WhereParameter MachineUser => Cached(ColumnNames.MachineUser, Parameters.MachineUser);
            public WhereParameter AppUser => Cached(ColumnNames.AppUser, Parameters.AppUser);
            public WhereParameter LogType => Cached(ColumnNames.LogType, Parameters.LogType);
            public WhereParameter LogValue => Cached(ColumnNames.LogValue, Parameters.LogValue);
        }
        /// <summary>
        /// The clause is created on first access and reused until FlushData sets the field back to
        /// null.
        /// </summary>
        public WhereClause Where => _whereClause ?? (_whereClause = new WhereClause(this));
        protected WhereClause _whereClause = null;
    }
}
