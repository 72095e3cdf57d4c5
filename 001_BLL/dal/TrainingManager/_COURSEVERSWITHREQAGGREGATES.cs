/*
 * Maps the COURSEVERSWITHREQAGGREGATES view to an entity for reading and filtering. Its rows carry
 * a course key, a version number, effective and expiration dates, a document version string and an
 * assignments count. The constructor names the view and sets dialect 3, and LoadAll delegates to
 * Query.Load. Typed properties go through the base Get/Set helpers keyed by ColumnNames, and Where
 * builds one WhereClause on first use, which FlushData discards.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using MyGeneration.dOOdads;
using TelreRo.Common.DAL;

namespace TelreRo.TrainingManager.DAL
{
    public abstract class _COURSEVERSWITHREQAGGREGATES : FirebirdSqlEntity
    {
        public _COURSEVERSWITHREQAGGREGATES() { QuerySource = "COURSEVERSWITHREQAGGREGATES"; MappingName = "COURSEVERSWITHREQAGGREGATES"; Dialect = 3; }
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        public bool LoadAll() => Query.Load();
        protected class Parameters
        {
            public static FbParameter COURSE_ID => new FbParameter("@COURSE_ID", FbDbType.Integer, 0);
            public static FbParameter COURSEVERSION => new FbParameter("@COURSEVERSION", FbDbType.Integer, 0);
            /// <summary>
            /// EFFECTIVEDATE and EXPIRATIONDATE bind as Firebird DATE, so filters on them work with
            /// calendar dates and carry no time of day.
            /// </summary>
            public static FbParameter EFFECTIVEDATE => new FbParameter("@EFFECTIVEDATE", FbDbType.Date, 0);
            public static FbParameter EXPIRATIONDATE => new FbParameter("@EXPIRATIONDATE", FbDbType.Date, 0);
            public static FbParameter COURSEDOCVERSION => new FbParameter("@COURSEDOCVERSION", FbDbType.VarChar, 80);
            public static FbParameter ASSIGNMENTSCOUNT => new FbParameter("@ASSIGNMENTSCOUNT", FbDbType.Integer, 0);
        }
        public class ColumnNames
        {
            public const string COURSE_ID = "COURSE_ID";
            public const string COURSEVERSION = "COURSEVERSION";
            public const string EFFECTIVEDATE = "EFFECTIVEDATE";
            public const string EXPIRATIONDATE = "EXPIRATIONDATE";
            public const string COURSEDOCVERSION = "COURSEDOCVERSION";
            public const string ASSIGNMENTSCOUNT = "ASSIGNMENTSCOUNT";
        }
        /// <summary>
        /// Each typed property is virtual and keyed by its ColumnNames constant, so a derived
        /// entity can override single columns.
        /// </summary>
        public virtual int COURSE_ID { get => Getint(ColumnNames.COURSE_ID); set => Setint(ColumnNames.COURSE_ID, value); }
        public virtual int COURSEVERSION { get => Getint(ColumnNames.COURSEVERSION); set => Setint(ColumnNames.COURSEVERSION, value); }
        public virtual DateTime EFFECTIVEDATE { get => GetDateTime(ColumnNames.EFFECTIVEDATE); set => SetDateTime(ColumnNames.EFFECTIVEDATE, value); }
        public virtual DateTime EXPIRATIONDATE { get => GetDateTime(ColumnNames.EXPIRATIONDATE); set => SetDateTime(ColumnNames.EXPIRATIONDATE, value); }
        public virtual string COURSEDOCVERSION { get => Getstring(ColumnNames.COURSEDOCVERSION); set => Setstring(ColumnNames.COURSEDOCVERSION, value); }
        public virtual int ASSIGNMENTSCOUNT { get => Getint(ColumnNames.ASSIGNMENTSCOUNT); set => Setint(ColumnNames.ASSIGNMENTSCOUNT, value); }
        /// <summary>
        /// s_COURSE_ID is the only string accessor here. On set, an empty string stores a database
        /// null in COURSE_ID. Any other value, null included since null is not equal to "", goes
        /// through SetintAsString, and the result is written through the COURSE_ID setter. Example:
        /// s_COURSE_ID = "" leaves the column null rather than holding a number.
        /// </summary>
        public virtual string s_COURSE_ID { get => GetintAsString(ColumnNames.COURSE_ID); set { if (value == "") SetColumnNull(ColumnNames.COURSE_ID); else COURSE_ID = SetintAsString(ColumnNames.COURSE_ID, value); } }
        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
            public WhereParameter COURSE_ID => Cached(ColumnNames.COURSE_ID, Parameters.COURSE_ID);
            public WhereParameter COURSEVERSION => Cached(ColumnNames.COURSEVERSION, Parameters.COURSEVERSION);
            public WhereParameter EFFECTIVEDATE => Cached(ColumnNames.EFFECTIVEDATE, Parameters.EFFECTIVEDATE);
            public WhereParameter EXPIRATIONDATE => Cached(ColumnNames.EXPIRATIONDATE, Parameters.EXPIRATIONDATE);
            public WhereParameter COURSEDOCVERSION => Cached(ColumnNames.COURSEDOCVERSION, Parameters.COURSEDOCVERSION);
            public WhereParameter ASSIGNMENTSCOUNT => Cached(ColumnNames.ASSIGNMENTSCOUNT, Parameters.ASSIGNMENTSCOUNT);
        }
        /// <summary>
        /// The first read creates and stores the clause. FlushData resets _whereClause to null, so
        /// filters don't outlive the data they were built for.
        /// </summary>
        public WhereClause Where => _whereClause ?? (_whereClause = new WhereClause(this));
        protected WhereClause _whereClause = null;
    }
}
