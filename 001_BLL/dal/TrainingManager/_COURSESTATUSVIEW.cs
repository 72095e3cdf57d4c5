/*
 * Maps the two-column COURSESTATUSVIEW view to an entity with typed accessors and a where clause
 * built on demand. The constructor names the view and sets dialect 3, the properties read and
 * write columns through the base helpers, and FlushData drops the stored clause so that Where
 * starts a new one.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using MyGeneration.dOOdads;
using TelreRo.Common.DAL;

namespace TelreRo.TrainingManager.DAL
{
    public abstract class _COURSESTATUSVIEW : FirebirdSqlEntity
    {
        public _COURSESTATUSVIEW() { QuerySource = "COURSESTATUSVIEW"; MappingName = "COURSESTATUSVIEW"; Dialect = 3; }
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        public bool LoadAll() => Query.Load();
        protected class Parameters
        {
            public static FbParameter COURSESTATUSID => new FbParameter("@COURSESTATUSID", FbDbType.Integer, 0);
            /// <summary>
            /// COURSESTATUS filters bind as a VarChar of length 50, and COURSESTATUSID filters bind
            /// as an integer with size 0.
            /// </summary>
            public static FbParameter COURSESTATUS => new FbParameter("@COURSESTATUS", FbDbType.VarChar, 50);
        }
        public class ColumnNames
        {
            public const string COURSESTATUSID = "COURSESTATUSID";
            public const string COURSESTATUS = "COURSESTATUS";
        }
        public virtual int COURSESTATUSID { get => Getint(ColumnNames.COURSESTATUSID); set => Setint(ColumnNames.COURSESTATUSID, value); }
        public virtual string COURSESTATUS { get => Getstring(ColumnNames.COURSESTATUS); set => Setstring(ColumnNames.COURSESTATUS, value); }
        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
            public WhereParameter COURSESTATUSID => Cached(ColumnNames.COURSESTATUSID, Parameters.COURSESTATUSID);
            public WhereParameter COURSESTATUS => Cached(ColumnNames.COURSESTATUS, Parameters.COURSESTATUS);
        }
        /// <summary>
        /// Created on first read and reused until FlushData nulls _whereClause.
        /// </summary>
        public WhereClause Where => _whereClause ?? (_whereClause = new WhereClause(this));
        protected WhereClause _whereClause = null;
    }
}
