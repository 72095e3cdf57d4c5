/*
 * Maps rows of the Fields table to typed properties and exposes a filter parameter for each
 * column. The constructor names the table, LoadAll reads through Query, and LoadByPrimaryKey
 * selects a single FieldID with raw SQL. Properties get and set values by their ColumnNames
 * strings, and Where lazily builds a WhereClause that FlushData discards. Each column appears four
 * times: as a Parameters factory, a ColumnNames constant, a typed property and a WhereClause
 * member. All four must agree in name and type whenever a column is added or changed.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using MyGeneration.dOOdads;
using TelreRo.Common.DAL;

namespace TelreRo.TrainingManager.DAL
{
    /// <summary>
    /// Abstract base for the Fields entity; the virtual accessors let a subclass change how any
    /// column is read or written.
    /// </summary>
    public abstract class _Fields : FirebirdSqlEntity
    {
        /// <summary>
        /// Sets the table name for both querying and mapping, and sets Dialect to 3, before any
        /// load method can run.
        /// </summary>
        public _Fields() { QuerySource = "Fields"; MappingName = "Fields"; Dialect = 3; }
        /// <summary>
        /// The cached clause is cleared first so that a later Where read rebuilds it against the
        /// flushed entity.
        /// </summary>
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        public bool LoadAll() => Query.Load();
        /// <summary>
        /// The FieldID value fills the {0} placeholder. The table and column names are
        /// double-quoted, so their casing has to match the database.
        /// </summary>
        public virtual bool LoadByPrimaryKey(int FieldID) => LoadFromRawSql("SELECT * FROM \"Fields\" WHERE \"FieldID\" = {0}", FieldID);
        protected class Parameters
        {
            public static FbParameter FieldID => new FbParameter("@FieldID", FbDbType.Integer, 0);
            /// <summary>
            /// The VarChar sizes differ per column: 100 for FieldName and FieldLabel, 50 for
            /// FieldType and the Source and ForeignKey columns, and 20 for RecordType.
            /// </summary>
            public static FbParameter FieldName => new FbParameter("@FieldName", FbDbType.VarChar, 100);
            public static FbParameter FieldLabel => new FbParameter("@FieldLabel", FbDbType.VarChar, 100);
            public static FbParameter FieldType => new FbParameter("@FieldType", FbDbType.VarChar, 50);
            public static FbParameter RecordType => new FbParameter("@RecordType", FbDbType.VarChar, 20);
            public static FbParameter PickList_ID => new FbParameter("@PickList_ID", FbDbType.Integer, 0);
            public static FbParameter SourceTable => new FbParameter("@SourceTable", FbDbType.VarChar, 50);
            public static FbParameter SourceDisplayField => new FbParameter("@SourceDisplayField", FbDbType.VarChar, 50);
            public static FbParameter SourceValueField => new FbParameter("@SourceValueField", FbDbType.VarChar, 50);
            public static FbParameter ForeignKey => new FbParameter("@ForeignKey", FbDbType.VarChar, 50);
            /// <summary>
            /// SmallInt matches the short type used by the CANIMPORT property below; the integer
            /// types carry size 0.
            /// </summary>
            public static FbParameter CANIMPORT => new FbParameter("@CANIMPORT", FbDbType.SmallInt, 0);
        }
        public class ColumnNames
        {
            /// <summary>
            /// The constants are public, so outside code can name columns without repeating string
            /// literals. Their exact casing matters because LoadByPrimaryKey quotes identifiers.
            /// </summary>
            public const string FieldID = "FieldID";
            public const string FieldName = "FieldName";
            public const string FieldLabel = "FieldLabel";
            public const string FieldType = "FieldType";
            public const string RecordType = "RecordType";
            public const string PickList_ID = "PickList_ID";
            public const string SourceTable = "SourceTable";
            public const string SourceDisplayField = "SourceDisplayField";
            public const string SourceValueField = "SourceValueField";
            public const string ForeignKey = "ForeignKey";
            public const string CANIMPORT = "CANIMPORT";
        }
        public virtual int FieldID { get => Getint(ColumnNames.FieldID); set => Setint(ColumnNames.FieldID, value); }
        public virtual string FieldName { get => Getstring(ColumnNames.FieldName); set => Setstring(ColumnNames.FieldName, value); }
        public virtual string FieldLabel { get => Getstring(ColumnNames.FieldLabel); set => Setstring(ColumnNames.FieldLabel, value); }
        public virtual string FieldType { get => Getstring(ColumnNames.FieldType); set => Setstring(ColumnNames.FieldType, value); }
        public virtual string RecordType { get => Getstring(ColumnNames.RecordType); set => Setstring(ColumnNames.RecordType, value); }
        /// <summary>
        /// PickList_ID is read and written as an int, in line with its Integer parameter.
        /// </summary>
        public virtual int PickList_ID { get => Getint(ColumnNames.PickList_ID); set => Setint(ColumnNames.PickList_ID, value); }
        public virtual string SourceTable { get => Getstring(ColumnNames.SourceTable); set => Setstring(ColumnNames.SourceTable, value); }
        public virtual string SourceDisplayField { get => Getstring(ColumnNames.SourceDisplayField); set => Setstring(ColumnNames.SourceDisplayField, value); }
        public virtual string SourceValueField { get => Getstring(ColumnNames.SourceValueField); set => Setstring(ColumnNames.SourceValueField, value); }
        public virtual string ForeignKey { get => Getstring(ColumnNames.ForeignKey); set => Setstring(ColumnNames.ForeignKey, value); }
        /// <summary>
        /// CANIMPORT goes through Getshort and Setshort, matching the SmallInt parameter rather
        /// than an int or bool.
        /// </summary>
        public virtual short CANIMPORT { get => Getshort(ColumnNames.CANIMPORT); set => Setshort(ColumnNames.CANIMPORT, value); }
        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
            /// <summary>
            /// Each member passes a column name and a freshly built FbParameter to Cached on the
            /// base clause; the name and the parameter must refer to the same column.
            /// </summary>
            public WhereParameter FieldID => Cached(ColumnNames.FieldID, Parameters.FieldID);
            public WhereParameter FieldName => Cached(ColumnNames.FieldName, Parameters.FieldName);
            public WhereParameter FieldLabel => Cached(ColumnNames.FieldLabel, Parameters.FieldLabel);
            public WhereParameter FieldType => Cached(ColumnNames.FieldType, Parameters.FieldType);
            public WhereParameter RecordType => Cached(ColumnNames.RecordType, Parameters.RecordType);
            public WhereParameter PickList_ID => Cached(ColumnNames.PickList_ID, Parameters.PickList_ID);
            public WhereParameter SourceTable => Cached(ColumnNames.SourceTable, Parameters.SourceTable);
            public WhereParameter SourceDisplayField => Cached(ColumnNames.SourceDisplayField, Parameters.SourceDisplayField);
            public WhereParameter SourceValueField => Cached(ColumnNames.SourceValueField, Parameters.SourceValueField);
            public WhereParameter ForeignKey => Cached(ColumnNames.ForeignKey, Parameters.ForeignKey);
            public WhereParameter CANIMPORT => Cached(ColumnNames.CANIMPORT, Parameters.CANIMPORT);
        }
        /// <summary>
        /// Lazily creates the clause for this entity and keeps it until FlushData runs.
        /// </summary>
        public WhereClause Where => _whereClause ?? (_whereClause = new WhereClause(this));
        /// <summary>
        /// Protected and null until the first Where read, so subclasses can see whether a clause
        /// exists yet.
        /// </summary>
        protected WhereClause _whereClause = null;
    }
}
