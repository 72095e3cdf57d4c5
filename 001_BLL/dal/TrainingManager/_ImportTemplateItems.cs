using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using MyGeneration.dOOdads;

namespace TelreRo.TrainingManager.DAL
{
    public abstract class _ImportTemplateItems : FirebirdSqlEntity
    {
        public _ImportTemplateItems() { QuerySource = "ImportTemplateItems"; MappingName = "ImportTemplateItems"; Dialect = 3; }
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        public bool LoadAll() => Query.Load();
        public virtual bool LoadByPrimaryKey(int ImportTemplateItemID) => LoadFromRawSql("SELECT * FROM \"ImportTemplateItems\" WHERE \"ImportTemplateItemID\" = {0}", ImportTemplateItemID);
        protected class Parameters
        {
            public static FbParameter ImportTemplateItemID => new FbParameter("@ImportTemplateItemID", FbDbType.Integer, 0);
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
        public virtual int ImportTemplate_ID { get => Getint(ColumnNames.ImportTemplate_ID); set => Setint(ColumnNames.ImportTemplate_ID, value); }
        public virtual string ImportFieldName { get => Getstring(ColumnNames.ImportFieldName); set => Setstring(ColumnNames.ImportFieldName, value); }
        public virtual string SystemFieldName { get => Getstring(ColumnNames.SystemFieldName); set => Setstring(ColumnNames.SystemFieldName, value); }
        public virtual string s_ImportTemplateItemID { get => GetintAsString(ColumnNames.ImportTemplateItemID); set { if (value == "") SetColumnNull(ColumnNames.ImportTemplateItemID); else ImportTemplateItemID = SetintAsString(ColumnNames.ImportTemplateItemID, value); } }
        public virtual string s_ImportTemplate_ID { get => GetintAsString(ColumnNames.ImportTemplate_ID); set { if (value == "") SetColumnNull(ColumnNames.ImportTemplate_ID); else ImportTemplate_ID = SetintAsString(ColumnNames.ImportTemplate_ID, value); } }
        public virtual string s_ImportFieldName { get => GetstringAsString(ColumnNames.ImportFieldName); set { if (value == "") SetColumnNull(ColumnNames.ImportFieldName); else ImportFieldName = value; } }
        public virtual string s_SystemFieldName { get => GetstringAsString(ColumnNames.SystemFieldName); set { if (value == "") SetColumnNull(ColumnNames.SystemFieldName); else SystemFieldName = value; } }
        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
            public TearOffWhereParameter TearOff => new TearOffWhereParameter(this);
            public class TearOffWhereParameter
            {
                private readonly WhereClause _clause;
                public TearOffWhereParameter(WhereClause clause) { _clause = clause; }
                public WhereParameter ImportTemplateItemID => _clause.Add(ColumnNames.ImportTemplateItemID, Parameters.ImportTemplateItemID);
                public WhereParameter ImportTemplate_ID => _clause.Add(ColumnNames.ImportTemplate_ID, Parameters.ImportTemplate_ID);
                public WhereParameter ImportFieldName => _clause.Add(ColumnNames.ImportFieldName, Parameters.ImportFieldName);
                public WhereParameter SystemFieldName => _clause.Add(ColumnNames.SystemFieldName, Parameters.SystemFieldName);
            }
            public WhereParameter ImportTemplateItemID => Cached(ColumnNames.ImportTemplateItemID, Parameters.ImportTemplateItemID);
            public WhereParameter ImportTemplate_ID => Cached(ColumnNames.ImportTemplate_ID, Parameters.ImportTemplate_ID);
            public WhereParameter ImportFieldName => Cached(ColumnNames.ImportFieldName, Parameters.ImportFieldName);
            public WhereParameter SystemFieldName => Cached(ColumnNames.SystemFieldName, Parameters.SystemFieldName);
        }
        public WhereClause Where => _whereClause ?? (_whereClause = new WhereClause(this));
        protected WhereClause _whereClause = null;
    }
}
