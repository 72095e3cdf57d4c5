using System.Data;
using FirebirdSql.Data.FirebirdClient;
using MyGeneration.dOOdads;

namespace TelreRo.Common.DAL
{
    public abstract class _Reports : FirebirdSqlEntity
    {
        public _Reports()
        {
            this.QuerySource = "REPORTS";
            this.MappingName = "REPORTS";
            this.Dialect = 3;
        }

        public override void FlushData()
        {
            this._whereClause = null;
            base.FlushData();
        }

        public bool LoadAll() => this.Query.Load();

        public virtual bool LoadByPrimaryKey(int REPORTID) => this.LoadFromRawSql("SELECT * FROM REPORTS WHERE REPORTID = {0}", REPORTID);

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

        public virtual int REPORTID { get => base.Getint(ColumnNames.REPORTID); set => base.Setint(ColumnNames.REPORTID, value); }
        public virtual string REPORTNAME { get => base.Getstring(ColumnNames.REPORTNAME); set => base.Setstring(ColumnNames.REPORTNAME, value); }
        public virtual string HEADER { get => base.Getstring(ColumnNames.HEADER); set => base.Setstring(ColumnNames.HEADER, value); }
        public virtual string FOOTER { get => base.Getstring(ColumnNames.FOOTER); set => base.Setstring(ColumnNames.FOOTER, value); }
        public virtual short SHOWLOGO { get => base.Getshort(ColumnNames.SHOWLOGO); set => base.Setshort(ColumnNames.SHOWLOGO, value); }
        public virtual short PAGEBREAK { get => base.Getshort(ColumnNames.PAGEBREAK); set => base.Setshort(ColumnNames.PAGEBREAK, value); }

        public class WhereClause
        {
            private readonly BusinessEntity _entity;
            private WhereParameter _REPORTNAME_W, _HEADER_W, _FOOTER_W;

            public WhereClause(BusinessEntity entity) { this._entity = entity; }

            private WhereParameter Add(string column, IDataParameter param)
            {
                var where = new WhereParameter(column, param);
                this._entity.Query.AddWhereParameter(where);
                return where;
            }

            public WhereParameter REPORTNAME => _REPORTNAME_W ?? (_REPORTNAME_W = Add(ColumnNames.REPORTNAME, Parameters.REPORTNAME));
            public WhereParameter HEADER => _HEADER_W ?? (_HEADER_W = Add(ColumnNames.HEADER, Parameters.HEADER));
            public WhereParameter FOOTER => _FOOTER_W ?? (_FOOTER_W = Add(ColumnNames.FOOTER, Parameters.FOOTER));

            public void WhereClauseReset()
            {
                _REPORTNAME_W = _HEADER_W = _FOOTER_W = null;
                this._entity.Query.FlushWhereParameters();
            }
        }

        public WhereClause Where => this._whereClause ?? (this._whereClause = new WhereClause(this));

        protected WhereClause _whereClause = null;
    }
}
