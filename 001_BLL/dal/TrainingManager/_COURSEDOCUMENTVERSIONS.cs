/*
 * Maps the COURSEDOCUMENTVERSIONS source onto a Firebird entity with eight typed column properties
 * and a lazily built WhereClause. The property accessors and the where parameters both reach the
 * columns through the names in ColumnNames. The course key is named COURSE_ID here, with an
 * underscore, while the other entities in this namespace use COURSEID. Every condition goes
 * through Cached, because this WhereClause offers no TearOff.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using MyGeneration.dOOdads;
using TelreRo.Common.DAL;

namespace TelreRo.TrainingManager.DAL
{
    public abstract class _COURSEDOCUMENTVERSIONS : FirebirdSqlEntity
    {
        /// <summary>
        /// Sets the query source and mapping name to the same name and selects Firebird SQL dialect
        /// 3 once, at construction.
        /// </summary>
        public _COURSEDOCUMENTVERSIONS() { QuerySource = "COURSEDOCUMENTVERSIONS"; MappingName = "COURSEDOCUMENTVERSIONS"; Dialect = 3; }
        /// <summary>
        /// Nulling the clause first means the next read of Where builds a fresh WhereClause for
        /// this entity after the base flush.
        /// </summary>
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        public bool LoadAll() => Query.Load();
        protected class Parameters
        {
            /// <summary>
            /// Each read returns a new FbParameter instance. The text parameters carry their
            /// lengths: 100 for DOCUMENTNUMBER, 255 for DOCUMENTTITLE, 50 for DOCUMENTVERSION and
            /// 80 for COURSEDOCVERSION.
            /// </summary>
            public static FbParameter COURSE_ID => new FbParameter("@COURSE_ID", FbDbType.Integer, 0);
            public static FbParameter COURSEVERSION => new FbParameter("@COURSEVERSION", FbDbType.Integer, 0);
            /// <summary>
            /// EFFECTIVEDATE and EXPIRATIONDATE are Date parameters, so conditions on them carry no
            /// time of day, even though their properties are DateTime.
            /// </summary>
            public static FbParameter EFFECTIVEDATE => new FbParameter("@EFFECTIVEDATE", FbDbType.Date, 0);
            public static FbParameter EXPIRATIONDATE => new FbParameter("@EXPIRATIONDATE", FbDbType.Date, 0);
            public static FbParameter DOCUMENTNUMBER => new FbParameter("@DOCUMENTNUMBER", FbDbType.VarChar, 100);
            public static FbParameter DOCUMENTTITLE => new FbParameter("@DOCUMENTTITLE", FbDbType.VarChar, 255);
            public static FbParameter DOCUMENTVERSION => new FbParameter("@DOCUMENTVERSION", FbDbType.VarChar, 50);
            public static FbParameter COURSEDOCVERSION => new FbParameter("@COURSEDOCVERSION", FbDbType.VarChar, 80);
        }
        public class ColumnNames
        {
            public const string COURSE_ID = "COURSE_ID";
            public const string COURSEVERSION = "COURSEVERSION";
            public const string EFFECTIVEDATE = "EFFECTIVEDATE";
            public const string EXPIRATIONDATE = "EXPIRATIONDATE";
            public const string DOCUMENTNUMBER = "DOCUMENTNUMBER";
            public const string DOCUMENTTITLE = "DOCUMENTTITLE";
            public const string DOCUMENTVERSION = "DOCUMENTVERSION";
            public const string COURSEDOCVERSION = "COURSEDOCVERSION";
        }
        public virtual int COURSE_ID { get => Getint(ColumnNames.COURSE_ID); set => Setint(ColumnNames.COURSE_ID, value); }
        public virtual int COURSEVERSION { get => Getint(ColumnNames.COURSEVERSION); set => Setint(ColumnNames.COURSEVERSION, value); }
        public virtual DateTime EFFECTIVEDATE { get => GetDateTime(ColumnNames.EFFECTIVEDATE); set => SetDateTime(ColumnNames.EFFECTIVEDATE, value); }
        public virtual DateTime EXPIRATIONDATE { get => GetDateTime(ColumnNames.EXPIRATIONDATE); set => SetDateTime(ColumnNames.EXPIRATIONDATE, value); }
        public virtual string DOCUMENTNUMBER { get => Getstring(ColumnNames.DOCUMENTNUMBER); set => Setstring(ColumnNames.DOCUMENTNUMBER, value); }
        public virtual string DOCUMENTTITLE { get => Getstring(ColumnNames.DOCUMENTTITLE); set => Setstring(ColumnNames.DOCUMENTTITLE, value); }
        public virtual string DOCUMENTVERSION { get => Getstring(ColumnNames.DOCUMENTVERSION); set => Setstring(ColumnNames.DOCUMENTVERSION, value); }
        public virtual string COURSEDOCVERSION { get => Getstring(ColumnNames.COURSEDOCVERSION); set => Setstring(ColumnNames.COURSEDOCVERSION, value); }
        /// <summary>
        /// An empty string stores a database null in COURSE_ID. Any other value, null included,
        /// goes to SetintAsString, and its int result is written back through the COURSE_ID setter.
        /// For example, "" clears the column, while "7" ends with COURSE_ID set from that result.
        /// </summary>
        public virtual string s_COURSE_ID { get => GetintAsString(ColumnNames.COURSE_ID); set { if (value == "") SetColumnNull(ColumnNames.COURSE_ID); else COURSE_ID = SetintAsString(ColumnNames.COURSE_ID, value); } }
        /// <summary>
        /// The only way to add conditions is through the Cached properties below, each keyed by its
        /// ColumnNames entry and given a new parameter from Parameters.
        /// </summary>
        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
            public WhereParameter COURSE_ID => Cached(ColumnNames.COURSE_ID, Parameters.COURSE_ID);
            public WhereParameter COURSEVERSION => Cached(ColumnNames.COURSEVERSION, Parameters.COURSEVERSION);
            public WhereParameter EFFECTIVEDATE => Cached(ColumnNames.EFFECTIVEDATE, Parameters.EFFECTIVEDATE);
            public WhereParameter EXPIRATIONDATE => Cached(ColumnNames.EXPIRATIONDATE, Parameters.EXPIRATIONDATE);
            public WhereParameter DOCUMENTNUMBER => Cached(ColumnNames.DOCUMENTNUMBER, Parameters.DOCUMENTNUMBER);
            public WhereParameter DOCUMENTTITLE => Cached(ColumnNames.DOCUMENTTITLE, Parameters.DOCUMENTTITLE);
            public WhereParameter DOCUMENTVERSION => Cached(ColumnNames.DOCUMENTVERSION, Parameters.DOCUMENTVERSION);
            public WhereParameter COURSEDOCVERSION => Cached(ColumnNames.COURSEDOCVERSION, Parameters.COURSEDOCVERSION);
        }
        /// <summary>
        /// Created on first read and kept until FlushData sets _whereClause back to null, so
        /// conditions set between flushes share one clause.
        /// </summary>
        public WhereClause Where => _whereClause ?? (_whereClause = new WhereClause(this));
        protected WhereClause _whereClause = null;
    }
}
