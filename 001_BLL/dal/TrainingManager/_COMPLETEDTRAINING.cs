/*
 * Maps the COMPLETEDTRAINING table onto a Firebird entity with four typed column properties and a
 * lazily built WhereClause for filtering. The strings in ColumnNames are shared by the property
 * accessors and the where parameters, so each one must match the table's column name exactly.
 * Callers set conditions through Where and then load. FlushData drops the clause, so the next
 * query starts from a fresh one.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using MyGeneration.dOOdads;
using TelreRo.Common.DAL;

namespace TelreRo.TrainingManager.DAL
{
    public abstract class _COMPLETEDTRAINING : FirebirdSqlEntity
    {
        /// <summary>
        /// QuerySource and MappingName both point at the same table, and Dialect 3 selects Firebird
        /// SQL dialect 3 for the statements built from this entity.
        /// </summary>
        public _COMPLETEDTRAINING() { QuerySource = "COMPLETEDTRAINING"; MappingName = "COMPLETEDTRAINING"; Dialect = 3; }
        /// <summary>
        /// Clearing _whereClause before the base flush makes the next read of Where build a new
        /// clause instead of reusing the one built for earlier data.
        /// </summary>
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        public bool LoadAll() => Query.Load();
        protected class Parameters
        {
            /// <summary>
            /// Every read creates a new FbParameter, so no parameter instance is shared between
            /// queries; integer and timestamp parameters pass size 0.
            /// </summary>
            public static FbParameter COURSEID => new FbParameter("@COURSEID", FbDbType.Integer, 0);
            public static FbParameter PERSONNELID => new FbParameter("@PERSONNELID", FbDbType.Integer, 0);
            public static FbParameter COURSEVERSION => new FbParameter("@COURSEVERSION", FbDbType.Integer, 0);
            public static FbParameter COMPLETIONDATE => new FbParameter("@COMPLETIONDATE", FbDbType.TimeStamp, 0);
        }
        public class ColumnNames
        {
            public const string COURSEID = "COURSEID";
            public const string PERSONNELID = "PERSONNELID";
            public const string COURSEVERSION = "COURSEVERSION";
            public const string COMPLETIONDATE = "COMPLETIONDATE";
        }
        public virtual int COURSEID { get => Getint(ColumnNames.COURSEID); set => Setint(ColumnNames.COURSEID, value); }
        public virtual int PERSONNELID { get => Getint(ColumnNames.PERSONNELID); set => Setint(ColumnNames.PERSONNELID, value); }
        public virtual int COURSEVERSION { get => Getint(ColumnNames.COURSEVERSION); set => Setint(ColumnNames.COURSEVERSION, value); }
        public virtual DateTime COMPLETIONDATE { get => GetDateTime(ColumnNames.COMPLETIONDATE); set => SetDateTime(ColumnNames.COMPLETIONDATE, value); }
        /// <summary>
        /// An empty string stores a database null. Any other value, null included, is handed to
        /// SetintAsString, and its int result is written back through the PERSONNELID setter. For
        /// example, "" leaves the column null, while "42" ends with PERSONNELID set from that
        /// result.
        /// </summary>
        public virtual string s_PERSONNELID { get => GetintAsString(ColumnNames.PERSONNELID); set { if (value == "") SetColumnNull(ColumnNames.PERSONNELID); else PERSONNELID = SetintAsString(ColumnNames.PERSONNELID, value); } }
        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
            public TearOffWhereParameter TearOff => new TearOffWhereParameter(this);
            public class TearOffWhereParameter
            {
                private readonly WhereClause _clause;
                public TearOffWhereParameter(WhereClause clause) { _clause = clause; }
                /// <summary>
                /// Each read of a TearOff property calls Add on the owning clause again, whereas
                /// the same-named properties below go through Cached.
                /// </summary>
                public WhereParameter COURSEID => _clause.Add(ColumnNames.COURSEID, Parameters.COURSEID);
                public WhereParameter PERSONNELID => _clause.Add(ColumnNames.PERSONNELID, Parameters.PERSONNELID);
            }
            public WhereParameter COURSEID => Cached(ColumnNames.COURSEID, Parameters.COURSEID);
            public WhereParameter PERSONNELID => Cached(ColumnNames.PERSONNELID, Parameters.PERSONNELID);
            public WhereParameter COURSEVERSION => Cached(ColumnNames.COURSEVERSION, Parameters.COURSEVERSION);
            public WhereParameter COMPLETIONDATE => Cached(ColumnNames.COMPLETIONDATE, Parameters.COMPLETIONDATE);
        }
        public WhereClause Where => _whereClause ?? (_whereClause = new WhereClause(this));
        protected WhereClause _whereClause = null;
    }
}
