/*
 * Maps rows of the EmailTemplates table onto typed properties and builds filter parameters for its
 * columns. The constructor names the table, LoadAll or LoadByPrimaryKey fill the entity, and the
 * typed properties read and write the current row by column name. Where hands out one WhereClause
 * whose members pair each column name with a newly built FbParameter. FlushData drops that clause,
 * so the next Where read starts a new one.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using MyGeneration.dOOdads;
using TelreRo.Common.DAL;

namespace TelreRo.TrainingManager.DAL
{
    /// <summary>
    /// Abstract, so a concrete subclass is needed to create an instance; every accessor below is
    /// virtual so that subclass can override it.
    /// </summary>
    public abstract class _EmailTemplates : FirebirdSqlEntity
    {
        /// <summary>
        /// QuerySource and MappingName both name the EmailTemplates table, and Dialect is set to 3
        /// on the base entity before any load runs.
        /// </summary>
        public _EmailTemplates() { QuerySource = "EmailTemplates"; MappingName = "EmailTemplates"; Dialect = 3; }
        /// <summary>
        /// Clearing _whereClause before base.FlushData means filters built before the flush do not
        /// carry over.
        /// </summary>
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        public bool LoadAll() => Query.Load();
        /// <summary>
        /// The key is passed as the argument for the {0} placeholder, so a key of 7 selects the row
        /// whose EmailTemplateID is 7. The double-quoted names are case-sensitive in Firebird and
        /// must match the table exactly.
        /// </summary>
        public virtual bool LoadByPrimaryKey(int EmailTemplateID) => LoadFromRawSql("SELECT * FROM \"EmailTemplates\" WHERE \"EmailTemplateID\" = {0}", EmailTemplateID);
        protected class Parameters
        {
            public static FbParameter EmailTemplateID => new FbParameter("@EmailTemplateID", FbDbType.Integer, 0);
            public static FbParameter TemplateName => new FbParameter("@TemplateName", FbDbType.VarChar, 100);
            /// <summary>
            /// Each factory builds a new FbParameter on every read, so no two callers share an
            /// instance. The third argument is the size: 4000 here and for EmailCC, and 0 for the
            /// integer and text columns.
            /// </summary>
            public static FbParameter SendTo => new FbParameter("@SendTo", FbDbType.VarChar, 4000);
            public static FbParameter EmailCC => new FbParameter("@EmailCC", FbDbType.VarChar, 4000);
            public static FbParameter Subject => new FbParameter("@Subject", FbDbType.VarChar, 255);
            public static FbParameter Message => new FbParameter("@Message", FbDbType.Text, 0);
        }
        public class ColumnNames
        {
            public const string EmailTemplateID = "EmailTemplateID";
            public const string TemplateName = "TemplateName";
            public const string SendTo = "SendTo";
            public const string EmailCC = "EmailCC";
            public const string Subject = "Subject";
            public const string Message = "Message";
        }
        /// <summary>
        /// Each property reads and writes the column named by its ColumnNames constant, so changing
        /// a constant changes which column the property touches.
        /// </summary>
        public virtual int EmailTemplateID { get => Getint(ColumnNames.EmailTemplateID); set => Setint(ColumnNames.EmailTemplateID, value); }
        public virtual string TemplateName { get => Getstring(ColumnNames.TemplateName); set => Setstring(ColumnNames.TemplateName, value); }
        public virtual string SendTo { get => Getstring(ColumnNames.SendTo); set => Setstring(ColumnNames.SendTo, value); }
        public virtual string EmailCC { get => Getstring(ColumnNames.EmailCC); set => Setstring(ColumnNames.EmailCC, value); }
        public virtual string Subject { get => Getstring(ColumnNames.Subject); set => Setstring(ColumnNames.Subject, value); }
        public virtual string Message { get => Getstring(ColumnNames.Message); set => Setstring(ColumnNames.Message, value); }
        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
            public WhereParameter EmailTemplateID => Cached(ColumnNames.EmailTemplateID, Parameters.EmailTemplateID);
            public WhereParameter TemplateName => Cached(ColumnNames.TemplateName, Parameters.TemplateName);
            public WhereParameter SendTo => Cached(ColumnNames.SendTo, Parameters.SendTo);
            public WhereParameter EmailCC => Cached(ColumnNames.EmailCC, Parameters.EmailCC);
            public WhereParameter Subject => Cached(ColumnNames.Subject, Parameters.Subject);
            public WhereParameter Message => Cached(ColumnNames.Message, Parameters.Message);
        }
        /// <summary>
        /// Created on the first read and reused on later reads until FlushData sets the field back
        /// to null.
        /// </summary>
        public WhereClause Where => _whereClause ?? (_whereClause = new WhereClause(this));
        protected WhereClause _whereClause = null;
    }
}
