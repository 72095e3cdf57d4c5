/*
 * Maps the PersonnelJobFunctions table onto a dOOdads entity for Firebird. Each row has its own
 * key plus a Personnel_ID and a JobFunction_ID, all exposed as int properties. Rows come in
 * through LoadAll or LoadByPrimaryKey. Filters go on the Where builder, which is created once and
 * kept until FlushData drops it. Besides the per-column cached parameters, the where clause offers
 * a TearOff route for Personnel_ID.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using MyGeneration.dOOdads;
using TelreRo.Common.DAL;

namespace TelreRo.TrainingManager.DAL
{
    public abstract class _PersonnelJobFunctions : FirebirdSqlEntity
    {
        public _PersonnelJobFunctions() { QuerySource = "PersonnelJobFunctions"; MappingName = "PersonnelJobFunctions"; Dialect = 3; }
        /// <summary>
        /// Clears the stored where clause first, so conditions built before the flush are not
        /// returned by the next read of Where.
        /// </summary>
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        public bool LoadAll() => Query.Load();
        /// <summary>
        /// The key fills the {0} placeholder in a query with double-quoted names. That quoting
        /// relies on the dialect 3 setting in the constructor.
        /// </summary>
        public virtual bool LoadByPrimaryKey(int PersonnelJobFunctionID) => LoadFromRawSql("SELECT * FROM \"PersonnelJobFunctions\" WHERE \"PersonnelJobFunctionID\" = {0}", PersonnelJobFunctionID);
        protected class Parameters
        {
            /// <summary>
            /// Every read builds a new parameter. The integer columns all pass a size of 0.
            /// </summary>
            public static FbParameter PersonnelJobFunctionID => new FbParameter("@PersonnelJobFunctionID", FbDbType.Integer, 0);
            public static FbParameter Personnel_ID => new FbParameter("@Personnel_ID", FbDbType.Integer, 0);
            public static FbParameter JobFunction_ID => new FbParameter("@JobFunction_ID", FbDbType.Integer, 0);
            public static FbParameter TransactionID => new FbParameter("@TransactionID", FbDbType.Integer, 0);
        }
        public class ColumnNames
        {
            public const string PersonnelJobFunctionID = "PersonnelJobFunctionID";
            public const string Personnel_ID = "Personnel_ID";
            public const string JobFunction_ID = "JobFunction_ID";
            public const string TransactionID = "TransactionID";
        }
        public virtual int PersonnelJobFunctionID { get => Getint(ColumnNames.PersonnelJobFunctionID); set => Setint(ColumnNames.PersonnelJobFunctionID, value); }
        public virtual int Personnel_ID { get => Getint(ColumnNames.Personnel_ID); set => Setint(ColumnNames.Personnel_ID, value); }
        public virtual int JobFunction_ID { get => Getint(ColumnNames.JobFunction_ID); set => Setint(ColumnNames.JobFunction_ID, value); }
        public virtual int TransactionID { get => Getint(ColumnNames.TransactionID); set => Setint(ColumnNames.TransactionID, value); }
        /// <summary>
        /// Two routes to a column condition: the properties at the bottom go through Cached, and
        /// TearOff goes through Add.
        /// </summary>
        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
            /// <summary>
            /// Each read wraps this clause in a new TearOffWhereParameter, which holds nothing but
            /// a reference back to the clause.
            /// </summary>
            public TearOffWhereParameter TearOff => new TearOffWhereParameter(this);
            public class TearOffWhereParameter
            {
                private readonly WhereClause _clause;
                public TearOffWhereParameter(WhereClause clause) { _clause = clause; }
                /// <summary>
                /// Calls Add on the owning clause each time it is read, rather than Cached, so it
                /// does not return the parameter held by the Personnel_ID property below.
                /// </summary>
                public WhereParameter Personnel_ID => _clause.Add(ColumnNames.Personnel_ID, Parameters.Personnel_ID);
            }
            public WhereParameter PersonnelJobFunctionID => Cached(ColumnNames.PersonnelJobFunctionID, Parameters.PersonnelJobFunctionID);
            public WhereParameter Personnel_ID => Cached(ColumnNames.Personnel_ID, Parameters.Personnel_ID);
            public WhereParameter JobFunction_ID => Cached(ColumnNames.JobFunction_ID, Parameters.JobFunction_ID);
            public WhereParameter TransactionID => Cached(ColumnNames.TransactionID, Parameters.TransactionID);
        }
        /// <summary>
        /// Built on the first read and then reused; FlushData sets _whereClause to null so the next
        /// read starts over.
        /// </summary>
        public WhereClause Where => _whereClause ?? (_whereClause = new WhereClause(this));
        protected WhereClause _whereClause = null;
    }
}
