/*
 * Maps the UDFFieldValues table onto typed properties; each row ties a Field_ID and a Record_ID to
 * a text FieldValue. It provides a primary-key loader and a lazily built Where clause that
 * FlushData clears.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using MyGeneration.dOOdads;
using TelreRo.Common.DAL;

namespace TelreRo.TrainingManager.DAL
{
    public abstract class _UDFFieldValues : FirebirdSqlEntity
    {
        public _UDFFieldValues() { QuerySource = "UDFFieldValues"; MappingName = "UDFFieldValues"; Dialect = 3; }
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        public bool LoadAll() => Query.Load();
        /// <summary>
        /// The key fills {0} in the quoted SQL, so 3 gives WHERE "UDFFieldValueID" = 3.
        /// </summary>
        public virtual bool LoadByPrimaryKey(int UDFFieldValueID) => LoadFromRawSql("SELECT * FROM \"UDFFieldValues\" WHERE \"UDFFieldValueID\" = {0}", UDFFieldValueID);
        protected class Parameters
        {
            public static FbParameter UDFFieldValueID => new FbParameter("@UDFFieldValueID", FbDbType.Integer, 0);
            public static FbParameter Field_ID => new FbParameter("@Field_ID", FbDbType.Integer, 0);
            public static FbParameter Record_ID => new FbParameter("@Record_ID", FbDbType.Integer, 0);
            /// <summary>
            /// Every value sits in one VarChar column of length 4000, so FieldValue is always read
            /// and written as a string.
            /// </summary>
            public static FbParameter FieldValue => new FbParameter("@FieldValue", FbDbType.VarChar, 4000);
        }
        public class ColumnNames
        {
            public const string UDFFieldValueID = "UDFFieldValueID";
            public const string Field_ID = "Field_ID";
            public const string Record_ID = "Record_ID";
            public const string FieldValue = "FieldValue";
        }
        public virtual int UDFFieldValueID { get => Getint(ColumnNames.UDFFieldValueID); set => Setint(ColumnNames.UDFFieldValueID, value); }
        public virtual int Field_ID { get => Getint(ColumnNames.Field_ID); set => Setint(ColumnNames.Field_ID, value); }
        public virtual int Record_ID { get => Getint(ColumnNames.Record_ID); set => Setint(ColumnNames.Record_ID, value); }
        public virtual string FieldValue { get => Getstring(ColumnNames.FieldValue); set => Setstring(ColumnNames.FieldValue, value); }
        /// <summary>
        /// Empty text nulls Record_ID; other text is parsed by SetintAsString and set through
        /// Record_ID.
        /// </summary>
        public virtual string s_Record_ID { get => GetintAsString(ColumnNames.Record_ID); set { if (value == "") SetColumnNull(ColumnNames.Record_ID); else Record_ID = SetintAsString(ColumnNames.Record_ID, value); } }
        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
            /// <summary>
            /// Each property hands Cached the column name and a newly built parameter of the
            /// column's Firebird type.
            /// </summary>
            public WhereParameter UDFFieldValueID => Cached(ColumnNames.UDFFieldValueID, Parameters.UDFFieldValueID);
            public WhereParameter Field_ID => Cached(ColumnNames.Field_ID, Parameters.Field_ID);
            public WhereParameter Record_ID => Cached(ColumnNames.Record_ID, Parameters.Record_ID);
            public WhereParameter FieldValue => Cached(ColumnNames.FieldValue, Parameters.FieldValue);
        }
        /// <summary>
        /// Built once on first read and reused until FlushData resets _whereClause.
        /// </summary>
        public WhereClause Where => _whereClause ?? (_whereClause = new WhereClause(this));
        protected WhereClause _whereClause = null;
    }
}
