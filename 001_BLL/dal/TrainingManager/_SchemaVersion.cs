/*
 * Maps the one-column SchemaVersion table onto a dOOdads entity on Firebird dialect 3, with a load
 * by key and a where filter on that column.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using MyGeneration.dOOdads;
using TelreRo.Common.DAL;

namespace TelreRo.TrainingManager.DAL
{
    public abstract class _SchemaVersion : FirebirdSqlEntity
    {
        public _SchemaVersion() { QuerySource = "SchemaVersion"; MappingName = "SchemaVersion"; Dialect = 3; }
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        public bool LoadAll() => Query.Load();
        /// <summary>
        /// The table and column names are double-quoted so that dialect 3 matches them with their
        /// mixed case instead of folding them to upper case. The argument fills {0}, so
        /// LoadByPrimaryKey(5) selects rows whose SchemaVersion is 5.
        /// </summary>
        public virtual bool LoadByPrimaryKey(int SchemaVersion) => LoadFromRawSql("SELECT * FROM \"SchemaVersion\" WHERE \"SchemaVersion\" = {0}", SchemaVersion);
        protected class Parameters
        {
            public static FbParameter SchemaVersion => new FbParameter("@SchemaVersion", FbDbType.Integer, 0);
        }
        public class ColumnNames
        {
            public const string SchemaVersion = "SchemaVersion";
        }
        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
            public WhereParameter SchemaVersion => Cached(ColumnNames.SchemaVersion, Parameters.SchemaVersion);
        }
        public WhereClause Where => _whereClause ?? (_whereClause = new WhereClause(this));
        protected WhereClause _whereClause = null;
    }
}
