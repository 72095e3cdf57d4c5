/*
 * Maps the "Courses" source onto an abstract typed entity, so code must work through a concrete
 * subclass. The constructor sets the source name and dialect. Typed properties read and write
 * column values through base Get/Set helpers keyed by the ColumnNames constants. The s_ properties
 * give string forms for most columns, and an empty string stores NULL. Filtering goes through
 * Where: each of its properties pairs a column name with a fresh FbParameter built by Parameters,
 * and the clause lives from first use until FlushData discards it. LoadAll and LoadByPrimaryKey
 * are the load entry points declared here.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using MyGeneration.dOOdads;
using TelreRo.Common.DAL;

namespace TelreRo.TrainingManager.DAL
{
    /// <summary>
    /// Every column property is virtual, so a subclass can override a single accessor without
    /// touching the others.
    /// </summary>
    public abstract class _Courses : FirebirdSqlEntity
    {
        /// <summary>
        /// QuerySource and MappingName both get the exact mixed-case name Courses. Dialect 3 is the
        /// Firebird SQL dialect in which double-quoted identifiers keep their case, which is why
        /// LoadByPrimaryKey quotes its names.
        /// </summary>
        public _Courses() { QuerySource = "Courses"; MappingName = "Courses"; Dialect = 3; }
        /// <summary>
        /// Drops the cached WhereClause before the base flush, so the next read of Where builds a
        /// new clause instead of reusing the one tied to the data being flushed.
        /// </summary>
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        /// <summary>
        /// Loads through the inherited Query object and returns its bool result unchanged; this
        /// class adds no filter or ordering of its own here.
        /// </summary>
        public bool LoadAll() => Query.Load();
        /// <summary>
        /// Both the table and the column are quoted so the mixed-case names match in dialect 3,
        /// where an unquoted CourseID would be read as COURSEID. The id is passed as the argument
        /// for the {0} placeholder, so LoadByPrimaryKey(7) targets the row whose CourseID is 7. The
        /// bool result comes straight from LoadFromRawSql.
        /// </summary>
        public virtual bool LoadByPrimaryKey(int CourseID) => LoadFromRawSql("SELECT * FROM \"Courses\" WHERE \"CourseID\" = {0}", CourseID);
        /// <summary>
        /// Each member is an expression-bodied property, so every read builds a new FbParameter and
        /// no two callers share one instance. Sizes are given for the VarChar columns (50 and 100
        /// here) and left at 0 for the fixed-size types.
        /// </summary>
        protected class Parameters
        {
            public static FbParameter CourseID => new FbParameter("@CourseID", FbDbType.Integer, 0);
            public static FbParameter CourseNumber => new FbParameter("@CourseNumber", FbDbType.VarChar, 50);
            public static FbParameter CourseTitle => new FbParameter("@CourseTitle", FbDbType.VarChar, 100);
            public static FbParameter CourseCategory_ID => new FbParameter("@CourseCategory_ID", FbDbType.Integer, 0);
            public static FbParameter DefaultLocation_ID => new FbParameter("@DefaultLocation_ID", FbDbType.Integer, 0);
            public static FbParameter DefaultTrainer_ID => new FbParameter("@DefaultTrainer_ID", FbDbType.Integer, 0);
            public static FbParameter Status_ID => new FbParameter("@Status_ID", FbDbType.Integer, 0);
            public static FbParameter AutoBarcode => new FbParameter("@AutoBarcode", FbDbType.SmallInt, 0);
            /// <summary>
            /// NOTES is declared Binary, matching the byte[] property below, and it has no s_
            /// string form.
            /// </summary>
            public static FbParameter NOTES => new FbParameter("@NOTES", FbDbType.Binary, 0);
            public static FbParameter RecertificationRequirement_ID => new FbParameter("@RecertificationRequirement_ID", FbDbType.Integer, 0);
            public static FbParameter RecertificationValue => new FbParameter("@RecertificationValue", FbDbType.Integer, 0);
            public static FbParameter RecertificationUnit_ID => new FbParameter("@RecertificationUnit_ID", FbDbType.Integer, 0);
            /// <summary>
            /// Credits and both default costs use FbDbType.Decimal with size 0 and map to decimal
            /// properties; none of the three has an s_ accessor.
            /// </summary>
            public static FbParameter Credits => new FbParameter("@Credits", FbDbType.Decimal, 0);
            public static FbParameter DefaultFixedCost => new FbParameter("@DefaultFixedCost", FbDbType.Decimal, 0);
            public static FbParameter DefaultStudentCost => new FbParameter("@DefaultStudentCost", FbDbType.Decimal, 0);
            public static FbParameter CourseVersion => new FbParameter("@CourseVersion", FbDbType.Integer, 0);
            public static FbParameter EffectiveDate => new FbParameter("@EffectiveDate", FbDbType.Date, 0);
            public static FbParameter DateCreated => new FbParameter("@DateCreated", FbDbType.TimeStamp, 0);
            public static FbParameter DateUpdated => new FbParameter("@DateUpdated", FbDbType.TimeStamp, 0);
            public static FbParameter TransactionID => new FbParameter("@TransactionID", FbDbType.Integer, 0);
        }
        /// <summary>
        /// Every typed accessor, s_ accessor and WhereClause entry looks its column up by these
        /// constants. Renaming a column therefore means changing its constant here, and the text
        /// must match the stored column name exactly.
        /// </summary>
        public class ColumnNames
        {
            public const string CourseID = "CourseID";
            public const string CourseNumber = "CourseNumber";
            public const string CourseTitle = "CourseTitle";
            public const string CourseCategory_ID = "CourseCategory_ID";
            public const string DefaultLocation_ID = "DefaultLocation_ID";
            public const string DefaultTrainer_ID = "DefaultTrainer_ID";
            public const string Status_ID = "Status_ID";
            public const string AutoBarcode = "AutoBarcode";
            public const string NOTES = "NOTES";
            public const string RecertificationRequirement_ID = "RecertificationRequirement_ID";
            public const string RecertificationValue = "RecertificationValue";
            public const string RecertificationUnit_ID = "RecertificationUnit_ID";
            public const string Credits = "Credits";
            public const string DefaultFixedCost = "DefaultFixedCost";
            public const string DefaultStudentCost = "DefaultStudentCost";
            public const string CourseVersion = "CourseVersion";
            public const string EffectiveDate = "EffectiveDate";
            public const string DateCreated = "DateCreated";
            public const string DateUpdated = "DateUpdated";
            public const string TransactionID = "TransactionID";
        }
        /// <summary>
        /// Each typed accessor calls the base Get/Set helper for its type (int, string, short,
        /// byte[], decimal or DateTime). The property type matches the Parameters entry for the
        /// same column; for example, AutoBarcode is short because its parameter is SmallInt.
        /// </summary>
        public virtual int CourseID { get => Getint(ColumnNames.CourseID); set => Setint(ColumnNames.CourseID, value); }
        public virtual string CourseNumber { get => Getstring(ColumnNames.CourseNumber); set => Setstring(ColumnNames.CourseNumber, value); }
        public virtual string CourseTitle { get => Getstring(ColumnNames.CourseTitle); set => Setstring(ColumnNames.CourseTitle, value); }
        public virtual int CourseCategory_ID { get => Getint(ColumnNames.CourseCategory_ID); set => Setint(ColumnNames.CourseCategory_ID, value); }
        public virtual int DefaultLocation_ID { get => Getint(ColumnNames.DefaultLocation_ID); set => Setint(ColumnNames.DefaultLocation_ID, value); }
        public virtual int DefaultTrainer_ID { get => Getint(ColumnNames.DefaultTrainer_ID); set => Setint(ColumnNames.DefaultTrainer_ID, value); }
        public virtual int Status_ID { get => Getint(ColumnNames.Status_ID); set => Setint(ColumnNames.Status_ID, value); }
        public virtual short AutoBarcode { get => Getshort(ColumnNames.AutoBarcode); set => Setshort(ColumnNames.AutoBarcode, value); }
        public virtual byte[] NOTES { get => GetByteArray(ColumnNames.NOTES); set => SetByteArray(ColumnNames.NOTES, value); }
        public virtual int RecertificationRequirement_ID { get => Getint(ColumnNames.RecertificationRequirement_ID); set => Setint(ColumnNames.RecertificationRequirement_ID, value); }
        public virtual int RecertificationValue { get => Getint(ColumnNames.RecertificationValue); set => Setint(ColumnNames.RecertificationValue, value); }
        public virtual int RecertificationUnit_ID { get => Getint(ColumnNames.RecertificationUnit_ID); set => Setint(ColumnNames.RecertificationUnit_ID, value); }
        public virtual decimal Credits { get => Getdecimal(ColumnNames.Credits); set => Setdecimal(ColumnNames.Credits, value); }
        public virtual decimal DefaultFixedCost { get => Getdecimal(ColumnNames.DefaultFixedCost); set => Setdecimal(ColumnNames.DefaultFixedCost, value); }
        public virtual decimal DefaultStudentCost { get => Getdecimal(ColumnNames.DefaultStudentCost); set => Setdecimal(ColumnNames.DefaultStudentCost, value); }
        public virtual int CourseVersion { get => Getint(ColumnNames.CourseVersion); set => Setint(ColumnNames.CourseVersion, value); }
        /// <summary>
        /// EffectiveDate has a Date parameter while DateCreated and DateUpdated have TimeStamp
        /// parameters, yet all three surface as DateTime.
        /// </summary>
        public virtual DateTime EffectiveDate { get => GetDateTime(ColumnNames.EffectiveDate); set => SetDateTime(ColumnNames.EffectiveDate, value); }
        public virtual DateTime DateCreated { get => GetDateTime(ColumnNames.DateCreated); set => SetDateTime(ColumnNames.DateCreated, value); }
        public virtual DateTime DateUpdated { get => GetDateTime(ColumnNames.DateUpdated); set => SetDateTime(ColumnNames.DateUpdated, value); }
        public virtual int TransactionID { get => Getint(ColumnNames.TransactionID); set => Setint(ColumnNames.TransactionID, value); }
        /// <summary>
        /// String forms work like this: an empty string sets the column to NULL, and any other text
        /// goes through SetintAsString and then the typed setter. So s_CourseID = "" clears the
        /// value, while s_CourseID = "42" ends in Setint via CourseID. A null string is not equal
        /// to "", so it takes the else branch.
        /// </summary>
        public virtual string s_CourseID { get => GetintAsString(ColumnNames.CourseID); set { if (value == "") SetColumnNull(ColumnNames.CourseID); else CourseID = SetintAsString(ColumnNames.CourseID, value); } }
        /// <summary>
        /// String columns need no conversion: a non-empty value is stored as-is through
        /// CourseNumber, and "" becomes NULL rather than an empty string.
        /// </summary>
        public virtual string s_CourseNumber { get => GetstringAsString(ColumnNames.CourseNumber); set { if (value == "") SetColumnNull(ColumnNames.CourseNumber); else CourseNumber = value; } }
        public virtual string s_CourseTitle { get => GetstringAsString(ColumnNames.CourseTitle); set { if (value == "") SetColumnNull(ColumnNames.CourseTitle); else CourseTitle = value; } }
        public virtual string s_CourseCategory_ID { get => GetintAsString(ColumnNames.CourseCategory_ID); set { if (value == "") SetColumnNull(ColumnNames.CourseCategory_ID); else CourseCategory_ID = SetintAsString(ColumnNames.CourseCategory_ID, value); } }
        public virtual string s_DefaultLocation_ID { get => GetintAsString(ColumnNames.DefaultLocation_ID); set { if (value == "") SetColumnNull(ColumnNames.DefaultLocation_ID); else DefaultLocation_ID = SetintAsString(ColumnNames.DefaultLocation_ID, value); } }
        public virtual string s_DefaultTrainer_ID { get => GetintAsString(ColumnNames.DefaultTrainer_ID); set { if (value == "") SetColumnNull(ColumnNames.DefaultTrainer_ID); else DefaultTrainer_ID = SetintAsString(ColumnNames.DefaultTrainer_ID, value); } }
        public virtual string s_Status_ID { get => GetintAsString(ColumnNames.Status_ID); set { if (value == "") SetColumnNull(ColumnNames.Status_ID); else Status_ID = SetintAsString(ColumnNames.Status_ID, value); } }
        /// <summary>
        /// AutoBarcode uses the short helpers, matching its SmallInt parameter.
        /// </summary>
        public virtual string s_AutoBarcode { get => GetshortAsString(ColumnNames.AutoBarcode); set { if (value == "") SetColumnNull(ColumnNames.AutoBarcode); else AutoBarcode = SetshortAsString(ColumnNames.AutoBarcode, value); } }
        public virtual string s_RecertificationRequirement_ID { get => GetintAsString(ColumnNames.RecertificationRequirement_ID); set { if (value == "") SetColumnNull(ColumnNames.RecertificationRequirement_ID); else RecertificationRequirement_ID = SetintAsString(ColumnNames.RecertificationRequirement_ID, value); } }
        public virtual string s_RecertificationValue { get => GetintAsString(ColumnNames.RecertificationValue); set { if (value == "") SetColumnNull(ColumnNames.RecertificationValue); else RecertificationValue = SetintAsString(ColumnNames.RecertificationValue, value); } }
        public virtual string s_RecertificationUnit_ID { get => GetintAsString(ColumnNames.RecertificationUnit_ID); set { if (value == "") SetColumnNull(ColumnNames.RecertificationUnit_ID); else RecertificationUnit_ID = SetintAsString(ColumnNames.RecertificationUnit_ID, value); } }
        public virtual string s_CourseVersion { get => GetintAsString(ColumnNames.CourseVersion); set { if (value == "") SetColumnNull(ColumnNames.CourseVersion); else CourseVersion = SetintAsString(ColumnNames.CourseVersion, value); } }
        /// <summary>
        /// DateCreated and DateUpdated have string forms, but EffectiveDate and TransactionID do
        /// not, so text input for those must be converted before it reaches the typed properties.
        /// </summary>
        public virtual string s_DateCreated { get => GetDateTimeAsString(ColumnNames.DateCreated); set { if (value == "") SetColumnNull(ColumnNames.DateCreated); else DateCreated = SetDateTimeAsString(ColumnNames.DateCreated, value); } }
        public virtual string s_DateUpdated { get => GetDateTimeAsString(ColumnNames.DateUpdated); set { if (value == "") SetColumnNull(ColumnNames.DateUpdated); else DateUpdated = SetDateTimeAsString(ColumnNames.DateUpdated, value); } }
        /// <summary>
        /// Holds the per-column filter entry points. Each property passes its column name and a
        /// newly built parameter template to the base Cached helper, and the owning entity is
        /// supplied at construction.
        /// </summary>
        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
            public WhereParameter CourseID => Cached(ColumnNames.CourseID, Parameters.CourseID);
            public WhereParameter CourseNumber => Cached(ColumnNames.CourseNumber, Parameters.CourseNumber);
            public WhereParameter CourseTitle => Cached(ColumnNames.CourseTitle, Parameters.CourseTitle);
            public WhereParameter CourseCategory_ID => Cached(ColumnNames.CourseCategory_ID, Parameters.CourseCategory_ID);
            public WhereParameter DefaultLocation_ID => Cached(ColumnNames.DefaultLocation_ID, Parameters.DefaultLocation_ID);
            public WhereParameter DefaultTrainer_ID => Cached(ColumnNames.DefaultTrainer_ID, Parameters.DefaultTrainer_ID);
            public WhereParameter Status_ID => Cached(ColumnNames.Status_ID, Parameters.Status_ID);
            public WhereParameter AutoBarcode => Cached(ColumnNames.AutoBarcode, Parameters.AutoBarcode);
            public WhereParameter NOTES => Cached(ColumnNames.NOTES, Parameters.NOTES);
            public WhereParameter RecertificationRequirement_ID => Cached(ColumnNames.RecertificationRequirement_ID, Parameters.RecertificationRequirement_ID);
            public WhereParameter RecertificationValue => Cached(ColumnNames.RecertificationValue, Parameters.RecertificationValue);
            public WhereParameter RecertificationUnit_ID => Cached(ColumnNames.RecertificationUnit_ID, Parameters.RecertificationUnit_ID);
            public WhereParameter Credits => Cached(ColumnNames.Credits, Parameters.Credits);
            public WhereParameter DefaultFixedCost => Cached(ColumnNames.DefaultFixedCost, Parameters.DefaultFixedCost);
            public WhereParameter DefaultStudentCost => Cached(ColumnNames.DefaultStudentCost, Parameters.DefaultStudentCost);
            public WhereParameter CourseVersion => Cached(ColumnNames.CourseVersion, Parameters.CourseVersion);
            public WhereParameter EffectiveDate => Cached(ColumnNames.EffectiveDate, Parameters.EffectiveDate);
            public WhereParameter DateCreated => Cached(ColumnNames.DateCreated, Parameters.DateCreated);
            public WhereParameter DateUpdated => Cached(ColumnNames.DateUpdated, Parameters.DateUpdated);
            public WhereParameter TransactionID => Cached(ColumnNames.TransactionID, Parameters.TransactionID);
        }
        /// <summary>
        /// Creates the clause on the first read and returns that same instance afterwards, until
        /// FlushData sets the field back to null.
        /// </summary>
        public WhereClause Where => _whereClause ?? (_whereClause = new WhereClause(this));
        /// <summary>
        /// Protected so subclasses can see or reset the clause. Null means no clause has been built
        /// since construction or since the last flush.
        /// </summary>
        protected WhereClause _whereClause = null;
    }
}
