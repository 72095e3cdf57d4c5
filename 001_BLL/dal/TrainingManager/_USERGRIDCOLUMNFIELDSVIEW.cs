/*
 * Maps the USERGRIDCOLUMNFIELDSVIEW source onto typed properties. One row combines grid column
 * settings (grid, order, width) with field details (name, label, type, record type). Rows are read
 * with LoadAll or narrowed through the Where clause, which is created on first use and discarded
 * by FlushData. Names here are upper case, exactly as the source's column names are written.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using MyGeneration.dOOdads;
using TelreRo.Common.DAL;

namespace TelreRo.TrainingManager.DAL
{
    /// <summary>
    /// Abstract base; only a derived class gets created and loaded.
    /// </summary>
    public abstract class _USERGRIDCOLUMNFIELDSVIEW : FirebirdSqlEntity
    {
        /// <summary>
        /// Both names are set to the same upper-case string, and Dialect 3 selects Firebird's
        /// current SQL dialect.
        /// </summary>
        public _USERGRIDCOLUMNFIELDSVIEW() { QuerySource = "USERGRIDCOLUMNFIELDSVIEW"; MappingName = "USERGRIDCOLUMNFIELDSVIEW"; Dialect = 3; }
        /// <summary>
        /// Drops the stored clause before the base flush so stale conditions do not survive into
        /// the next load.
        /// </summary>
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        public bool LoadAll() => Query.Load();
        protected class Parameters
        {
            public static FbParameter USERGRIDCOLUMNID => new FbParameter("@USERGRIDCOLUMNID", FbDbType.Integer, 0);
            public static FbParameter USERGRID_ID => new FbParameter("@USERGRID_ID", FbDbType.Integer, 0);
            public static FbParameter FIELD_ID => new FbParameter("@FIELD_ID", FbDbType.Integer, 0);
            public static FbParameter COLUMNNAME => new FbParameter("@COLUMNNAME", FbDbType.VarChar, 100);
            /// <summary>
            /// COLUMNORDER is SmallInt, which is why its property below is a short rather than an
            /// int.
            /// </summary>
            public static FbParameter COLUMNORDER => new FbParameter("@COLUMNORDER", FbDbType.SmallInt, 0);
            public static FbParameter COLUMNWIDTH => new FbParameter("@COLUMNWIDTH", FbDbType.Integer, 0);
            /// <summary>
            /// FIELDNAME, FIELDLABEL and COLUMNNAME are VarChar of length 100; FIELDTYPE has length
            /// 50 and RECORDTYPE has length 20.
            /// </summary>
            public static FbParameter FIELDNAME => new FbParameter("@FIELDNAME", FbDbType.VarChar, 100);
            public static FbParameter FIELDLABEL => new FbParameter("@FIELDLABEL", FbDbType.VarChar, 100);
            public static FbParameter FIELDTYPE => new FbParameter("@FIELDTYPE", FbDbType.VarChar, 50);
            public static FbParameter RECORDTYPE => new FbParameter("@RECORDTYPE", FbDbType.VarChar, 20);
        }
        public class ColumnNames
        {
            public const string USERGRIDCOLUMNID = "USERGRIDCOLUMNID";
            public const string USERGRID_ID = "USERGRID_ID";
            public const string FIELD_ID = "FIELD_ID";
            public const string COLUMNNAME = "COLUMNNAME";
            public const string COLUMNORDER = "COLUMNORDER";
            public const string COLUMNWIDTH = "COLUMNWIDTH";
            public const string FIELDNAME = "FIELDNAME";
            public const string FIELDLABEL = "FIELDLABEL";
            public const string FIELDTYPE = "FIELDTYPE";
            public const string RECORDTYPE = "RECORDTYPE";
        }
        public virtual int USERGRIDCOLUMNID { get => Getint(ColumnNames.USERGRIDCOLUMNID); set => Setint(ColumnNames.USERGRIDCOLUMNID, value); }
        public virtual int USERGRID_ID { get => Getint(ColumnNames.USERGRID_ID); set => Setint(ColumnNames.USERGRID_ID, value); }
        public virtual int FIELD_ID { get => Getint(ColumnNames.FIELD_ID); set => Setint(ColumnNames.FIELD_ID, value); }
        public virtual string COLUMNNAME { get => Getstring(ColumnNames.COLUMNNAME); set => Setstring(ColumnNames.COLUMNNAME, value); }
        /// <summary>
        /// Getshort and Setshort match the SmallInt column, so only values from -32768 to 32767 can
        /// be held.
        /// </summary>
        public virtual short COLUMNORDER { get => Getshort(ColumnNames.COLUMNORDER); set => Setshort(ColumnNames.COLUMNORDER, value); }
        public virtual int COLUMNWIDTH { get => Getint(ColumnNames.COLUMNWIDTH); set => Setint(ColumnNames.COLUMNWIDTH, value); }
        public virtual string FIELDNAME { get => Getstring(ColumnNames.FIELDNAME); set => Setstring(ColumnNames.FIELDNAME, value); }
        public virtual string FIELDLABEL { get => Getstring(ColumnNames.FIELDLABEL); set => Setstring(ColumnNames.FIELDLABEL, value); }
        public virtual string FIELDTYPE { get => Getstring(ColumnNames.FIELDTYPE); set => Setstring(ColumnNames.FIELDTYPE, value); }
        public virtual string RECORDTYPE { get => Getstring(ColumnNames.RECORDTYPE); set => Setstring(ColumnNames.RECORDTYPE, value); }
        /// <summary>
        /// Every filter property pairs an upper-case column name with a new parameter of its type
        /// and passes both to Cached.
        /// </summary>
        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
            public WhereParameter USERGRIDCOLUMNID => Cached(ColumnNames.USERGRIDCOLUMNID, Parameters.USERGRIDCOLUMNID);
            public WhereParameter USERGRID_ID => Cached(ColumnNames.USERGRID_ID, Parameters.USERGRID_ID);
            public WhereParameter FIELD_ID => Cached(ColumnNames.FIELD_ID, Parameters.FIELD_ID);
            public WhereParameter COLUMNNAME => Cached(ColumnNames.COLUMNNAME, Parameters.COLUMNNAME);
            public WhereParameter COLUMNORDER => Cached(ColumnNames.COLUMNORDER, Parameters.COLUMNORDER);
            public WhereParameter COLUMNWIDTH => Cached(ColumnNames.COLUMNWIDTH, Parameters.COLUMNWIDTH);
            public WhereParameter FIELDNAME => Cached(ColumnNames.FIELDNAME, Parameters.FIELDNAME);
            public WhereParameter FIELDLABEL => Cached(ColumnNames.FIELDLABEL, Parameters.FIELDLABEL);
            public WhereParameter FIELDTYPE => Cached(ColumnNames.FIELDTYPE, Parameters.FIELDTYPE);
            public WhereParameter RECORDTYPE => Cached(ColumnNames.RECORDTYPE, Parameters.RECORDTYPE);
        }
        /// <summary>
        /// Lazy: the first read creates the clause, later reads reuse it, and FlushData's reset
        /// forces a new one.
        /// </summary>
        public WhereClause Where => _whereClause ?? (_whereClause = new WhereClause(this));
        protected WhereClause _whereClause = null;
    }
}
