/*
 * Maps the CourseVersionHistory table to an entity keyed by CourseVersionID. Each row holds a
 * course key, a version number, effective and expiration dates, a document number, title and
 * version, a RetrainingRequired short and audit columns. LoadByPrimaryKey runs a quoted raw SELECT
 * on CourseVersionID, and LoadAll delegates to Query.Load. Typed and s_ string properties read and
 * write the same columns through the base helpers. WhereClause builds filters and offers a TearOff
 * path on Course_ID; Where creates it on first use and FlushData drops it.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using MyGeneration.dOOdads;
using TelreRo.Common.DAL;

namespace TelreRo.TrainingManager.DAL
{
    public abstract class _CourseVersionHistory : FirebirdSqlEntity
    {
        /// <summary>
        /// Dialect 3 keeps double-quoted names case-sensitive, and the mixed-case names in the raw
        /// query below depend on that.
        /// </summary>
        public _CourseVersionHistory() { QuerySource = "CourseVersionHistory"; MappingName = "CourseVersionHistory"; Dialect = 3; }
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        public bool LoadAll() => Query.Load();
        /// <summary>
        /// The key is the only {0} argument to LoadFromRawSql. The table and column are quoted so
        /// that their mixed case survives.
        /// </summary>
        public virtual bool LoadByPrimaryKey(int CourseVersionID) => LoadFromRawSql("SELECT * FROM \"CourseVersionHistory\" WHERE \"CourseVersionID\" = {0}", CourseVersionID);
        protected class Parameters
        {
            public static FbParameter CourseVersionID => new FbParameter("@CourseVersionID", FbDbType.Integer, 0);
            public static FbParameter Course_ID => new FbParameter("@Course_ID", FbDbType.Integer, 0);
            public static FbParameter CourseVersion => new FbParameter("@CourseVersion", FbDbType.Integer, 0);
            /// <summary>
            /// EffectiveDate and ExpirationDate bind as DATE, unlike the TIMESTAMP DateCreated and
            /// DateUpdated, so filters on them work with calendar dates.
            /// </summary>
            public static FbParameter EffectiveDate => new FbParameter("@EffectiveDate", FbDbType.Date, 0);
            public static FbParameter ExpirationDate => new FbParameter("@ExpirationDate", FbDbType.Date, 0);
            public static FbParameter DocumentNumber => new FbParameter("@DocumentNumber", FbDbType.VarChar, 100);
            public static FbParameter DocumentTitle => new FbParameter("@DocumentTitle", FbDbType.VarChar, 255);
            public static FbParameter DocumentVersion => new FbParameter("@DocumentVersion", FbDbType.VarChar, 50);
            /// <summary>
            /// RetrainingRequired binds as SMALLINT and is exposed as a short, so it is read and
            /// written as a number.
            /// </summary>
            public static FbParameter RetrainingRequired => new FbParameter("@RetrainingRequired", FbDbType.SmallInt, 0);
            public static FbParameter DateCreated => new FbParameter("@DateCreated", FbDbType.TimeStamp, 0);
            public static FbParameter DateUpdated => new FbParameter("@DateUpdated", FbDbType.TimeStamp, 0);
            public static FbParameter TransactionID => new FbParameter("@TransactionID", FbDbType.Integer, 0);
        }
        /// <summary>
        /// Every accessor and filter uses these strings as keys. Their mixed case must match the
        /// table's columns exactly.
        /// </summary>
        public class ColumnNames
        {
            public const string CourseVersionID = "CourseVersionID";
            public const string Course_ID = "Course_ID";
            public const string CourseVersion = "CourseVersion";
            public const string EffectiveDate = "EffectiveDate";
            public const string ExpirationDate = "ExpirationDate";
            public const string DocumentNumber = "DocumentNumber";
            public const string DocumentTitle = "DocumentTitle";
            public const string DocumentVersion = "DocumentVersion";
            public const string RetrainingRequired = "RetrainingRequired";
            public const string DateCreated = "DateCreated";
            public const string DateUpdated = "DateUpdated";
            public const string TransactionID = "TransactionID";
        }
        /// <summary>
        /// Typed accessors for the current row; each is virtual and keyed by its matching
        /// ColumnNames constant.
        /// </summary>
        public virtual int CourseVersionID { get => Getint(ColumnNames.CourseVersionID); set => Setint(ColumnNames.CourseVersionID, value); }
        public virtual int Course_ID { get => Getint(ColumnNames.Course_ID); set => Setint(ColumnNames.Course_ID, value); }
        public virtual int CourseVersion { get => Getint(ColumnNames.CourseVersion); set => Setint(ColumnNames.CourseVersion, value); }
        public virtual DateTime EffectiveDate { get => GetDateTime(ColumnNames.EffectiveDate); set => SetDateTime(ColumnNames.EffectiveDate, value); }
        public virtual DateTime ExpirationDate { get => GetDateTime(ColumnNames.ExpirationDate); set => SetDateTime(ColumnNames.ExpirationDate, value); }
        public virtual string DocumentNumber { get => Getstring(ColumnNames.DocumentNumber); set => Setstring(ColumnNames.DocumentNumber, value); }
        public virtual string DocumentTitle { get => Getstring(ColumnNames.DocumentTitle); set => Setstring(ColumnNames.DocumentTitle, value); }
        public virtual string DocumentVersion { get => Getstring(ColumnNames.DocumentVersion); set => Setstring(ColumnNames.DocumentVersion, value); }
        public virtual short RetrainingRequired { get => Getshort(ColumnNames.RetrainingRequired); set => Setshort(ColumnNames.RetrainingRequired, value); }
        public virtual DateTime DateCreated { get => GetDateTime(ColumnNames.DateCreated); set => SetDateTime(ColumnNames.DateCreated, value); }
        public virtual DateTime DateUpdated { get => GetDateTime(ColumnNames.DateUpdated); set => SetDateTime(ColumnNames.DateUpdated, value); }
        public virtual int TransactionID { get => Getint(ColumnNames.TransactionID); set => Setint(ColumnNames.TransactionID, value); }
        /// <summary>
        /// On set, "" becomes a database null through SetColumnNull. Other values, null included,
        /// go through SetintAsString and then the typed setter. Example: s_CourseVersion = ""
        /// stores null in CourseVersion, not a number. CourseVersionID, EffectiveDate,
        /// ExpirationDate and TransactionID have no string accessor.
        /// </summary>
        public virtual string s_Course_ID { get => GetintAsString(ColumnNames.Course_ID); set { if (value == "") SetColumnNull(ColumnNames.Course_ID); else Course_ID = SetintAsString(ColumnNames.Course_ID, value); } }
        public virtual string s_CourseVersion { get => GetintAsString(ColumnNames.CourseVersion); set { if (value == "") SetColumnNull(ColumnNames.CourseVersion); else CourseVersion = SetintAsString(ColumnNames.CourseVersion, value); } }
        /// <summary>
        /// For the text columns the setter assigns value directly, so the only difference from the
        /// typed property is that "" becomes a database null. Example: s_DocumentTitle = "" nulls
        /// the column, while DocumentTitle = "" hands the empty string to Setstring.
        /// </summary>
        public virtual string s_DocumentNumber { get => GetstringAsString(ColumnNames.DocumentNumber); set { if (value == "") SetColumnNull(ColumnNames.DocumentNumber); else DocumentNumber = value; } }
        public virtual string s_DocumentTitle { get => GetstringAsString(ColumnNames.DocumentTitle); set { if (value == "") SetColumnNull(ColumnNames.DocumentTitle); else DocumentTitle = value; } }
        public virtual string s_DocumentVersion { get => GetstringAsString(ColumnNames.DocumentVersion); set { if (value == "") SetColumnNull(ColumnNames.DocumentVersion); else DocumentVersion = value; } }
        /// <summary>
        /// RetrainingRequired text goes through GetshortAsString and SetshortAsString, and "" again
        /// maps to null.
        /// </summary>
        public virtual string s_RetrainingRequired { get => GetshortAsString(ColumnNames.RetrainingRequired); set { if (value == "") SetColumnNull(ColumnNames.RetrainingRequired); else RetrainingRequired = SetshortAsString(ColumnNames.RetrainingRequired, value); } }
        public virtual string s_DateCreated { get => GetDateTimeAsString(ColumnNames.DateCreated); set { if (value == "") SetColumnNull(ColumnNames.DateCreated); else DateCreated = SetDateTimeAsString(ColumnNames.DateCreated, value); } }
        public virtual string s_DateUpdated { get => GetDateTimeAsString(ColumnNames.DateUpdated); set { if (value == "") SetColumnNull(ColumnNames.DateUpdated); else DateUpdated = SetDateTimeAsString(ColumnNames.DateUpdated, value); } }
        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
            /// <summary>
            /// A new TearOffWhereParameter wraps this clause on each read. Its Course_ID calls Add
            /// every time instead of going through Cached.
            /// </summary>
            public TearOffWhereParameter TearOff => new TearOffWhereParameter(this);
            public class TearOffWhereParameter
            {
                private readonly WhereClause _clause;
                public TearOffWhereParameter(WhereClause clause) { _clause = clause; }
                public WhereParameter Course_ID => _clause.Add(ColumnNames.Course_ID, Parameters.Course_ID);
            }
            /// <summary>
            /// Each filter property passes its column constant and a newly built FbParameter to
            /// Cached.
            /// </summary>
            public WhereParameter CourseVersionID => Cached(ColumnNames.CourseVersionID, Parameters.CourseVersionID);
            public WhereParameter Course_ID => Cached(ColumnNames.Course_ID, Parameters.Course_ID);
            public WhereParameter CourseVersion => Cached(ColumnNames.CourseVersion, Parameters.CourseVersion);
            public WhereParameter EffectiveDate => Cached(ColumnNames.EffectiveDate, Parameters.EffectiveDate);
            public WhereParameter ExpirationDate => Cached(ColumnNames.ExpirationDate, Parameters.ExpirationDate);
            public WhereParameter DocumentNumber => Cached(ColumnNames.DocumentNumber, Parameters.DocumentNumber);
            public WhereParameter DocumentTitle => Cached(ColumnNames.DocumentTitle, Parameters.DocumentTitle);
            public WhereParameter DocumentVersion => Cached(ColumnNames.DocumentVersion, Parameters.DocumentVersion);
            public WhereParameter RetrainingRequired => Cached(ColumnNames.RetrainingRequired, Parameters.RetrainingRequired);
            public WhereParameter DateCreated => Cached(ColumnNames.DateCreated, Parameters.DateCreated);
            public WhereParameter DateUpdated => Cached(ColumnNames.DateUpdated, Parameters.DateUpdated);
            public WhereParameter TransactionID => Cached(ColumnNames.TransactionID, Parameters.TransactionID);
        }
        /// <summary>
        /// The first read stores the clause. FlushData resets _whereClause to null, so filters set
        /// before a flush don't carry over to the next read of Where.
        /// </summary>
        public WhereClause Where => _whereClause ?? (_whereClause = new WhereClause(this));
        protected WhereClause _whereClause = null;
    }
}
