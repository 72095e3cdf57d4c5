/*
 * Maps the CourseCategory table to an entity. Each row holds a category name, a parent category
 * key, creation and update timestamps and a TransactionID. LoadByPrimaryKey runs a quoted raw
 * SELECT on CourseCategoryID, and LoadAll delegates to Query.Load. Typed accessors and a where
 * clause built on demand complete the class, and FlushData drops the stored clause so filters
 * start over.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using MyGeneration.dOOdads;
using TelreRo.Common.DAL;

namespace TelreRo.TrainingManager.DAL
{
    public abstract class _CourseCategory : FirebirdSqlEntity
    {
        /// <summary>
        /// Dialect 3 keeps double-quoted names case-sensitive, and the mixed-case table and column
        /// names depend on that.
        /// </summary>
        public _CourseCategory() { QuerySource = "CourseCategory"; MappingName = "CourseCategory"; Dialect = 3; }
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        public bool LoadAll() => Query.Load();
        /// <summary>
        /// The table and the key column are double-quoted because their names are mixed case;
        /// without quotes, dialect 3 would fold them to upper case. The key goes in as the {0}
        /// argument of LoadFromRawSql.
        /// </summary>
        public virtual bool LoadByPrimaryKey(int CourseCategoryID) => LoadFromRawSql("SELECT * FROM \"CourseCategory\" WHERE \"CourseCategoryID\" = {0}", CourseCategoryID);
        protected class Parameters
        {
            public static FbParameter CourseCategoryID => new FbParameter("@CourseCategoryID", FbDbType.Integer, 0);
            public static FbParameter CourseCategoryName => new FbParameter("@CourseCategoryName", FbDbType.VarChar, 50);
            /// <summary>
            /// ParentCourseCategory_ID has no s_ accessor, so the string path that turns "" into a
            /// database null is not offered for it. Only the two dates have one.
            /// </summary>
            public static FbParameter ParentCourseCategory_ID => new FbParameter("@ParentCourseCategory_ID", FbDbType.Integer, 0);
            public static FbParameter DateCreated => new FbParameter("@DateCreated", FbDbType.TimeStamp, 0);
            public static FbParameter DateUpdated => new FbParameter("@DateUpdated", FbDbType.TimeStamp, 0);
            public static FbParameter TransactionID => new FbParameter("@TransactionID", FbDbType.Integer, 0);
        }
        public class ColumnNames
        {
            public const string CourseCategoryID = "CourseCategoryID";
            public const string CourseCategoryName = "CourseCategoryName";
            public const string ParentCourseCategory_ID = "ParentCourseCategory_ID";
            public const string DateCreated = "DateCreated";
            public const string DateUpdated = "DateUpdated";
            public const string TransactionID = "TransactionID";
        }
        /// <summary>
        /// Typed accessors delegate to Getint, Getstring and GetDateTime with the ColumnNames keys.
        /// They are virtual, so a derived entity can override them.
        /// </summary>
        public virtual int CourseCategoryID { get => Getint(ColumnNames.CourseCategoryID); set => Setint(ColumnNames.CourseCategoryID, value); }
        public virtual string CourseCategoryName { get => Getstring(ColumnNames.CourseCategoryName); set => Setstring(ColumnNames.CourseCategoryName, value); }
        public virtual int ParentCourseCategory_ID { get => Getint(ColumnNames.ParentCourseCategory_ID); set => Setint(ColumnNames.ParentCourseCategory_ID, value); }
        public virtual DateTime DateCreated { get => GetDateTime(ColumnNames.DateCreated); set => SetDateTime(ColumnNames.DateCreated, value); }
        public virtual DateTime DateUpdated { get => GetDateTime(ColumnNames.DateUpdated); set => SetDateTime(ColumnNames.DateUpdated, value); }
        public virtual int TransactionID { get => Getint(ColumnNames.TransactionID); set => Setint(ColumnNames.TransactionID, value); }
        /// <summary>
        /// An empty string stores a database null. Any other text, null included, is converted by
        /// SetDateTimeAsString and written through the DateCreated setter. Example: s_DateCreated =
        /// "" clears the column instead of storing a date.
        /// </summary>
        public virtual string s_DateCreated { get => GetDateTimeAsString(ColumnNames.DateCreated); set { if (value == "") SetColumnNull(ColumnNames.DateCreated); else DateCreated = SetDateTimeAsString(ColumnNames.DateCreated, value); } }
        public virtual string s_DateUpdated { get => GetDateTimeAsString(ColumnNames.DateUpdated); set { if (value == "") SetColumnNull(ColumnNames.DateUpdated); else DateUpdated = SetDateTimeAsString(ColumnNames.DateUpdated, value); } }
        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
            public WhereParameter CourseCategoryID => Cached(ColumnNames.CourseCategoryID, Parameters.CourseCategoryID);
            public WhereParameter CourseCategoryName => Cached(ColumnNames.CourseCategoryName, Parameters.CourseCategoryName);
            public WhereParameter ParentCourseCategory_ID => Cached(ColumnNames.ParentCourseCategory_ID, Parameters.ParentCourseCategory_ID);
            public WhereParameter DateCreated => Cached(ColumnNames.DateCreated, Parameters.DateCreated);
            public WhereParameter DateUpdated => Cached(ColumnNames.DateUpdated, Parameters.DateUpdated);
            public WhereParameter TransactionID => Cached(ColumnNames.TransactionID, Parameters.TransactionID);
        }
        /// <summary>
        /// Built on first read and kept in _whereClause. FlushData nulls the field, so the next
        /// read creates a new clause.
        /// </summary>
        public WhereClause Where => _whereClause ?? (_whereClause = new WhereClause(this));
        protected WhereClause _whereClause = null;
    }
}
