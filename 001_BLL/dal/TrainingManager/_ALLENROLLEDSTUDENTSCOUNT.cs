/*
 * Maps the ALLENROLLEDSTUDENTSCOUNT source, a class session id and its enrolled student count, on
 * Firebird dialect 3. Properties get and set the current row's columns by the names in
 * ColumnNames, and each Parameters property returns a fresh typed FbParameter. The clause held in
 * _whereClause is created on first access to Where and reused until FlushData clears it.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using MyGeneration.dOOdads;
using TelreRo.Common.DAL;

namespace TelreRo.TrainingManager.DAL
{
    public abstract class _ALLENROLLEDSTUDENTSCOUNT : FirebirdSqlEntity
    {
        public _ALLENROLLEDSTUDENTSCOUNT() { QuerySource = "ALLENROLLEDSTUDENTSCOUNT"; MappingName = "ALLENROLLEDSTUDENTSCOUNT"; Dialect = 3; }
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        public bool LoadAll() => Query.Load();
        protected class Parameters
        {
            public static FbParameter CLASSSESSIONID => new FbParameter("@CLASSSESSIONID", FbDbType.Integer, 0);
            public static FbParameter ENROLLEDSTUDENTS => new FbParameter("@ENROLLEDSTUDENTS", FbDbType.Integer, 0);
        }
        public class ColumnNames
        {
            public const string CLASSSESSIONID = "CLASSSESSIONID";
            public const string ENROLLEDSTUDENTS = "ENROLLEDSTUDENTS";
        }
        public virtual int CLASSSESSIONID { get => Getint(ColumnNames.CLASSSESSIONID); set => Setint(ColumnNames.CLASSSESSIONID, value); }
        /// <summary>
        /// Only CLASSSESSIONID has an s_ wrapper, so ENROLLEDSTUDENTS has no setter that turns an
        /// empty string into a null.
        /// </summary>
        public virtual int ENROLLEDSTUDENTS { get => Getint(ColumnNames.ENROLLEDSTUDENTS); set => Setint(ColumnNames.ENROLLEDSTUDENTS, value); }
        public virtual string s_CLASSSESSIONID { get => GetintAsString(ColumnNames.CLASSSESSIONID); set { if (value == "") SetColumnNull(ColumnNames.CLASSSESSIONID); else CLASSSESSIONID = SetintAsString(ColumnNames.CLASSSESSIONID, value); } }
        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
            public WhereParameter CLASSSESSIONID => Cached(ColumnNames.CLASSSESSIONID, Parameters.CLASSSESSIONID);
            /// <summary>
            /// Both where properties pass their column constant and a new Parameters entry to
            /// Cached.
            /// </summary>
            public WhereParameter ENROLLEDSTUDENTS => Cached(ColumnNames.ENROLLEDSTUDENTS, Parameters.ENROLLEDSTUDENTS);
        }
        public WhereClause Where => _whereClause ?? (_whereClause = new WhereClause(this));
        protected WhereClause _whereClause = null;
    }
}
