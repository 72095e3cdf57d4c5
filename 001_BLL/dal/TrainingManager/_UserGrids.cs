/*
 * Maps the UserGrids table onto typed properties; its rows carry a SystemGrid_ID plus item and
 * record type strings. Rows are loaded with LoadAll or by primary key and filtered through a
 * lazily created Where clause that FlushData discards.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using MyGeneration.dOOdads;
using TelreRo.Common.DAL;

namespace TelreRo.TrainingManager.DAL
{
    public abstract class _UserGrids : FirebirdSqlEntity
    {
        public _UserGrids() { QuerySource = "UserGrids"; MappingName = "UserGrids"; Dialect = 3; }
        /// <summary>
        /// Resets the clause before flushing so the next Where read builds a new one.
        /// </summary>
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        public bool LoadAll() => Query.Load();
        /// <summary>
        /// LoadFromRawSql fills {0} with the key, so 4 gives WHERE "UserGridID" = 4.
        /// </summary>
        public virtual bool LoadByPrimaryKey(int UserGridID) => LoadFromRawSql("SELECT * FROM \"UserGrids\" WHERE \"UserGridID\" = {0}", UserGridID);
        protected class Parameters
        {
            public static FbParameter UserGridID => new FbParameter("@UserGridID", FbDbType.Integer, 0);
            public static FbParameter SystemGrid_ID => new FbParameter("@SystemGrid_ID", FbDbType.Integer, 0);
            /// <summary>
            /// ItemType is VarChar of length 50 and RecordType has length 20; these are the sizes
            /// given to the provider for these filters.
            /// </summary>
            public static FbParameter ItemType => new FbParameter("@ItemType", FbDbType.VarChar, 50);
            public static FbParameter RecordType => new FbParameter("@RecordType", FbDbType.VarChar, 20);
        }
        public class ColumnNames
        {
            public const string UserGridID = "UserGridID";
            public const string SystemGrid_ID = "SystemGrid_ID";
            public const string ItemType = "ItemType";
            public const string RecordType = "RecordType";
        }
        public virtual int UserGridID { get => Getint(ColumnNames.UserGridID); set => Setint(ColumnNames.UserGridID, value); }
        public virtual int SystemGrid_ID { get => Getint(ColumnNames.SystemGrid_ID); set => Setint(ColumnNames.SystemGrid_ID, value); }
        public virtual string ItemType { get => Getstring(ColumnNames.ItemType); set => Setstring(ColumnNames.ItemType, value); }
        public virtual string RecordType { get => Getstring(ColumnNames.RecordType); set => Setstring(ColumnNames.RecordType, value); }
        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
            /// <summary>
            /// Each property gives Cached the column name and a new typed parameter.
            /// </summary>
            public WhereParameter UserGridID => Cached(ColumnNames.UserGridID, Parameters.UserGridID);
            public WhereParameter SystemGrid_ID => Cached(ColumnNames.SystemGrid_ID, Parameters.SystemGrid_ID);
            public WhereParameter ItemType => Cached(ColumnNames.ItemType, Parameters.ItemType);
            public WhereParameter RecordType => Cached(ColumnNames.RecordType, Parameters.RecordType);
        }
        /// <summary>
        /// One clause per entity until FlushData sets the field back to null.
        /// </summary>
        public WhereClause Where => _whereClause ?? (_whereClause = new WhereClause(this));
        protected WhereClause _whereClause = null;
    }
}
