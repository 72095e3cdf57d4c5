using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using MyGeneration.dOOdads;

namespace TelreRo.TrainingManager.DAL
{
    public abstract class _ImportTemplates : FirebirdSqlEntity
    {
        public _ImportTemplates() { QuerySource = "ImportTemplates"; MappingName = "ImportTemplates"; Dialect = 3; }
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        public bool LoadAll() => Query.Load();
        public virtual bool LoadByPrimaryKey(int ImportTemplateID) => LoadFromRawSql("SELECT * FROM \"ImportTemplates\" WHERE \"ImportTemplateID\" = {0}", ImportTemplateID);
        protected class Parameters
        {
            public static FbParameter ImportTemplateID => new FbParameter("@ImportTemplateID", FbDbType.Integer, 0);
            public static FbParameter TemplateName => new FbParameter("@TemplateName", FbDbType.VarChar, 50);
            public static FbParameter FieldDelimiter => new FbParameter("@FieldDelimiter", FbDbType.VarChar, 5);
            public static FbParameter TextQualifier => new FbParameter("@TextQualifier", FbDbType.VarChar, 5);
            public static FbParameter HasHeaderRow => new FbParameter("@HasHeaderRow", FbDbType.SmallInt, 0);
            public static FbParameter ImportFilePath => new FbParameter("@ImportFilePath", FbDbType.VarChar, 1000);
        }
        public class ColumnNames
        {
            public const string ImportTemplateID = "ImportTemplateID";
            public const string TemplateName = "TemplateName";
            public const string FieldDelimiter = "FieldDelimiter";
            public const string TextQualifier = "TextQualifier";
            public const string HasHeaderRow = "HasHeaderRow";
            public const string ImportFilePath = "ImportFilePath";
        }
        public virtual int ImportTemplateID { get => Getint(ColumnNames.ImportTemplateID); set => Setint(ColumnNames.ImportTemplateID, value); }
        public virtual string TemplateName { get => Getstring(ColumnNames.TemplateName); set => Setstring(ColumnNames.TemplateName, value); }
        public virtual string FieldDelimiter { get => Getstring(ColumnNames.FieldDelimiter); set => Setstring(ColumnNames.FieldDelimiter, value); }
        public virtual string TextQualifier { get => Getstring(ColumnNames.TextQualifier); set => Setstring(ColumnNames.TextQualifier, value); }
        public virtual short HasHeaderRow { get => Getshort(ColumnNames.HasHeaderRow); set => Setshort(ColumnNames.HasHeaderRow, value); }
        public virtual string ImportFilePath { get => Getstring(ColumnNames.ImportFilePath); set => Setstring(ColumnNames.ImportFilePath, value); }
        public virtual string s_ImportTemplateID { get => GetintAsString(ColumnNames.ImportTemplateID); set { if (value == "") SetColumnNull(ColumnNames.ImportTemplateID); else ImportTemplateID = SetintAsString(ColumnNames.ImportTemplateID, value); } }
        public virtual string s_TemplateName { get => GetstringAsString(ColumnNames.TemplateName); set { if (value == "") SetColumnNull(ColumnNames.TemplateName); else TemplateName = value; } }
        public virtual string s_FieldDelimiter { get => GetstringAsString(ColumnNames.FieldDelimiter); set { if (value == "") SetColumnNull(ColumnNames.FieldDelimiter); else FieldDelimiter = value; } }
        public virtual string s_TextQualifier { get => GetstringAsString(ColumnNames.TextQualifier); set { if (value == "") SetColumnNull(ColumnNames.TextQualifier); else TextQualifier = value; } }
        public virtual string s_HasHeaderRow { get => GetshortAsString(ColumnNames.HasHeaderRow); set { if (value == "") SetColumnNull(ColumnNames.HasHeaderRow); else HasHeaderRow = SetshortAsString(ColumnNames.HasHeaderRow, value); } }
        public virtual string s_ImportFilePath { get => GetstringAsString(ColumnNames.ImportFilePath); set { if (value == "") SetColumnNull(ColumnNames.ImportFilePath); else ImportFilePath = value; } }
        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
            public TearOffWhereParameter TearOff => new TearOffWhereParameter(this);
            public class TearOffWhereParameter
            {
                private readonly WhereClause _clause;
                public TearOffWhereParameter(WhereClause clause) { _clause = clause; }
                public WhereParameter ImportTemplateID => _clause.Add(ColumnNames.ImportTemplateID, Parameters.ImportTemplateID);
                public WhereParameter TemplateName => _clause.Add(ColumnNames.TemplateName, Parameters.TemplateName);
                public WhereParameter FieldDelimiter => _clause.Add(ColumnNames.FieldDelimiter, Parameters.FieldDelimiter);
                public WhereParameter TextQualifier => _clause.Add(ColumnNames.TextQualifier, Parameters.TextQualifier);
                public WhereParameter HasHeaderRow => _clause.Add(ColumnNames.HasHeaderRow, Parameters.HasHeaderRow);
                public WhereParameter ImportFilePath => _clause.Add(ColumnNames.ImportFilePath, Parameters.ImportFilePath);
            }
            public WhereParameter ImportTemplateID => Cached(ColumnNames.ImportTemplateID, Parameters.ImportTemplateID);
            public WhereParameter TemplateName => Cached(ColumnNames.TemplateName, Parameters.TemplateName);
            public WhereParameter FieldDelimiter => Cached(ColumnNames.FieldDelimiter, Parameters.FieldDelimiter);
            public WhereParameter TextQualifier => Cached(ColumnNames.TextQualifier, Parameters.TextQualifier);
            public WhereParameter HasHeaderRow => Cached(ColumnNames.HasHeaderRow, Parameters.HasHeaderRow);
            public WhereParameter ImportFilePath => Cached(ColumnNames.ImportFilePath, Parameters.ImportFilePath);
        }
        public WhereClause Where => _whereClause ?? (_whereClause = new WhereClause(this));
        protected WhereClause _whereClause = null;
    }
}
