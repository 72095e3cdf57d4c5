/*
 * Maps the ALLCOMPLETEDSTUDENTSCOUNT source, a class session id with its count of completed
 * students, to a dOOdads entity on Firebird dialect 3. Typed properties read and write the current
 * row's columns by name. Parameters hands out a new FbParameter for a column on every access.
 * Where builds a where clause on first use, and FlushData discards it.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using MyGeneration.dOOdads;
using TelreRo.Common.DAL;

namespace TelreRo.TrainingManager.DAL
{
    public abstract class _ALLCOMPLETEDSTUDENTSCOUNT : FirebirdSqlEntity
    {
        public _ALLCOMPLETEDSTUDENTSCOUNT() { QuerySource = "ALLCOMPLETEDSTUDENTSCOUNT"; MappingName = "ALLCOMPLETEDSTUDENTSCOUNT"; Dialect = 3; }
        /// <summary>
        /// Dropping the where clause first means the next query starts without earlier conditions.
        /// </summary>
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        public bool LoadAll() => Query.Load();
        protected class Parameters
        {
            public static FbParameter CLASSSESSIONID => new FbParameter("@CLASSSESSIONID", FbDbType.Integer, 0);
            public static FbParameter COMPLETEDSTUDENTS => new FbParameter("@COMPLETEDSTUDENTS", FbDbType.Integer, 0);
        }
        public class ColumnNames
        {
            public const string CLASSSESSIONID = "CLASSSESSIONID";
            public const string COMPLETEDSTUDENTS = "COMPLETEDSTUDENTS";
        }
        public virtual int CLASSSESSIONID { get => Getint(ColumnNames.CLASSSESSIONID); set => Setint(ColumnNames.CLASSSESSIONID, value); }
        public virtual int COMPLETEDSTUDENTS { get => Getint(ColumnNames.COMPLETEDSTUDENTS); set => Setint(ColumnNames.COMPLETEDSTUDENTS, value); }
        /// <summary>
        /// An empty string sets CLASSSESSIONID to null; any other text goes through SetintAsString
        /// and then into the typed property.
        /// </summary>
        public virtual string s_CLASSSESSIONID { get => GetintAsString(ColumnNames.CLASSSESSIONID); set { if (value == "") SetColumnNull(ColumnNames.CLASSSESSIONID); else CLASSSESSIONID = SetintAsString(ColumnNames.CLASSSESSIONID, value); } }
        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
            public WhereParameter CLASSSESSIONID => Cached(ColumnNames.CLASSSESSIONID, Parameters.CLASSSESSIONID);
            public WhereParameter COMPLETEDSTUDENTS => Cached(ColumnNames.COMPLETEDSTUDENTS, Parameters.COMPLETEDSTUDENTS);
        }
        public WhereClause Where => _whereClause ?? (_whereClause = new WhereClause(this));
        protected WhereClause _whereClause = null;
    }
}
