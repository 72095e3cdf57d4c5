/*
 * Maps the UserGridColumns table onto typed properties; each row holds a grid, a field, a display
 * name, an order and a width. The constructor fixes the table, and LoadAll or LoadByPrimaryKey
 * fill rows. Filters go through a Where clause that is created lazily and thrown away by
 * FlushData.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using MyGeneration.dOOdads;
using TelreRo.Common.DAL;

namespace TelreRo.TrainingManager.DAL
{
    public abstract class _UserGridColumns : FirebirdSqlEntity
    {
        public _UserGridColumns() { QuerySource = "UserGridColumns"; MappingName = "UserGridColumns"; Dialect = 3; }
        /// <summary>
        /// Clearing _whereClause first means Where is rebuilt empty on its next read.
        /// </summary>
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        public bool LoadAll() => Query.Load();
        /// <summary>
        /// The key goes into {0}, so 9 gives WHERE "UserGridColumnID" = 9. The quotes keep the
        /// mixed-case names exact.
        /// </summary>
        public virtual bool LoadByPrimaryKey(int UserGridColumnID) => LoadFromRawSql("SELECT * FROM \"UserGridColumns\" WHERE \"UserGridColumnID\" = {0}", UserGridColumnID);
        protected class Parameters
        {
            public static FbParameter UserGridColumnID => new FbParameter("@UserGridColumnID", FbDbType.Integer, 0);
            public static FbParameter UserGrid_ID => new FbParameter("@UserGrid_ID", FbDbType.Integer, 0);
            public static FbParameter Field_ID => new FbParameter("@Field_ID", FbDbType.Integer, 0);
            public static FbParameter ColumnName => new FbParameter("@ColumnName", FbDbType.VarChar, 100);
            /// <summary>
            /// SmallInt, so ColumnOrder is a short; ColumnName is VarChar of length 100.
            /// </summary>
            public static FbParameter ColumnOrder => new FbParameter("@ColumnOrder", FbDbType.SmallInt, 0);
            public static FbParameter ColumnWidth => new FbParameter("@ColumnWidth", FbDbType.Integer, 0);
        }
        public class ColumnNames
        {
            public const string UserGridColumnID = "UserGridColumnID";
            public const string UserGrid_ID = "UserGrid_ID";
            public const string Field_ID = "Field_ID";
            public const string ColumnName = "ColumnName";
            public const string ColumnOrder = "ColumnOrder";
            public const string ColumnWidth = "ColumnWidth";
        }
        public virtual int UserGridColumnID { get => Getint(ColumnNames.UserGridColumnID); set => Setint(ColumnNames.UserGridColumnID, value); }
        public virtual int UserGrid_ID { get => Getint(ColumnNames.UserGrid_ID); set => Setint(ColumnNames.UserGrid_ID, value); }
        public virtual int Field_ID { get => Getint(ColumnNames.Field_ID); set => Setint(ColumnNames.Field_ID, value); }
        public virtual string ColumnName { get => Getstring(ColumnNames.ColumnName); set => Setstring(ColumnNames.ColumnName, value); }
        /// <summary>
        /// A short limits ColumnOrder to -32768 through 32767, the range of the SmallInt column.
        /// </summary>
        public virtual short ColumnOrder { get => Getshort(ColumnNames.ColumnOrder); set => Setshort(ColumnNames.ColumnOrder, value); }
        public virtual int ColumnWidth { get => Getint(ColumnNames.ColumnWidth); set => Setint(ColumnNames.ColumnWidth, value); }
        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
            /// <summary>
            /// Each filter property passes its column name and a new typed parameter to Cached.
            /// </summary>
            public WhereParameter UserGridColumnID => Cached(ColumnNames.UserGridColumnID, Parameters.UserGridColumnID);
            public WhereParameter UserGrid_ID => Cached(ColumnNames.UserGrid_ID, Parameters.UserGrid_ID);
            public WhereParameter Field_ID => Cached(ColumnNames.Field_ID, Parameters.Field_ID);
            public WhereParameter ColumnName => Cached(ColumnNames.ColumnName, Parameters.ColumnName);
            public WhereParameter ColumnOrder => Cached(ColumnNames.ColumnOrder, Parameters.ColumnOrder);
            public WhereParameter ColumnWidth => Cached(ColumnNames.ColumnWidth, Parameters.ColumnWidth);
        }
        /// <summary>
        /// Created on first read, reused afterwards, and reset to null by FlushData.
        /// </summary>
        public WhereClause Where => _whereClause ?? (_whereClause = new WhereClause(this));
        protected WhereClause _whereClause = null;
    }
}
