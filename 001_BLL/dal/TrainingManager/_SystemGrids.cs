/*
 * Maps SystemGrids rows, an integer key plus GridName and RecordType text, onto a dOOdads entity
 * on Firebird dialect 3. Rows can be read by key, all at once, or through filters built on the
 * lazily created Where clause that FlushData discards.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using MyGeneration.dOOdads;
using TelreRo.Common.DAL;

namespace TelreRo.TrainingManager.DAL
{
    public abstract class _SystemGrids : FirebirdSqlEntity
    {
        public _SystemGrids() { QuerySource = "SystemGrids"; MappingName = "SystemGrids"; Dialect = 3; }
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        public bool LoadAll() => Query.Load();
        /// <summary>
        /// The quoted names keep their mixed case under dialect 3, and the key fills {0}, so
        /// LoadByPrimaryKey(12) selects the row whose SystemGridID is 12. The bool returned is
        /// whatever LoadFromRawSql returns.
        /// </summary>
        public virtual bool LoadByPrimaryKey(int SystemGridID) => LoadFromRawSql("SELECT * FROM \"SystemGrids\" WHERE \"SystemGridID\" = {0}", SystemGridID);
        /// <summary>
        /// Each read builds a new parameter; GridName is sized 50, RecordType 20, and the integer
        /// key 0.
        /// </summary>
        protected class Parameters
        {
            public static FbParameter SystemGridID => new FbParameter("@SystemGridID", FbDbType.Integer, 0);
            public static FbParameter GridName => new FbParameter("@GridName", FbDbType.VarChar, 50);
            public static FbParameter RecordType => new FbParameter("@RecordType", FbDbType.VarChar, 20);
        }
        public class ColumnNames
        {
            public const string SystemGridID = "SystemGridID";
            public const string GridName = "GridName";
            public const string RecordType = "RecordType";
        }
        public virtual int SystemGridID { get => Getint(ColumnNames.SystemGridID); set => Setint(ColumnNames.SystemGridID, value); }
        public virtual string GridName { get => Getstring(ColumnNames.GridName); set => Setstring(ColumnNames.GridName, value); }
        public virtual string RecordType { get => Getstring(ColumnNames.RecordType); set => Setstring(ColumnNames.RecordType, value); }
        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
            public WhereParameter SystemGridID => Cached(ColumnNames.SystemGridID, Parameters.SystemGridID);
            public WhereParameter GridName => Cached(ColumnNames.GridName, Parameters.GridName);
            public WhereParameter RecordType => Cached(ColumnNames.RecordType, Parameters.RecordType);
        }
        /// <summary>
        /// The clause is built on first access and kept until FlushData clears the field.
        /// </summary>
        public WhereClause Where => _whereClause ?? (_whereClause = new WhereClause(this));
        protected WhereClause _whereClause = null;
    }
}
