/*
 * Maps rows of the TrainingTemplateItems table onto typed properties for the dOOdads entity
 * framework, on top of FirebirdSqlEntity. The constructor names the table, LoadAll or
 * LoadByPrimaryKey fill the entity, and each typed property reads or writes one column through its
 * ColumnNames constant. Filters are built through the Where object, which is created on first use
 * and kept in _whereClause. Each of its properties pairs a column name with a fresh FbParameter
 * from Parameters. FlushData drops that object, so conditions built before a flush do not carry
 * over to later queries.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using MyGeneration.dOOdads;
using TelreRo.Common.DAL;

namespace TelreRo.TrainingManager.DAL
{
    /// <summary>
    /// Abstract, so only a derived class is ever created. All column access here goes through the
    /// base class's typed Get and Set helpers, keyed by column name.
    /// </summary>
    public abstract class _TrainingTemplateItems : FirebirdSqlEntity
    {
        /// <summary>
        /// QuerySource and MappingName both point at the same table name. Dialect 3 is the Firebird
        /// SQL dialect in which double-quoted identifiers are case-sensitive names, and the quoted
        /// SQL in LoadByPrimaryKey depends on that.
        /// </summary>
        public _TrainingTemplateItems() { QuerySource = "TrainingTemplateItems"; MappingName = "TrainingTemplateItems"; Dialect = 3; }
        /// <summary>
        /// Clearing _whereClause before the base flush means the next read of Where builds a new
        /// WhereClause instead of reusing conditions tied to the flushed data.
        /// </summary>
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        /// <summary>
        /// Goes through the Query object rather than raw SQL; its bool result is passed straight
        /// back.
        /// </summary>
        public bool LoadAll() => Query.Load();
        /// <summary>
        /// The integer key fills the {0} slot given to LoadFromRawSql, so 42 gives WHERE
        /// "TrainingTemplateItemID" = 42. The quotes keep the mixed-case names exact under dialect
        /// 3. The method is virtual, so a subclass can replace how a single row is loaded.
        /// </summary>
        public virtual bool LoadByPrimaryKey(int TrainingTemplateItemID) => LoadFromRawSql("SELECT * FROM \"TrainingTemplateItems\" WHERE \"TrainingTemplateItemID\" = {0}", TrainingTemplateItemID);
        /// <summary>
        /// Each property builds a new FbParameter on every read, so no two conditions share one
        /// parameter object. Fixed-width types get size 0, and VarChar columns get their declared
        /// length.
        /// </summary>
        protected class Parameters
        {
            public static FbParameter TrainingTemplateItemID => new FbParameter("@TrainingTemplateItemID", FbDbType.Integer, 0);
            public static FbParameter Course_ID => new FbParameter("@Course_ID", FbDbType.Integer, 0);
            public static FbParameter TemplateType_ID => new FbParameter("@TemplateType_ID", FbDbType.Integer, 0);
            public static FbParameter Record_ID => new FbParameter("@Record_ID", FbDbType.Integer, 0);
            public static FbParameter GracePeriodFromHireDate => new FbParameter("@GracePeriodFromHireDate", FbDbType.Integer, 0);
            public static FbParameter InitialType => new FbParameter("@InitialType", FbDbType.VarChar, 50);
            /// <summary>
            /// Date rather than TimeStamp: in dialect 3 a DATE value holds no time of day, unlike
            /// DateCreated and DateUpdated below.
            /// </summary>
            public static FbParameter InitialDueDate => new FbParameter("@InitialDueDate", FbDbType.Date, 0);
            public static FbParameter RetrainingDateBasedOn => new FbParameter("@RetrainingDateBasedOn", FbDbType.VarChar, 50);
            public static FbParameter RecertificationRequirement_ID => new FbParameter("@RecertificationRequirement_ID", FbDbType.Integer, 0);
            public static FbParameter RecertificationValue => new FbParameter("@RecertificationValue", FbDbType.Integer, 0);
            public static FbParameter RecertificationUnit_ID => new FbParameter("@RecertificationUnit_ID", FbDbType.Integer, 0);
            public static FbParameter DateCreated => new FbParameter("@DateCreated", FbDbType.TimeStamp, 0);
            public static FbParameter DateUpdated => new FbParameter("@DateUpdated", FbDbType.TimeStamp, 0);
            public static FbParameter TransactionID => new FbParameter("@TransactionID", FbDbType.Integer, 0);
        }
        /// <summary>
        /// These constants equal the database column names exactly. Every property and where
        /// parameter uses them as keys, so changing one here changes which column is read or
        /// filtered.
        /// </summary>
        public class ColumnNames
        {
            public const string TrainingTemplateItemID = "TrainingTemplateItemID";
            public const string Course_ID = "Course_ID";
            public const string TemplateType_ID = "TemplateType_ID";
            public const string Record_ID = "Record_ID";
            public const string GracePeriodFromHireDate = "GracePeriodFromHireDate";
            public const string InitialType = "InitialType";
            public const string InitialDueDate = "InitialDueDate";
            public const string RetrainingDateBasedOn = "RetrainingDateBasedOn";
            public const string RecertificationRequirement_ID = "RecertificationRequirement_ID";
            public const string RecertificationValue = "RecertificationValue";
            public const string RecertificationUnit_ID = "RecertificationUnit_ID";
            public const string DateCreated = "DateCreated";
            public const string DateUpdated = "DateUpdated";
            public const string TransactionID = "TransactionID";
        }
        public virtual int TrainingTemplateItemID { get => Getint(ColumnNames.TrainingTemplateItemID); set => Setint(ColumnNames.TrainingTemplateItemID, value); }
        public virtual int Course_ID { get => Getint(ColumnNames.Course_ID); set => Setint(ColumnNames.Course_ID, value); }
        public virtual int TemplateType_ID { get => Getint(ColumnNames.TemplateType_ID); set => Setint(ColumnNames.TemplateType_ID, value); }
        public virtual int Record_ID { get => Getint(ColumnNames.Record_ID); set => Setint(ColumnNames.Record_ID, value); }
        public virtual int GracePeriodFromHireDate { get => Getint(ColumnNames.GracePeriodFromHireDate); set => Setint(ColumnNames.GracePeriodFromHireDate, value); }
        public virtual string InitialType { get => Getstring(ColumnNames.InitialType); set => Setstring(ColumnNames.InitialType, value); }
        public virtual DateTime InitialDueDate { get => GetDateTime(ColumnNames.InitialDueDate); set => SetDateTime(ColumnNames.InitialDueDate, value); }
        public virtual string RetrainingDateBasedOn { get => Getstring(ColumnNames.RetrainingDateBasedOn); set => Setstring(ColumnNames.RetrainingDateBasedOn, value); }
        public virtual int RecertificationRequirement_ID { get => Getint(ColumnNames.RecertificationRequirement_ID); set => Setint(ColumnNames.RecertificationRequirement_ID, value); }
        public virtual int RecertificationValue { get => Getint(ColumnNames.RecertificationValue); set => Setint(ColumnNames.RecertificationValue, value); }
        public virtual int RecertificationUnit_ID { get => Getint(ColumnNames.RecertificationUnit_ID); set => Setint(ColumnNames.RecertificationUnit_ID, value); }
        public virtual DateTime DateCreated { get => GetDateTime(ColumnNames.DateCreated); set => SetDateTime(ColumnNames.DateCreated, value); }
        public virtual DateTime DateUpdated { get => GetDateTime(ColumnNames.DateUpdated); set => SetDateTime(ColumnNames.DateUpdated, value); }
        public virtual int TransactionID { get => Getint(ColumnNames.TransactionID); set => Setint(ColumnNames.TransactionID, value); }
        /// <summary>
        /// The s_ string forms let text input set a column. An empty string stores null instead of
        /// being parsed. Any other text goes through SetintAsString, and the int result is assigned
        /// through Course_ID, so "7" sets Course_ID to 7.
        /// </summary>
        public virtual string s_Course_ID { get => GetintAsString(ColumnNames.Course_ID); set { if (value == "") SetColumnNull(ColumnNames.Course_ID); else Course_ID = SetintAsString(ColumnNames.Course_ID, value); } }
        public virtual string s_TemplateType_ID { get => GetintAsString(ColumnNames.TemplateType_ID); set { if (value == "") SetColumnNull(ColumnNames.TemplateType_ID); else TemplateType_ID = SetintAsString(ColumnNames.TemplateType_ID, value); } }
        public virtual string s_Record_ID { get => GetintAsString(ColumnNames.Record_ID); set { if (value == "") SetColumnNull(ColumnNames.Record_ID); else Record_ID = SetintAsString(ColumnNames.Record_ID, value); } }
        public virtual string s_RecertificationRequirement_ID { get => GetintAsString(ColumnNames.RecertificationRequirement_ID); set { if (value == "") SetColumnNull(ColumnNames.RecertificationRequirement_ID); else RecertificationRequirement_ID = SetintAsString(ColumnNames.RecertificationRequirement_ID, value); } }
        public virtual string s_RecertificationValue { get => GetintAsString(ColumnNames.RecertificationValue); set { if (value == "") SetColumnNull(ColumnNames.RecertificationValue); else RecertificationValue = SetintAsString(ColumnNames.RecertificationValue, value); } }
        public virtual string s_RecertificationUnit_ID { get => GetintAsString(ColumnNames.RecertificationUnit_ID); set { if (value == "") SetColumnNull(ColumnNames.RecertificationUnit_ID); else RecertificationUnit_ID = SetintAsString(ColumnNames.RecertificationUnit_ID, value); } }
        /// <summary>
        /// Dates follow the same pattern: "" nulls DateCreated, and any other text is turned into a
        /// DateTime by SetDateTimeAsString before it is stored.
        /// </summary>
        public virtual string s_DateCreated { get => GetDateTimeAsString(ColumnNames.DateCreated); set { if (value == "") SetColumnNull(ColumnNames.DateCreated); else DateCreated = SetDateTimeAsString(ColumnNames.DateCreated, value); } }
        public virtual string s_DateUpdated { get => GetDateTimeAsString(ColumnNames.DateUpdated); set { if (value == "") SetColumnNull(ColumnNames.DateUpdated); else DateUpdated = SetDateTimeAsString(ColumnNames.DateUpdated, value); } }
        /// <summary>
        /// Holds the filter conditions for this entity. When created through Where, it is always
        /// built against the owning object.
        /// </summary>
        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
            /// <summary>
            /// Every read of TearOff makes a new TearOffWhereParameter wrapping this clause.
            /// </summary>
            public TearOffWhereParameter TearOff => new TearOffWhereParameter(this);
            public class TearOffWhereParameter
            {
                private readonly WhereClause _clause;
                public TearOffWhereParameter(WhereClause clause) { _clause = clause; }
                /// <summary>
                /// Unlike the Cached properties below, each read calls _clause.Add again with a
                /// freshly built parameter, so reading it twice makes two Add calls.
                /// </summary>
                public WhereParameter Course_ID => _clause.Add(ColumnNames.Course_ID, Parameters.Course_ID);
            }
            /// <summary>
            /// Each property pairs a ColumnNames constant with a new parameter of the matching
            /// Firebird type and hands both to Cached.
            /// </summary>
            public WhereParameter TrainingTemplateItemID => Cached(ColumnNames.TrainingTemplateItemID, Parameters.TrainingTemplateItemID);
            public WhereParameter Course_ID => Cached(ColumnNames.Course_ID, Parameters.Course_ID);
            public WhereParameter TemplateType_ID => Cached(ColumnNames.TemplateType_ID, Parameters.TemplateType_ID);
            public WhereParameter Record_ID => Cached(ColumnNames.Record_ID, Parameters.Record_ID);
            public WhereParameter GracePeriodFromHireDate => Cached(ColumnNames.GracePeriodFromHireDate, Parameters.GracePeriodFromHireDate);
            public WhereParameter InitialType => Cached(ColumnNames.InitialType, Parameters.InitialType);
            public WhereParameter InitialDueDate => Cached(ColumnNames.InitialDueDate, Parameters.InitialDueDate);
            public WhereParameter RetrainingDateBasedOn => Cached(ColumnNames.RetrainingDateBasedOn, Parameters.RetrainingDateBasedOn);
            public WhereParameter RecertificationRequirement_ID => Cached(ColumnNames.RecertificationRequirement_ID, Parameters.RecertificationRequirement_ID);
            public WhereParameter RecertificationValue => Cached(ColumnNames.RecertificationValue, Parameters.RecertificationValue);
            public WhereParameter RecertificationUnit_ID => Cached(ColumnNames.RecertificationUnit_ID, Parameters.RecertificationUnit_ID);
            public WhereParameter DateCreated => Cached(ColumnNames.DateCreated, Parameters.DateCreated);
            public WhereParameter DateUpdated => Cached(ColumnNames.DateUpdated, Parameters.DateUpdated);
            public WhereParameter TransactionID => Cached(ColumnNames.TransactionID, Parameters.TransactionID);
        }
        /// <summary>
        /// Created on first read and reused afterwards, so conditions set through separate reads of
        /// Where all land on one clause until FlushData resets the field.
        /// </summary>
        public WhereClause Where => _whereClause ?? (_whereClause = new WhereClause(this));
        protected WhereClause _whereClause = null;
    }
}
