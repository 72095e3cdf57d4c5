/*
 * Maps the REPORTS table in the same pattern: a fixed table name and dialect, typed accessors over
 * the current row, and a WhereClause created on first access. The three text columns can be
 * filtered through Where. SHOWLOGO and PAGEBREAK are only read and written as short values and
 * have no filter property.
 */
using FirebirdSql.Data.FirebirdClient;
using MyGeneration.dOOdads;

namespace TelreRo.Common.DAL
{
    public abstract class _Reports : FirebirdSqlEntity
    {
        public _Reports() { QuerySource = "REPORTS"; MappingName = "REPORTS"; Dialect = 3; }
        /// <summary>
        /// Clearing _whereClause before the base flush makes the next Where access start with a new
        /// cache, so no WhereParameter from the earlier query is handed out again.
        /// </summary>
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        public bool LoadAll() => Query.Load();
        /// <summary>
        /// The REPORTID value fills the {0} placeholder of the statement passed to LoadFromRawSql.
        /// </summary>
        public virtual bool LoadByPrimaryKey(int REPORTID) => LoadFromRawSql("SELECT * FROM REPORTS WHERE REPORTID = {0}", REPORTID);
        protected class Parameters
        {
            public static FbParameter REPORTID => new FbParameter("@REPORTID", FbDbType.Integer, 0);
            public static FbParameter REPORTNAME => new FbParameter("@REPORTNAME", FbDbType.VarChar, 100);
            public static FbParameter HEADER => new FbParameter("@HEADER", FbDbType.VarChar, 255);
            public static FbParameter FOOTER => new FbParameter("@FOOTER", FbDbType.VarChar, 255);
        }
        public class ColumnNames
        {
            public const string REPORTID = "REPORTID";
            public const string REPORTNAME = "REPORTNAME";
            public const string HEADER = "HEADER";
            public const string FOOTER = "FOOTER";
            public const string SHOWLOGO = "SHOWLOGO";
            public const string PAGEBREAK = "PAGEBREAK";
        }
        public virtual int REPORTID { get => Getint(ColumnNames.REPORTID); set => Setint(ColumnNames.REPORTID, value); }
        public virtual string REPORTNAME { get => Getstring(ColumnNames.REPORTNAME); set => Setstring(ColumnNames.REPORTNAME, value); }
        public virtual string HEADER { get => Getstring(ColumnNames.HEADER); set => Setstring(ColumnNames.HEADER, value); }
        public virtual string FOOTER { get => Getstring(ColumnNames.FOOTER); set => Setstring(ColumnNames.FOOTER, value); }
        /// <summary>
        /// SHOWLOGO and PAGEBREAK are short values, not bool, so callers compare them with numbers.
        /// </summary>
        public virtual short SHOWLOGO { get => Getshort(ColumnNames.SHOWLOGO); set => Setshort(ColumnNames.SHOWLOGO, value); }
        public virtual short PAGEBREAK { get => Getshort(ColumnNames.PAGEBREAK); set => Setshort(ColumnNames.PAGEBREAK, value); }
        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
            /// <summary>
            /// The first read of one of these properties adds its parameter to the query. Later
            /// reads return that same WhereParameter until the query's where list is emptied, which
            /// WhereClauseBase.Cached detects from a zero ParameterCount.
            /// </summary>
            public WhereParameter REPORTNAME => Cached(ColumnNames.REPORTNAME, Parameters.REPORTNAME);
            public WhereParameter HEADER => Cached(ColumnNames.HEADER, Parameters.HEADER);
            public WhereParameter FOOTER => Cached(ColumnNames.FOOTER, Parameters.FOOTER);
        }
        /// <summary>
        /// The WhereClause is given this entity, so every filter it creates goes into this entity's
        /// Query; it is kept until FlushData clears it.
        /// </summary>
        public WhereClause Where => _whereClause ?? (_whereClause = new WhereClause(this));
        protected WhereClause _whereClause = null;
    }
}
