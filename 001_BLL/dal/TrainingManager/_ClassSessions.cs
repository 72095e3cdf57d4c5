/*
 * Maps the ClassSessions table to an entity that loads a session row by key, reads and writes its
 * eighteen columns and filters through a where clause built on demand. The constructor names the
 * table and sets dialect 3. LoadByPrimaryKey runs a raw SELECT with the key as its only argument,
 * and LoadAll delegates to Query.Load. Typed properties call the base Get/Set helpers with
 * ColumnNames constants, and s_ properties wrap some of the same columns as text, turning an empty
 * string into a database null. Where and FlushData share _whereClause, so a flush discards all
 * filters.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using MyGeneration.dOOdads;
using TelreRo.Common.DAL;

namespace TelreRo.TrainingManager.DAL
{
    /// <summary>
    /// Abstract base for a derived session entity; every column property is virtual, so the derived
    /// class can override any read or write.
    /// </summary>
    public abstract class _ClassSessions : FirebirdSqlEntity
    {
        /// <summary>
        /// The names are mixed case. In dialect 3, SQL must double-quote them to keep that case,
        /// because unquoted identifiers are read as upper case.
        /// </summary>
        public _ClassSessions() { QuerySource = "ClassSessions"; MappingName = "ClassSessions"; Dialect = 3; }
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        public bool LoadAll() => Query.Load();
        /// <summary>
        /// Quotes "ClassSessions" and "ClassSessionID" for that reason. The key is passed as the
        /// {0} argument of LoadFromRawSql rather than pasted into the string here, and the return
        /// value is whatever LoadFromRawSql reports.
        /// </summary>
        public virtual bool LoadByPrimaryKey(int ClassSessionID) => LoadFromRawSql("SELECT * FROM \"ClassSessions\" WHERE \"ClassSessionID\" = {0}", ClassSessionID);
        /// <summary>
        /// Each entry is a property, so every read builds a new FbParameter. No VarChar appears in
        /// this table; numeric, date, timestamp and text parameters are all sized 0.
        /// </summary>
        protected class Parameters
        {
            public static FbParameter ClassSessionID => new FbParameter("@ClassSessionID", FbDbType.Integer, 0);
            public static FbParameter Course_ID => new FbParameter("@Course_ID", FbDbType.Integer, 0);
            public static FbParameter CourseVersion => new FbParameter("@CourseVersion", FbDbType.Integer, 0);
            public static FbParameter Location_ID => new FbParameter("@Location_ID", FbDbType.Integer, 0);
            public static FbParameter Trainer_ID => new FbParameter("@Trainer_ID", FbDbType.Integer, 0);
            /// <summary>
            /// StartDateTime and EndDateTime bind as TIMESTAMP, so filters on them include the time
            /// of day.
            /// </summary>
            public static FbParameter StartDateTime => new FbParameter("@StartDateTime", FbDbType.TimeStamp, 0);
            public static FbParameter EndDateTime => new FbParameter("@EndDateTime", FbDbType.TimeStamp, 0);
            public static FbParameter Hours => new FbParameter("@Hours", FbDbType.Decimal, 0);
            /// <summary>
            /// Locked binds as SMALLINT and maps to a short property, so its values are read and
            /// written as numbers.
            /// </summary>
            public static FbParameter Locked => new FbParameter("@Locked", FbDbType.SmallInt, 0);
            public static FbParameter Capacity => new FbParameter("@Capacity", FbDbType.Integer, 0);
            /// <summary>
            /// Notes binds as FbDbType.Text, the Firebird text blob type, with no length declared.
            /// </summary>
            public static FbParameter Notes => new FbParameter("@Notes", FbDbType.Text, 0);
            public static FbParameter FixedCost => new FbParameter("@FixedCost", FbDbType.Decimal, 0);
            public static FbParameter DefaultStudentCost => new FbParameter("@DefaultStudentCost", FbDbType.Decimal, 0);
            public static FbParameter TotalStudentCost => new FbParameter("@TotalStudentCost", FbDbType.Decimal, 0);
            public static FbParameter EnrolledStudents => new FbParameter("@EnrolledStudents", FbDbType.Integer, 0);
            public static FbParameter DateCreated => new FbParameter("@DateCreated", FbDbType.TimeStamp, 0);
            public static FbParameter DateUpdated => new FbParameter("@DateUpdated", FbDbType.TimeStamp, 0);
            public static FbParameter TransactionID => new FbParameter("@TransactionID", FbDbType.Integer, 0);
        }
        /// <summary>
        /// These strings carry the exact mixed case of the columns. Under dialect 3 a change of
        /// case here names a different column, and every accessor and filter below would follow it.
        /// </summary>
        public class ColumnNames
        {
            public const string ClassSessionID = "ClassSessionID";
            public const string Course_ID = "Course_ID";
            public const string CourseVersion = "CourseVersion";
            public const string Location_ID = "Location_ID";
            public const string Trainer_ID = "Trainer_ID";
            public const string StartDateTime = "StartDateTime";
            public const string EndDateTime = "EndDateTime";
            public const string Hours = "Hours";
            public const string Locked = "Locked";
            public const string Capacity = "Capacity";
            public const string Notes = "Notes";
            public const string FixedCost = "FixedCost";
            public const string DefaultStudentCost = "DefaultStudentCost";
            public const string TotalStudentCost = "TotalStudentCost";
            public const string EnrolledStudents = "EnrolledStudents";
            public const string DateCreated = "DateCreated";
            public const string DateUpdated = "DateUpdated";
            public const string TransactionID = "TransactionID";
        }
        /// <summary>
        /// Typed accessors use the base Get/Set helpers on the current row. Hours, FixedCost,
        /// DefaultStudentCost and TotalStudentCost are decimal, and Locked is a short.
        /// </summary>
        public virtual int ClassSessionID { get => Getint(ColumnNames.ClassSessionID); set => Setint(ColumnNames.ClassSessionID, value); }
        public virtual int Course_ID { get => Getint(ColumnNames.Course_ID); set => Setint(ColumnNames.Course_ID, value); }
        public virtual int CourseVersion { get => Getint(ColumnNames.CourseVersion); set => Setint(ColumnNames.CourseVersion, value); }
        public virtual int Location_ID { get => Getint(ColumnNames.Location_ID); set => Setint(ColumnNames.Location_ID, value); }
        public virtual int Trainer_ID { get => Getint(ColumnNames.Trainer_ID); set => Setint(ColumnNames.Trainer_ID, value); }
        public virtual DateTime StartDateTime { get => GetDateTime(ColumnNames.StartDateTime); set => SetDateTime(ColumnNames.StartDateTime, value); }
        public virtual DateTime EndDateTime { get => GetDateTime(ColumnNames.EndDateTime); set => SetDateTime(ColumnNames.EndDateTime, value); }
        public virtual decimal Hours { get => Getdecimal(ColumnNames.Hours); set => Setdecimal(ColumnNames.Hours, value); }
        public virtual short Locked { get => Getshort(ColumnNames.Locked); set => Setshort(ColumnNames.Locked, value); }
        public virtual int Capacity { get => Getint(ColumnNames.Capacity); set => Setint(ColumnNames.Capacity, value); }
        public virtual string Notes { get => Getstring(ColumnNames.Notes); set => Setstring(ColumnNames.Notes, value); }
        public virtual decimal FixedCost { get => Getdecimal(ColumnNames.FixedCost); set => Setdecimal(ColumnNames.FixedCost, value); }
        public virtual decimal DefaultStudentCost { get => Getdecimal(ColumnNames.DefaultStudentCost); set => Setdecimal(ColumnNames.DefaultStudentCost, value); }
        public virtual decimal TotalStudentCost { get => Getdecimal(ColumnNames.TotalStudentCost); set => Setdecimal(ColumnNames.TotalStudentCost, value); }
        public virtual int EnrolledStudents { get => Getint(ColumnNames.EnrolledStudents); set => Setint(ColumnNames.EnrolledStudents, value); }
        public virtual DateTime DateCreated { get => GetDateTime(ColumnNames.DateCreated); set => SetDateTime(ColumnNames.DateCreated, value); }
        public virtual DateTime DateUpdated { get => GetDateTime(ColumnNames.DateUpdated); set => SetDateTime(ColumnNames.DateUpdated, value); }
        public virtual int TransactionID { get => Getint(ColumnNames.TransactionID); set => Setint(ColumnNames.TransactionID, value); }
        /// <summary>
        /// String accessors exist for the key, the foreign keys, the two session times, Capacity
        /// and the two dates. Hours, Locked, Notes, the costs, EnrolledStudents and TransactionID
        /// have none. On set, "" calls SetColumnNull. Any other value, null included, is converted
        /// by SetintAsString and assigned through the typed property, so it also passes through
        /// Setint. Example: s_Capacity = "" makes Capacity null in the row.
        /// </summary>
        public virtual string s_ClassSessionID { get => GetintAsString(ColumnNames.ClassSessionID); set { if (value == "") SetColumnNull(ColumnNames.ClassSessionID); else ClassSessionID = SetintAsString(ColumnNames.ClassSessionID, value); } }
        public virtual string s_Course_ID { get => GetintAsString(ColumnNames.Course_ID); set { if (value == "") SetColumnNull(ColumnNames.Course_ID); else Course_ID = SetintAsString(ColumnNames.Course_ID, value); } }
        public virtual string s_CourseVersion { get => GetintAsString(ColumnNames.CourseVersion); set { if (value == "") SetColumnNull(ColumnNames.CourseVersion); else CourseVersion = SetintAsString(ColumnNames.CourseVersion, value); } }
        public virtual string s_Location_ID { get => GetintAsString(ColumnNames.Location_ID); set { if (value == "") SetColumnNull(ColumnNames.Location_ID); else Location_ID = SetintAsString(ColumnNames.Location_ID, value); } }
        public virtual string s_Trainer_ID { get => GetintAsString(ColumnNames.Trainer_ID); set { if (value == "") SetColumnNull(ColumnNames.Trainer_ID); else Trainer_ID = SetintAsString(ColumnNames.Trainer_ID, value); } }
        /// <summary>
        /// DateTime columns go through GetDateTimeAsString and SetDateTimeAsString, so these base
        /// helpers decide which text format is accepted and returned.
        /// </summary>
        public virtual string s_StartDateTime { get => GetDateTimeAsString(ColumnNames.StartDateTime); set { if (value == "") SetColumnNull(ColumnNames.StartDateTime); else StartDateTime = SetDateTimeAsString(ColumnNames.StartDateTime, value); } }
        public virtual string s_EndDateTime { get => GetDateTimeAsString(ColumnNames.EndDateTime); set { if (value == "") SetColumnNull(ColumnNames.EndDateTime); else EndDateTime = SetDateTimeAsString(ColumnNames.EndDateTime, value); } }
        public virtual string s_Capacity { get => GetintAsString(ColumnNames.Capacity); set { if (value == "") SetColumnNull(ColumnNames.Capacity); else Capacity = SetintAsString(ColumnNames.Capacity, value); } }
        public virtual string s_DateCreated { get => GetDateTimeAsString(ColumnNames.DateCreated); set { if (value == "") SetColumnNull(ColumnNames.DateCreated); else DateCreated = SetDateTimeAsString(ColumnNames.DateCreated, value); } }
        public virtual string s_DateUpdated { get => GetDateTimeAsString(ColumnNames.DateUpdated); set { if (value == "") SetColumnNull(ColumnNames.DateUpdated); else DateUpdated = SetDateTimeAsString(ColumnNames.DateUpdated, value); } }
        /// <summary>
        /// Filter builder bound to this entity; Where keeps a single instance of it until
        /// FlushData.
        /// </summary>
        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
            /// <summary>
            /// A new TearOffWhereParameter is built on each read. It wraps this clause, so
            /// conditions added through it land on the same clause.
            /// </summary>
            public TearOffWhereParameter TearOff => new TearOffWhereParameter(this);
            public class TearOffWhereParameter
            {
                private readonly WhereClause _clause;
                public TearOffWhereParameter(WhereClause clause) { _clause = clause; }
                /// <summary>
                /// Only Course_ID is offered here. It calls Add on every read instead of going
                /// through Cached, as the property of the same name below does.
                /// </summary>
                public WhereParameter Course_ID => _clause.Add(ColumnNames.Course_ID, Parameters.Course_ID);
            }
            /// <summary>
            /// Each filter property hands its column constant and a newly built parameter to
            /// Cached.
            /// </summary>
            public WhereParameter ClassSessionID => Cached(ColumnNames.ClassSessionID, Parameters.ClassSessionID);
            public WhereParameter Course_ID => Cached(ColumnNames.Course_ID, Parameters.Course_ID);
            public WhereParameter CourseVersion => Cached(ColumnNames.CourseVersion, Parameters.CourseVersion);
            public WhereParameter Location_ID => Cached(ColumnNames.Location_ID, Parameters.Location_ID);
            public WhereParameter Trainer_ID => Cached(ColumnNames.Trainer_ID, Parameters.Trainer_ID);
            public WhereParameter StartDateTime => Cached(ColumnNames.StartDateTime, Parameters.StartDateTime);
            public WhereParameter EndDateTime => Cached(ColumnNames.EndDateTime, Parameters.EndDateTime);
            public WhereParameter Hours => Cached(ColumnNames.Hours, Parameters.Hours);
            public WhereParameter Locked => Cached(ColumnNames.Locked, Parameters.Locked);
            public WhereParameter Capacity => Cached(ColumnNames.Capacity, Parameters.Capacity);
            public WhereParameter Notes => Cached(ColumnNames.Notes, Parameters.Notes);
            public WhereParameter FixedCost => Cached(ColumnNames.FixedCost, Parameters.FixedCost);
            public WhereParameter DefaultStudentCost => Cached(ColumnNames.DefaultStudentCost, Parameters.DefaultStudentCost);
            public WhereParameter TotalStudentCost => Cached(ColumnNames.TotalStudentCost, Parameters.TotalStudentCost);
            public WhereParameter EnrolledStudents => Cached(ColumnNames.EnrolledStudents, Parameters.EnrolledStudents);
            public WhereParameter DateCreated => Cached(ColumnNames.DateCreated, Parameters.DateCreated);
            public WhereParameter DateUpdated => Cached(ColumnNames.DateUpdated, Parameters.DateUpdated);
            public WhereParameter TransactionID => Cached(ColumnNames.TransactionID, Parameters.TransactionID);
        }
        /// <summary>
        /// Created on first read and reused afterwards. FlushData sets _whereClause to null, so the
        /// next read creates a new clause.
        /// </summary>
        public WhereClause Where => _whereClause ?? (_whereClause = new WhereClause(this));
        protected WhereClause _whereClause = null;
    }
}
