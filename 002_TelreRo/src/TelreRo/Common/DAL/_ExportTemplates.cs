using System.Data;
using FirebirdSql.Data.FirebirdClient;
using MyGeneration.dOOdads;

namespace TelreRo.Common.DAL
{
    public abstract class _ExportTemplates : FirebirdSqlEntity
    {
        public _ExportTemplates()
        {
            this.QuerySource = "EXPORTTEMPLATES";
            this.MappingName = "EXPORTTEMPLATES";
            this.Dialect = 3;
        }

        public override void FlushData()
        {
            this._whereClause = null;
            base.FlushData();
        }

        public bool LoadAll() => this.Query.Load();

        public virtual bool LoadByPrimaryKey(int TEMPLATEID) => this.LoadFromRawSql("SELECT * FROM EXPORTTEMPLATES WHERE TEMPLATEID = {0}", TEMPLATEID);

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

        public virtual int TEMPLATEID { get => base.Getint(ColumnNames.TEMPLATEID); set => base.Setint(ColumnNames.TEMPLATEID, value); }
        public virtual string RECORDTYPE { get => base.Getstring(ColumnNames.RECORDTYPE); set => base.Setstring(ColumnNames.RECORDTYPE, value); }
        public virtual string TEMPLATENAME { get => base.Getstring(ColumnNames.TEMPLATENAME); set => base.Setstring(ColumnNames.TEMPLATENAME, value); }
        public virtual string FIELDLIST { get => base.Getstring(ColumnNames.FIELDLIST); set => base.Setstring(ColumnNames.FIELDLIST, value); }

        public virtual string s_FIELDLIST
        {
            get => this.IsColumnNull(ColumnNames.FIELDLIST) ? string.Empty : this.FIELDLIST;
            set { if (string.Empty == value) this.SetColumnNull(ColumnNames.FIELDLIST); else this.FIELDLIST = value; }
        }

        public class WhereClause
        {
            private readonly BusinessEntity _entity;
            private WhereParameter _RECORDTYPE_W, _TEMPLATENAME_W;

            public WhereClause(BusinessEntity entity) { this._entity = entity; }

            private WhereParameter Add(string column, IDataParameter param)
            {
                var where = new WhereParameter(column, param);
                this._entity.Query.AddWhereParameter(where);
                return where;
            }

            public WhereParameter RECORDTYPE => _RECORDTYPE_W ?? (_RECORDTYPE_W = Add(ColumnNames.RECORDTYPE, Parameters.RECORDTYPE));
            public WhereParameter TEMPLATENAME => _TEMPLATENAME_W ?? (_TEMPLATENAME_W = Add(ColumnNames.TEMPLATENAME, Parameters.TEMPLATENAME));

            public void WhereClauseReset()
            {
                _RECORDTYPE_W = _TEMPLATENAME_W = null;
                this._entity.Query.FlushWhereParameters();
            }
        }

        public WhereClause Where => this._whereClause ?? (this._whereClause = new WhereClause(this));

        protected WhereClause _whereClause = null;
    }
}
