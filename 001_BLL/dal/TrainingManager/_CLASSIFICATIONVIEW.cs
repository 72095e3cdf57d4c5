/*
 * Maps CLASSIFICATIONVIEW on Firebird dialect 3, with three columns: a classification id, a
 * pick-list value id and its display text. The only load is LoadAll, and the where clause lives
 * until FlushData.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using MyGeneration.dOOdads;
using TelreRo.Common.DAL;

namespace TelreRo.TrainingManager.DAL
{
    public abstract class _CLASSIFICATIONVIEW : FirebirdSqlEntity
    {
        public _CLASSIFICATIONVIEW() { QuerySource = "CLASSIFICATIONVIEW"; MappingName = "CLASSIFICATIONVIEW"; Dialect = 3; }
        /// <summary>
        /// FlushData nulls _whereClause, so the next access to Where builds a new clause.
        /// </summary>
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        public bool LoadAll() => Query.Load();
        protected class Parameters
        {
            public static FbParameter CLASSIFICATIONID => new FbParameter("@CLASSIFICATIONID", FbDbType.Integer, 0);
            public static FbParameter PICKLISTVALUEID => new FbParameter("@PICKLISTVALUEID", FbDbType.Integer, 0);
            /// <summary>
            /// DISPLAYTEXT is the only text column, a VarChar of length 50; the two ids are
            /// integers with size 0.
            /// </summary>
            public static FbParameter DISPLAYTEXT => new FbParameter("@DISPLAYTEXT", FbDbType.VarChar, 50);
        }
        public class ColumnNames
        {
            public const string CLASSIFICATIONID = "CLASSIFICATIONID";
            public const string PICKLISTVALUEID = "PICKLISTVALUEID";
            public const string DISPLAYTEXT = "DISPLAYTEXT";
        }
        public virtual int CLASSIFICATIONID { get => Getint(ColumnNames.CLASSIFICATIONID); set => Setint(ColumnNames.CLASSIFICATIONID, value); }
        public virtual int PICKLISTVALUEID { get => Getint(ColumnNames.PICKLISTVALUEID); set => Setint(ColumnNames.PICKLISTVALUEID, value); }
        /// <summary>
        /// No s_ string wrappers exist here, so none of the three columns has a setter that turns
        /// an empty string into a null.
        /// </summary>
        public virtual string DISPLAYTEXT { get => Getstring(ColumnNames.DISPLAYTEXT); set => Setstring(ColumnNames.DISPLAYTEXT, value); }
        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
            public WhereParameter CLASSIFICATIONID => Cached(ColumnNames.CLASSIFICATIONID, Parameters.CLASSIFICATIONID);
            public WhereParameter PICKLISTVALUEID => Cached(ColumnNames.PICKLISTVALUEID, Parameters.PICKLISTVALUEID);
            public WhereParameter DISPLAYTEXT => Cached(ColumnNames.DISPLAYTEXT, Parameters.DISPLAYTEXT);
        }
        /// <summary>
        /// The clause is created on first access and reused until FlushData.
        /// </summary>
        public WhereClause Where => _whereClause ?? (_whereClause = new WhereClause(this));
        protected WhereClause _whereClause = null;
    }
}
