/*
 * Typed read and write access to rows of the TRANSCRIPTTRAINERVIEW source, plus a query filter
 * built from the same column keys. Every property reads or writes one column through the inherited
 * typed getters and setters, with the ColumnNames constants as keys. The string-typed s_
 * properties turn an empty string into a column null. The Where clause is created on first use and
 * kept in _whereClause until FlushData clears it, so filters added before a flush do not carry
 * over to the clause built after it.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using MyGeneration.dOOdads;
using TelreRo.Common.DAL;

namespace TelreRo.TrainingManager.DAL
{
    /// <summary>
    /// Abstract, so only a derived class can be instantiated; that class inherits every column
    /// property, the Parameters factory and the Where clause declared here.
    /// </summary>
    public abstract class _TRANSCRIPTTRAINERVIEW : FirebirdSqlEntity
    {
        /// <summary>
        /// QuerySource and MappingName are both set to the same view name, and Dialect is set to 3,
        /// before any load or query runs.
        /// </summary>
        public _TRANSCRIPTTRAINERVIEW() { QuerySource = "TRANSCRIPTTRAINERVIEW"; MappingName = "TRANSCRIPTTRAINERVIEW"; Dialect = 3; }
        /// <summary>
        /// _whereClause is cleared before the base flush, so the next read of Where builds a fresh
        /// clause bound to this entity instead of reusing filters added before the flush.
        /// </summary>
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        /// <summary>
        /// Returns whatever Query.Load reports, unchanged; this class adds no filtering of its own,
        /// so filters come only from what was added to Where beforehand.
        /// </summary>
        public bool LoadAll() => Query.Load();
        /// <summary>
        /// Parameter factory used only by WhereClause; each entry pairs a parameter name with its
        /// Firebird type and size.
        /// </summary>
        protected class Parameters
        {
            /// <summary>
            /// Every read of one of these properties constructs a new FbParameter, so no two
            /// callers share a parameter instance; the size argument is 0 for the integer,
            /// timestamp and decimal columns and a length for the VarChar ones.
            /// </summary>
            public static FbParameter TRAINER_ID => new FbParameter("@TRAINER_ID", FbDbType.Integer, 0);
            public static FbParameter TRAINER => new FbParameter("@TRAINER", FbDbType.VarChar, 110);
            public static FbParameter COURSE_ID => new FbParameter("@COURSE_ID", FbDbType.Integer, 0);
            public static FbParameter COURSECATEGORY_ID => new FbParameter("@COURSECATEGORY_ID", FbDbType.Integer, 0);
            public static FbParameter COURSETITLE => new FbParameter("@COURSETITLE", FbDbType.VarChar, 100);
            public static FbParameter COURSENUMBER => new FbParameter("@COURSENUMBER", FbDbType.VarChar, 50);
            public static FbParameter CLASSSESSIONID => new FbParameter("@CLASSSESSIONID", FbDbType.Integer, 0);
            public static FbParameter STARTDATETIME => new FbParameter("@STARTDATETIME", FbDbType.TimeStamp, 0);
            public static FbParameter ENDDATETIME => new FbParameter("@ENDDATETIME", FbDbType.TimeStamp, 0);
            public static FbParameter LOCATION => new FbParameter("@LOCATION", FbDbType.VarChar, 50);
            public static FbParameter HOURS => new FbParameter("@HOURS", FbDbType.Decimal, 0);
            public static FbParameter ENROLLEDSTUDENTS => new FbParameter("@ENROLLEDSTUDENTS", FbDbType.Integer, 0);
            public static FbParameter COMPLETEDSTUDENTS => new FbParameter("@COMPLETEDSTUDENTS", FbDbType.Integer, 0);
        }
        /// <summary>
        /// These constants are the only keys the getters, setters and where properties use, so
        /// changing one string changes the column that all of them address.
        /// </summary>
        public class ColumnNames
        {
            public const string TRAINER_ID = "TRAINER_ID";
            public const string TRAINER = "TRAINER";
            public const string COURSE_ID = "COURSE_ID";
            public const string COURSECATEGORY_ID = "COURSECATEGORY_ID";
            public const string COURSETITLE = "COURSETITLE";
            public const string COURSENUMBER = "COURSENUMBER";
            public const string CLASSSESSIONID = "CLASSSESSIONID";
            public const string STARTDATETIME = "STARTDATETIME";
            public const string ENDDATETIME = "ENDDATETIME";
            public const string LOCATION = "LOCATION";
            public const string HOURS = "HOURS";
            public const string ENROLLEDSTUDENTS = "ENROLLEDSTUDENTS";
            public const string COMPLETEDSTUDENTS = "COMPLETEDSTUDENTS";
        }
        /// <summary>
        /// Typed accessor: the getter reads the TRAINER_ID column through Getint and the setter
        /// writes it through Setint, both keyed by the ColumnNames constant.
        /// </summary>
        public virtual int TRAINER_ID { get => Getint(ColumnNames.TRAINER_ID); set => Setint(ColumnNames.TRAINER_ID, value); }
        public virtual string TRAINER { get => Getstring(ColumnNames.TRAINER); set => Setstring(ColumnNames.TRAINER, value); }
        public virtual int COURSE_ID { get => Getint(ColumnNames.COURSE_ID); set => Setint(ColumnNames.COURSE_ID, value); }
        public virtual int COURSECATEGORY_ID { get => Getint(ColumnNames.COURSECATEGORY_ID); set => Setint(ColumnNames.COURSECATEGORY_ID, value); }
        public virtual string COURSETITLE { get => Getstring(ColumnNames.COURSETITLE); set => Setstring(ColumnNames.COURSETITLE, value); }
        public virtual string COURSENUMBER { get => Getstring(ColumnNames.COURSENUMBER); set => Setstring(ColumnNames.COURSENUMBER, value); }
        public virtual int CLASSSESSIONID { get => Getint(ColumnNames.CLASSSESSIONID); set => Setint(ColumnNames.CLASSSESSIONID, value); }
        public virtual DateTime STARTDATETIME { get => GetDateTime(ColumnNames.STARTDATETIME); set => SetDateTime(ColumnNames.STARTDATETIME, value); }
        public virtual DateTime ENDDATETIME { get => GetDateTime(ColumnNames.ENDDATETIME); set => SetDateTime(ColumnNames.ENDDATETIME, value); }
        public virtual string LOCATION { get => Getstring(ColumnNames.LOCATION); set => Setstring(ColumnNames.LOCATION, value); }
        public virtual decimal HOURS { get => Getdecimal(ColumnNames.HOURS); set => Setdecimal(ColumnNames.HOURS, value); }
        public virtual int ENROLLEDSTUDENTS { get => Getint(ColumnNames.ENROLLEDSTUDENTS); set => Setint(ColumnNames.ENROLLEDSTUDENTS, value); }
        public virtual int COMPLETEDSTUDENTS { get => Getint(ColumnNames.COMPLETEDSTUDENTS); set => Setint(ColumnNames.COMPLETEDSTUDENTS, value); }
        /// <summary>
        /// An empty string sets the column to null. Any other string, including null (which is not
        /// equal to ""), goes to SetintAsString, and its int result is then assigned through
        /// TRAINER_ID. For example, "" yields a null column, while "42" stores whatever int
        /// SetintAsString returns for "42".
        /// </summary>
        public virtual string s_TRAINER_ID { get => GetintAsString(ColumnNames.TRAINER_ID); set { if (value == "") SetColumnNull(ColumnNames.TRAINER_ID); else TRAINER_ID = SetintAsString(ColumnNames.TRAINER_ID, value); } }
        public virtual string s_COURSE_ID { get => GetintAsString(ColumnNames.COURSE_ID); set { if (value == "") SetColumnNull(ColumnNames.COURSE_ID); else COURSE_ID = SetintAsString(ColumnNames.COURSE_ID, value); } }
        public virtual string s_CLASSSESSIONID { get => GetintAsString(ColumnNames.CLASSSESSIONID); set { if (value == "") SetColumnNull(ColumnNames.CLASSSESSIONID); else CLASSSESSIONID = SetintAsString(ColumnNames.CLASSSESSIONID, value); } }
        /// <summary>
        /// Same empty-string-to-null rule as s_TRAINER_ID, but the conversion goes through
        /// SetDateTimeAsString and the result is assigned through STARTDATETIME.
        /// </summary>
        public virtual string s_STARTDATETIME { get => GetDateTimeAsString(ColumnNames.STARTDATETIME); set { if (value == "") SetColumnNull(ColumnNames.STARTDATETIME); else STARTDATETIME = SetDateTimeAsString(ColumnNames.STARTDATETIME, value); } }
        public virtual string s_ENDDATETIME { get => GetDateTimeAsString(ColumnNames.ENDDATETIME); set { if (value == "") SetColumnNull(ColumnNames.ENDDATETIME); else ENDDATETIME = SetDateTimeAsString(ColumnNames.ENDDATETIME, value); } }
        /// <summary>
        /// Filter builder for this view; each property pairs a column key with a freshly built
        /// parameter from the Parameters factory.
        /// </summary>
        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
            /// <summary>
            /// Each read returns a new TearOffWhereParameter wrapping this same clause, so all
            /// tear-offs add to one clause.
            /// </summary>
            public TearOffWhereParameter TearOff => new TearOffWhereParameter(this);
            public class TearOffWhereParameter
            {
                private readonly WhereClause _clause;
                public TearOffWhereParameter(WhereClause clause) { _clause = clause; }
                /// <summary>
                /// Calls _clause.Add on every read, unlike the direct properties below, which go
                /// through Cached; COURSECATEGORY_ID is the only column offered this way here.
                /// </summary>
                public WhereParameter COURSECATEGORY_ID => _clause.Add(ColumnNames.COURSECATEGORY_ID, Parameters.COURSECATEGORY_ID);
            }
            /// <summary>
            /// Returns the result of Cached for this column key and a newly constructed TRAINER_ID
            /// parameter.
            /// </summary>
            public WhereParameter TRAINER_ID => Cached(ColumnNames.TRAINER_ID, Parameters.TRAINER_ID);
            public WhereParameter TRAINER => Cached(ColumnNames.TRAINER, Parameters.TRAINER);
            public WhereParameter COURSE_ID => Cached(ColumnNames.COURSE_ID, Parameters.COURSE_ID);
            public WhereParameter COURSECATEGORY_ID => Cached(ColumnNames.COURSECATEGORY_ID, Parameters.COURSECATEGORY_ID);
            public WhereParameter COURSETITLE => Cached(ColumnNames.COURSETITLE, Parameters.COURSETITLE);
            public WhereParameter COURSENUMBER => Cached(ColumnNames.COURSENUMBER, Parameters.COURSENUMBER);
            public WhereParameter CLASSSESSIONID => Cached(ColumnNames.CLASSSESSIONID, Parameters.CLASSSESSIONID);
            public WhereParameter STARTDATETIME => Cached(ColumnNames.STARTDATETIME, Parameters.STARTDATETIME);
            public WhereParameter ENDDATETIME => Cached(ColumnNames.ENDDATETIME, Parameters.ENDDATETIME);
            public WhereParameter LOCATION => Cached(ColumnNames.LOCATION, Parameters.LOCATION);
            public WhereParameter HOURS => Cached(ColumnNames.HOURS, Parameters.HOURS);
            public WhereParameter ENROLLEDSTUDENTS => Cached(ColumnNames.ENROLLEDSTUDENTS, Parameters.ENROLLEDSTUDENTS);
            public WhereParameter COMPLETEDSTUDENTS => Cached(ColumnNames.COMPLETEDSTUDENTS, Parameters.COMPLETEDSTUDENTS);
        }
        /// <summary>
        /// Lazily creates the clause on first read and returns the same instance afterwards, until
        /// FlushData sets _whereClause back to null.
        /// </summary>
        public WhereClause Where => _whereClause ?? (_whereClause = new WhereClause(this));
        /// <summary>
        /// Protected so that derived classes can read or reset the cached clause; null means the
        /// next read of Where will create it.
        /// </summary>
        protected WhereClause _whereClause = null;
    }
}
