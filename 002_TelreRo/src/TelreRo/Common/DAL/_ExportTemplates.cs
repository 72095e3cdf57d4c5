/*
 * Maps the EXPORTTEMPLATES table for dOOdads: the constructor fixes the table name and Firebird
 * SQL dialect 3, the typed properties read and write columns of the current row by name, and the
 * nested WhereClause exposes filters on RECORDTYPE and TEMPLATENAME. A caller sets a filter value
 * through Where and then loads, as ExportDataForm does to list the template names of one record
 * type.
 */
using FirebirdSql.Data.FirebirdClient;
using MyGeneration.dOOdads;

namespace TelreRo.Common.DAL
{
    public abstract class _ExportTemplates : FirebirdSqlEntity
    {
        public _ExportTemplates() { QuerySource = "EXPORTTEMPLATES"; MappingName = "EXPORTTEMPLATES"; Dialect = 3; }
        /// <summary>
        /// Dropping the WhereClause together with the data means the next use of Where builds a
        /// fresh one with an empty parameter cache.
        /// </summary>
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        public bool LoadAll() => Query.Load();
        public virtual bool LoadByPrimaryKey(int TEMPLATEID) => LoadFromRawSql("SELECT * FROM EXPORTTEMPLATES WHERE TEMPLATEID = {0}", TEMPLATEID);
        /// <summary>
        /// Each access builds a new FbParameter with the column's type and size;
        /// WhereClauseBase.Cached adds it to the query only when that column has no parameter there
        /// yet.
        /// </summary>
        protected class Parameters
        {
            public static FbParameter RECORDTYPE => new FbParameter("@RECORDTYPE", FbDbType.VarChar, 50);
            public static FbParameter TEMPLATENAME => new FbParameter("@TEMPLATENAME", FbDbType.VarChar, 100);
        }
        public class ColumnNames
        {
            public const string TEMPLATEID = "TEMPLATEID";
            public const string RECORDTYPE = "RECORDTYPE";
            public const string TEMPLATENAME = "TEMPLATENAME";
            public const string FIELDLIST = "FIELDLIST";
        }
        public virtual int TEMPLATEID { get => Getint(ColumnNames.TEMPLATEID); set => Setint(ColumnNames.TEMPLATEID, value); }
        public virtual string RECORDTYPE { get => Getstring(ColumnNames.RECORDTYPE); set => Setstring(ColumnNames.RECORDTYPE, value); }
        public virtual string TEMPLATENAME { get => Getstring(ColumnNames.TEMPLATENAME); set => Setstring(ColumnNames.TEMPLATENAME, value); }
        public virtual string FIELDLIST { get => Getstring(ColumnNames.FIELDLIST); set => Setstring(ColumnNames.FIELDLIST, value); }
        /// <summary>
        /// String view of FIELDLIST for text fields: a null column reads as an empty string, and
        /// assigning "" stores a database null rather than an empty string, so a cleared field is
        /// saved back as null.
        /// </summary>
        public virtual string s_FIELDLIST { get => IsColumnNull(ColumnNames.FIELDLIST) ? string.Empty : FIELDLIST; set { if (value == "") SetColumnNull(ColumnNames.FIELDLIST); else FIELDLIST = value; } }
        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
            public WhereParameter RECORDTYPE => Cached(ColumnNames.RECORDTYPE, Parameters.RECORDTYPE);
            public WhereParameter TEMPLATENAME => Cached(ColumnNames.TEMPLATENAME, Parameters.TEMPLATENAME);
        }
        public WhereClause Where => _whereClause ?? (_whereClause = new WhereClause(this));
        protected WhereClause _whereClause = null;
    }
}
