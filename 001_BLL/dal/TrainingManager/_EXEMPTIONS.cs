/*
 * Maps rows of EXEMPTIONS onto an abstract typed entity whose mapped columns are just COURSEID and
 * PERSONNELID. It has the same parts as the other entities: name setup, typed accessors, an s_
 * string form, a lazily built Where clause that FlushData resets, and a TearOff that calls Add
 * directly.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using MyGeneration.dOOdads;
using TelreRo.Common.DAL;

namespace TelreRo.TrainingManager.DAL
{
    public abstract class _EXEMPTIONS : FirebirdSqlEntity
    {
        public _EXEMPTIONS() { QuerySource = "EXEMPTIONS"; MappingName = "EXEMPTIONS"; Dialect = 3; }
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        public bool LoadAll() => Query.Load();
        protected class Parameters
        {
            public static FbParameter COURSEID => new FbParameter("@COURSEID", FbDbType.Integer, 0);
            public static FbParameter PERSONNELID => new FbParameter("@PERSONNELID", FbDbType.Integer, 0);
        }
        public class ColumnNames
        {
            public const string COURSEID = "COURSEID";
            public const string PERSONNELID = "PERSONNELID";
        }
        public virtual int COURSEID { get => Getint(ColumnNames.COURSEID); set => Setint(ColumnNames.COURSEID, value); }
        public virtual int PERSONNELID { get => Getint(ColumnNames.PERSONNELID); set => Setint(ColumnNames.PERSONNELID, value); }
        /// <summary>
        /// Only PERSONNELID gets a string form: "" stores NULL, and other text goes through
        /// SetintAsString and then the PERSONNELID setter. COURSEID has to be set as an int.
        /// </summary>
        public virtual string s_PERSONNELID { get => GetintAsString(ColumnNames.PERSONNELID); set { if (value == "") SetColumnNull(ColumnNames.PERSONNELID); else PERSONNELID = SetintAsString(ColumnNames.PERSONNELID, value); } }
        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
            public TearOffWhereParameter TearOff => new TearOffWhereParameter(this);
            public class TearOffWhereParameter
            {
                private readonly WhereClause _clause;
                public TearOffWhereParameter(WhereClause clause) { _clause = clause; }
                /// <summary>
                /// Each read calls Add again on the bound clause, unlike the Cached properties
                /// below.
                /// </summary>
                public WhereParameter COURSEID => _clause.Add(ColumnNames.COURSEID, Parameters.COURSEID);
                public WhereParameter PERSONNELID => _clause.Add(ColumnNames.PERSONNELID, Parameters.PERSONNELID);
            }
            public WhereParameter COURSEID => Cached(ColumnNames.COURSEID, Parameters.COURSEID);
            public WhereParameter PERSONNELID => Cached(ColumnNames.PERSONNELID, Parameters.PERSONNELID);
        }
        /// <summary>
        /// Created on the first read and cleared by FlushData.
        /// </summary>
        public WhereClause Where => _whereClause ?? (_whereClause = new WhereClause(this));
        protected WhereClause _whereClause = null;
    }
}
