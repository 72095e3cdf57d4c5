/*
 * Reads LOCATIONSVIEW rows as LOCATIONID and LOCATIONNAME pairs and builds filters on those two
 * columns. LoadAll through Query is the only loader declared here; there is no LoadByPrimaryKey.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using MyGeneration.dOOdads;
using TelreRo.Common.DAL;

namespace TelreRo.TrainingManager.DAL
{
    public abstract class _LOCATIONSVIEW : FirebirdSqlEntity
    {
        /// <summary>
        /// The upper-case LOCATIONSVIEW serves as both query source and mapping name.
        /// </summary>
        public _LOCATIONSVIEW() { QuerySource = "LOCATIONSVIEW"; MappingName = "LOCATIONSVIEW"; Dialect = 3; }
        /// <summary>
        /// Drops the held clause before the base flush so old filters are not reused.
        /// </summary>
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        public bool LoadAll() => Query.Load();
        protected class Parameters
        {
            public static FbParameter LOCATIONID => new FbParameter("@LOCATIONID", FbDbType.Integer, 0);
            public static FbParameter LOCATIONNAME => new FbParameter("@LOCATIONNAME", FbDbType.VarChar, 50);
        }
        public class ColumnNames
        {
            public const string LOCATIONID = "LOCATIONID";
            public const string LOCATIONNAME = "LOCATIONNAME";
        }
        /// <summary>
        /// Both properties go through the base accessors keyed by the ColumnNames constants.
        /// </summary>
        public virtual int LOCATIONID { get => Getint(ColumnNames.LOCATIONID); set => Setint(ColumnNames.LOCATIONID, value); }
        public virtual string LOCATIONNAME { get => Getstring(ColumnNames.LOCATIONNAME); set => Setstring(ColumnNames.LOCATIONNAME, value); }
        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
            public WhereParameter LOCATIONID => Cached(ColumnNames.LOCATIONID, Parameters.LOCATIONID);
            public WhereParameter LOCATIONNAME => Cached(ColumnNames.LOCATIONNAME, Parameters.LOCATIONNAME);
        }
        /// <summary>
        /// The clause is built once and reused until FlushData clears it.
        /// </summary>
        public WhereClause Where => _whereClause ?? (_whereClause = new WhereClause(this));
        protected WhereClause _whereClause = null;
    }
}
