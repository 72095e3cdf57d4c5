/*
 * Gives typed access to the rows of REQUIREDCOURSES_BYJOBROLE through a dOOdads entity on Firebird
 * dialect 3. Each property reads or writes its column by the name held in ColumnNames. The same
 * names key the filter conditions built through Where, whose values travel in FbParameter objects
 * from Parameters that carry the Firebird type and size. The where clause is made on first use and
 * dropped by FlushData, so its conditions last until the next flush. The class is abstract with
 * virtual members, so callers work through a derived type.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using MyGeneration.dOOdads;
using TelreRo.Common.DAL;

namespace TelreRo.TrainingManager.DAL
{
    public abstract class _REQUIREDCOURSES_BYJOBROLE : FirebirdSqlEntity
    {
        public _REQUIREDCOURSES_BYJOBROLE() { QuerySource = "REQUIREDCOURSES_BYJOBROLE"; MappingName = "REQUIREDCOURSES_BYJOBROLE"; Dialect = 3; }
        /// <summary>
        /// The field is cleared before the base flush so that the next read of Where builds a new,
        /// empty clause instead of returning the one still holding earlier conditions.
        /// </summary>
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        /// <summary>
        /// No lookup by key is defined, so LoadAll is the one load method declared here; it returns
        /// whatever the inherited Query.Load reports.
        /// </summary>
        public bool LoadAll() => Query.Load();
        /// <summary>
        /// Each member is a static expression-bodied getter, so every read builds a new FbParameter
        /// and no instance is shared between filters. Integer and timestamp parameters pass size 0,
        /// and the VarChar ones pass 20 and 50.
        /// </summary>
        protected class Parameters
        {
            public static FbParameter TRAININGTEMPLATEITEMID => new FbParameter("@TRAININGTEMPLATEITEMID", FbDbType.Integer, 0);
            public static FbParameter REQID => new FbParameter("@REQID", FbDbType.Integer, 0);
            public static FbParameter REQTYPE => new FbParameter("@REQTYPE", FbDbType.VarChar, 20);
            public static FbParameter REQNAME => new FbParameter("@REQNAME", FbDbType.VarChar, 50);
            public static FbParameter COURSEID => new FbParameter("@COURSEID", FbDbType.Integer, 0);
            public static FbParameter PERSONNELID => new FbParameter("@PERSONNELID", FbDbType.Integer, 0);
            public static FbParameter DATECREATED => new FbParameter("@DATECREATED", FbDbType.TimeStamp, 0);
            public static FbParameter DATEUPDATED => new FbParameter("@DATEUPDATED", FbDbType.TimeStamp, 0);
        }
        public class ColumnNames
        {
            public const string TRAININGTEMPLATEITEMID = "TRAININGTEMPLATEITEMID";
            public const string REQID = "REQID";
            public const string REQTYPE = "REQTYPE";
            public const string REQNAME = "REQNAME";
            public const string COURSEID = "COURSEID";
            public const string PERSONNELID = "PERSONNELID";
            public const string DATECREATED = "DATECREATED";
            public const string DATEUPDATED = "DATEUPDATED";
        }
        public virtual int TRAININGTEMPLATEITEMID { get => Getint(ColumnNames.TRAININGTEMPLATEITEMID); set => Setint(ColumnNames.TRAININGTEMPLATEITEMID, value); }
        public virtual int REQID { get => Getint(ColumnNames.REQID); set => Setint(ColumnNames.REQID, value); }
        public virtual string REQTYPE { get => Getstring(ColumnNames.REQTYPE); set => Setstring(ColumnNames.REQTYPE, value); }
        public virtual string REQNAME { get => Getstring(ColumnNames.REQNAME); set => Setstring(ColumnNames.REQNAME, value); }
        public virtual int COURSEID { get => Getint(ColumnNames.COURSEID); set => Setint(ColumnNames.COURSEID, value); }
        public virtual int PERSONNELID { get => Getint(ColumnNames.PERSONNELID); set => Setint(ColumnNames.PERSONNELID, value); }
        public virtual DateTime DATECREATED { get => GetDateTime(ColumnNames.DATECREATED); set => SetDateTime(ColumnNames.DATECREATED, value); }
        public virtual DateTime DATEUPDATED { get => GetDateTime(ColumnNames.DATEUPDATED); set => SetDateTime(ColumnNames.DATEUPDATED, value); }
        /// <summary>
        /// Only the exact empty string stores NULL in PERSONNELID. Any other text, a single space
        /// included, goes to SetintAsString with the column name, and the result is written through
        /// the typed PERSONNELID setter.
        /// </summary>
        public virtual string s_PERSONNELID { get => GetintAsString(ColumnNames.PERSONNELID); set { if (value == "") SetColumnNull(ColumnNames.PERSONNELID); else PERSONNELID = SetintAsString(ColumnNames.PERSONNELID, value); } }
        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
            /// <summary>
            /// Each read builds a new TearOffWhereParameter over this same clause. Its properties
            /// call Add with a fresh parameter on every access instead of going through Cached as
            /// the properties below do; only REQNAME, COURSEID and PERSONNELID have this route.
            /// </summary>
            public TearOffWhereParameter TearOff => new TearOffWhereParameter(this);
            public class TearOffWhereParameter
            {
                private readonly WhereClause _clause;
                public TearOffWhereParameter(WhereClause clause) { _clause = clause; }
                public WhereParameter REQNAME => _clause.Add(ColumnNames.REQNAME, Parameters.REQNAME);
                public WhereParameter COURSEID => _clause.Add(ColumnNames.COURSEID, Parameters.COURSEID);
                public WhereParameter PERSONNELID => _clause.Add(ColumnNames.PERSONNELID, Parameters.PERSONNELID);
            }
            public WhereParameter TRAININGTEMPLATEITEMID => Cached(ColumnNames.TRAININGTEMPLATEITEMID, Parameters.TRAININGTEMPLATEITEMID);
            public WhereParameter REQID => Cached(ColumnNames.REQID, Parameters.REQID);
            public WhereParameter REQTYPE => Cached(ColumnNames.REQTYPE, Parameters.REQTYPE);
            public WhereParameter REQNAME => Cached(ColumnNames.REQNAME, Parameters.REQNAME);
            public WhereParameter COURSEID => Cached(ColumnNames.COURSEID, Parameters.COURSEID);
            public WhereParameter PERSONNELID => Cached(ColumnNames.PERSONNELID, Parameters.PERSONNELID);
            public WhereParameter DATECREATED => Cached(ColumnNames.DATECREATED, Parameters.DATECREATED);
            public WhereParameter DATEUPDATED => Cached(ColumnNames.DATEUPDATED, Parameters.DATEUPDATED);
        }
        /// <summary>
        /// The clause is created on first access and bound to this entity, then returned unchanged
        /// on later reads until FlushData sets the field back to null.
        /// </summary>
        public WhereClause Where => _whereClause ?? (_whereClause = new WhereClause(this));
        protected WhereClause _whereClause = null;
    }
}
