/*
 * Reads PERSONNELSTATUS rows as an integer PERSONNELSTATUSID with its PERSONNELSTATUS text and
 * builds filters on both columns. LoadAll is the only loader declared, and Where holds one clause
 * until FlushData clears it.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using MyGeneration.dOOdads;
using TelreRo.Common.DAL;

namespace TelreRo.TrainingManager.DAL
{
    public abstract class _PERSONNELSTATUS : FirebirdSqlEntity
    {
        /// <summary>
        /// The upper-case PERSONNELSTATUS is both query source and mapping name.
        /// </summary>
        public _PERSONNELSTATUS() { QuerySource = "PERSONNELSTATUS"; MappingName = "PERSONNELSTATUS"; Dialect = 3; }
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        public bool LoadAll() => Query.Load();
        protected class Parameters
        {
            public static FbParameter PERSONNELSTATUSID => new FbParameter("@PERSONNELSTATUSID", FbDbType.Integer, 0);
            /// <summary>
            /// VarChar with size 50, matching the string property of the same name.
            /// </summary>
            public static FbParameter PERSONNELSTATUS => new FbParameter("@PERSONNELSTATUS", FbDbType.VarChar, 50);
        }
        public class ColumnNames
        {
            public const string PERSONNELSTATUSID = "PERSONNELSTATUSID";
            public const string PERSONNELSTATUS = "PERSONNELSTATUS";
        }
        /// <summary>
        /// Both properties are keyed by ColumnNames constants; the string column shares its name
        /// with the class minus the underscore.
        /// </summary>
        public virtual int PERSONNELSTATUSID { get => Getint(ColumnNames.PERSONNELSTATUSID); set => Setint(ColumnNames.PERSONNELSTATUSID, value); }
        public virtual string PERSONNELSTATUS { get => Getstring(ColumnNames.PERSONNELSTATUS); set => Setstring(ColumnNames.PERSONNELSTATUS, value); }
        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
            public WhereParameter PERSONNELSTATUSID => Cached(ColumnNames.PERSONNELSTATUSID, Parameters.PERSONNELSTATUSID);
            public WhereParameter PERSONNELSTATUS => Cached(ColumnNames.PERSONNELSTATUS, Parameters.PERSONNELSTATUS);
        }
        /// <summary>
        /// Built on first read and reused until FlushData.
        /// </summary>
        public WhereClause Where => _whereClause ?? (_whereClause = new WhereClause(this));
        protected WhereClause _whereClause = null;
    }
}
