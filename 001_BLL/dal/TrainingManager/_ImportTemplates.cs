/*
 * Maps ImportTemplates rows onto typed properties, covering name, delimiter, qualifier, header
 * flag and file path columns, and builds a filter parameter for each of them. The constructor
 * names the table, and LoadAll or LoadByPrimaryKey fill the entity. The properties read and write
 * by ColumnNames strings, and Where lazily holds a WhereClause that FlushData discards.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using MyGeneration.dOOdads;
using TelreRo.Common.DAL;

namespace TelreRo.TrainingManager.DAL
{
    public abstract class _ImportTemplates : FirebirdSqlEntity
    {
        /// <summary>
        /// Points both QuerySource and MappingName at ImportTemplates and sets Dialect to 3.
        /// </summary>
        public _ImportTemplates() { QuerySource = "ImportTemplates"; MappingName = "ImportTemplates"; Dialect = 3; }
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        public bool LoadAll() => Query.Load();
        /// <summary>
        /// The ImportTemplateID fills the {0} placeholder. The double-quoted table and column names
        /// must match the database casing exactly.
        /// </summary>
        public virtual bool LoadByPrimaryKey(int ImportTemplateID) => LoadFromRawSql("SELECT * FROM \"ImportTemplates\" WHERE \"ImportTemplateID\" = {0}", ImportTemplateID);
        protected class Parameters
        {
            public static FbParameter ImportTemplateID => new FbParameter("@ImportTemplateID", FbDbType.Integer, 0);
            /// <summary>
            /// TemplateName is sized 50 here, compared with 100 for the column of the same name in
            /// EmailTemplates.
            /// </summary>
            public static FbParameter TemplateName => new FbParameter("@TemplateName", FbDbType.VarChar, 50);
            /// <summary>
            /// FieldDelimiter and TextQualifier are VarChar with size 5, so they hold short strings
            /// rather than a single char.
            /// </summary>
            public static FbParameter FieldDelimiter => new FbParameter("@FieldDelimiter", FbDbType.VarChar, 5);
            public static FbParameter TextQualifier => new FbParameter("@TextQualifier", FbDbType.VarChar, 5);
            /// <summary>
            /// SmallInt, matching the short HasHeaderRow property.
            /// </summary>
            public static FbParameter HasHeaderRow => new FbParameter("@HasHeaderRow", FbDbType.SmallInt, 0);
            /// <summary>
            /// ImportFilePath allows up to 1000 characters, the widest column in this entity.
            /// </summary>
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
        /// <summary>
        /// Exposed as a short through Getshort and Setshort, not as a bool.
        /// </summary>
        public virtual short HasHeaderRow { get => Getshort(ColumnNames.HasHeaderRow); set => Setshort(ColumnNames.HasHeaderRow, value); }
        public virtual string ImportFilePath { get => Getstring(ColumnNames.ImportFilePath); set => Setstring(ColumnNames.ImportFilePath, value); }
        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
            /// <summary>
            /// Each member routes its column name and a fresh FbParameter through Cached.
            /// </summary>
            public WhereParameter ImportTemplateID => Cached(ColumnNames.ImportTemplateID, Parameters.ImportTemplateID);
            public WhereParameter TemplateName => Cached(ColumnNames.TemplateName, Parameters.TemplateName);
            public WhereParameter FieldDelimiter => Cached(ColumnNames.FieldDelimiter, Parameters.FieldDelimiter);
            public WhereParameter TextQualifier => Cached(ColumnNames.TextQualifier, Parameters.TextQualifier);
            public WhereParameter HasHeaderRow => Cached(ColumnNames.HasHeaderRow, Parameters.HasHeaderRow);
            public WhereParameter ImportFilePath => Cached(ColumnNames.ImportFilePath, Parameters.ImportFilePath);
        }
        /// <summary>
        /// Created on first read and held until FlushData sets it to null.
        /// </summary>
        public WhereClause Where => _whereClause ?? (_whereClause = new WhereClause(this));
        protected WhereClause _whereClause = null;
    }
}
