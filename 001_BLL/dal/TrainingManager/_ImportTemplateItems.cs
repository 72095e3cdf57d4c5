/*
 * Maps ImportTemplateItems rows onto typed properties: the key, ImportTemplate_ID, and an
 * ImportFieldName and SystemFieldName pair. It provides a filter parameter for each column.
 * Loading goes through LoadAll or LoadByPrimaryKey, values are read and written by ColumnNames
 * strings, and Where holds one WhereClause until FlushData clears it.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using MyGeneration.dOOdads;
using TelreRo.Common.DAL;

namespace TelreRo.TrainingManager.DAL
{
    public abstract class _ImportTemplateItems : FirebirdSqlEntity
    {
        public _ImportTemplateItems() { QuerySource = "ImportTemplateItems"; MappingName = "ImportTemplateItems"; Dialect = 3; }
        /// <summary>
        /// Nulls the clause before the base flush so the next Where read builds a new one.
        /// </summary>
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        public bool LoadAll() => Query.Load();
        /// <summary>
        /// The ImportTemplateItemID fills the {0} placeholder; the quoted identifiers are
        /// case-sensitive.
        /// </summary>
        public virtual bool LoadByPrimaryKey(int ImportTemplateItemID) => LoadFromRawSql("SELECT * FROM \"ImportTemplateItems\" WHERE \"ImportTemplateItemID\" = {0}", ImportTemplateItemID);
        protected class Parameters
        {
            public static FbParameter ImportTemplateItemID => new FbParameter("@ImportTemplateItemID", FbDbType.Integer, 0);
            /// <summary>
            /// ImportTemplate_ID is an Integer parameter, and both name columns below are VarChar
            /// with size 100.
            /// </summary>
            public static FbParameter ImportTemplate_ID => new FbParameter("@ImportTemplate_ID", FbDbType.Integer, 0);
            public static FbParameter ImportFieldName => new FbParameter("@ImportFieldName", FbDbType.VarChar, 100);
            public static FbParameter SystemFieldName => new FbParameter("@SystemFieldName", FbDbType.VarChar, 100);
        }
        public class ColumnNames
        {
            public const string ImportTemplateItemID = "ImportTemplateItemID";
            public const string ImportTemplate_ID = "ImportTemplate_ID";
            public const string ImportFieldName = "ImportFieldName";
            public const string SystemFieldName = "SystemFieldName";
        }
        public virtual int ImportTemplateItemID { get => Getint(ColumnNames.ImportTemplateItemID); set => Setint(ColumnNames.ImportTemplateItemID, value); }
        /// <summary>
        /// Kept as a plain int property; this entity has no string form that maps an empty value to
        /// null.
        /// </summary>
        public virtual int ImportTemplate_ID { get => Getint(ColumnNames.ImportTemplate_ID); set => Setint(ColumnNames.ImportTemplate_ID, value); }
        public virtual string ImportFieldName { get => Getstring(ColumnNames.ImportFieldName); set => Setstring(ColumnNames.ImportFieldName, value); }
        public virtual string SystemFieldName { get => Getstring(ColumnNames.SystemFieldName); set => Setstring(ColumnNames.SystemFieldName, value); }
        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
            /// <summary>
            /// Each member pairs a ColumnNames constant with a new parameter from Parameters
            /// through Cached.
            /// </summary>
            public WhereParameter ImportTemplateItemID => Cached(ColumnNames.ImportTemplateItemID, Parameters.ImportTemplateItemID);
            public WhereParameter ImportTemplate_ID => Cached(ColumnNames.ImportTemplate_ID, Parameters.ImportTemplate_ID);
            public WhereParameter ImportFieldName => Cached(ColumnNames.ImportFieldName, Parameters.ImportFieldName);
            public WhereParameter SystemFieldName => Cached(ColumnNames.SystemFieldName, Parameters.SystemFieldName);
        }
        /// <summary>
        /// Lazily created, then reused until FlushData resets it.
        /// </summary>
        public WhereClause Where => _whereClause ?? (_whereClause = new WhereClause(this));
        protected WhereClause _whereClause = null;
    }
}
