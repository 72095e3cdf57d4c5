/*
 * Maps the PickListValues table onto a dOOdads entity for Firebird. Each row has its own key, the
 * PickList_ID it belongs to, a 50-character DisplayText, an integer SortValue and a TransactionID.
 * Rows are loaded with LoadAll or LoadByPrimaryKey and read through the typed properties.
 * SortValue alone also has a string form. Filtering goes through the Where builder, which stays
 * cached until FlushData.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using MyGeneration.dOOdads;
using TelreRo.Common.DAL;

namespace TelreRo.TrainingManager.DAL
{
    public abstract class _PickListValues : FirebirdSqlEntity
    {
        public _PickListValues() { QuerySource = "PickListValues"; MappingName = "PickListValues"; Dialect = 3; }
        /// <summary>
        /// Clears _whereClause ahead of the base flush, so the next Where read builds a new clause.
        /// </summary>
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        public bool LoadAll() => Query.Load();
        /// <summary>
        /// The int key is the argument for {0} in the quoted query, so 12 asks for PickListValueID
        /// 12.
        /// </summary>
        public virtual bool LoadByPrimaryKey(int PickListValueID) => LoadFromRawSql("SELECT * FROM \"PickListValues\" WHERE \"PickListValueID\" = {0}", PickListValueID);
        protected class Parameters
        {
            public static FbParameter PickListValueID => new FbParameter("@PickListValueID", FbDbType.Integer, 0);
            public static FbParameter PickList_ID => new FbParameter("@PickList_ID", FbDbType.Integer, 0);
            /// <summary>
            /// DisplayText is the only VarChar parameter here and is sized 50; the rest are
            /// integers with size 0.
            /// </summary>
            public static FbParameter DisplayText => new FbParameter("@DisplayText", FbDbType.VarChar, 50);
            public static FbParameter SortValue => new FbParameter("@SortValue", FbDbType.Integer, 0);
            public static FbParameter TransactionID => new FbParameter("@TransactionID", FbDbType.Integer, 0);
        }
        public class ColumnNames
        {
            public const string PickListValueID = "PickListValueID";
            public const string PickList_ID = "PickList_ID";
            public const string DisplayText = "DisplayText";
            public const string SortValue = "SortValue";
            public const string TransactionID = "TransactionID";
        }
        public virtual int PickListValueID { get => Getint(ColumnNames.PickListValueID); set => Setint(ColumnNames.PickListValueID, value); }
        public virtual int PickList_ID { get => Getint(ColumnNames.PickList_ID); set => Setint(ColumnNames.PickList_ID, value); }
        public virtual string DisplayText { get => Getstring(ColumnNames.DisplayText); set => Setstring(ColumnNames.DisplayText, value); }
        public virtual int SortValue { get => Getint(ColumnNames.SortValue); set => Setint(ColumnNames.SortValue, value); }
        public virtual int TransactionID { get => Getint(ColumnNames.TransactionID); set => Setint(ColumnNames.TransactionID, value); }
        /// <summary>
        /// SortValue is the only column with a string form. An empty string stores a database null.
        /// Text such as "5" goes through SetintAsString, and its result is assigned to SortValue.
        /// </summary>
        public virtual string s_SortValue { get => GetintAsString(ColumnNames.SortValue); set { if (value == "") SetColumnNull(ColumnNames.SortValue); else SortValue = SetintAsString(ColumnNames.SortValue, value); } }
        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
            /// <summary>
            /// Each property passes its column name and a new parameter from Parameters to Cached.
            /// </summary>
            public WhereParameter PickListValueID => Cached(ColumnNames.PickListValueID, Parameters.PickListValueID);
            public WhereParameter PickList_ID => Cached(ColumnNames.PickList_ID, Parameters.PickList_ID);
            public WhereParameter DisplayText => Cached(ColumnNames.DisplayText, Parameters.DisplayText);
            public WhereParameter SortValue => Cached(ColumnNames.SortValue, Parameters.SortValue);
            public WhereParameter TransactionID => Cached(ColumnNames.TransactionID, Parameters.TransactionID);
        }
        /// <summary>
        /// Built on the first read and reused until FlushData sets the field back to null.
        /// </summary>
        public WhereClause Where => _whereClause ?? (_whereClause = new WhereClause(this));
        protected WhereClause _whereClause = null;
    }
}
