/*
 * Maps rows of the PERSONNELVIEWWITHSYSTEMROLES source to a typed Firebird entity. Each row has a
 * SYSTEMROLEID/SYSTEMROLE pair alongside personnel, group and status columns and a LOGINNAME.
 * Column names, typed properties and parameter factories line up one to one. Where lazily builds a
 * single WhereClause whose column properties combine a ColumnNames key with a new FbParameter.
 * FlushData discards that clause, so earlier filters do not carry over.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using MyGeneration.dOOdads;
using TelreRo.Common.DAL;

namespace TelreRo.TrainingManager.DAL
{
    /// <summary>
    /// Abstract, so it is used through a subclass, which may override any of the virtual column
    /// properties.
    /// </summary>
    public abstract class _PERSONNELVIEWWITHSYSTEMROLES : FirebirdSqlEntity
    {
        /// <summary>
        /// QuerySource and MappingName both point at the view. Dialect 3 selects the Firebird
        /// dialect with case-sensitive quoted identifiers.
        /// </summary>
        public _PERSONNELVIEWWITHSYSTEMROLES() { QuerySource = "PERSONNELVIEWWITHSYSTEMROLES"; MappingName = "PERSONNELVIEWWITHSYSTEMROLES"; Dialect = 3; }
        /// <summary>
        /// Nulling the field first means the next read of Where creates a new clause instead of
        /// returning the one built before the flush.
        /// </summary>
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        /// <summary>
        /// Returns the result of Query.Load as is.
        /// </summary>
        public bool LoadAll() => Query.Load();
        /// <summary>
        /// Integer parameters use size 0. VarChar widths here run from 50 up to 2000 characters,
        /// and each read of a member builds a new FbParameter.
        /// </summary>
        protected class Parameters
        {
            public static FbParameter PERSONNELID => new FbParameter("@PERSONNELID", FbDbType.Integer, 0);
            public static FbParameter DISPLAYNAME => new FbParameter("@DISPLAYNAME", FbDbType.VarChar, 110);
            public static FbParameter DISPLAYNAMEANDNUMBER => new FbParameter("@DISPLAYNAMEANDNUMBER", FbDbType.VarChar, 170);
            public static FbParameter PERSONNELBARCODE => new FbParameter("@PERSONNELBARCODE", FbDbType.VarChar, 50);
            public static FbParameter LOGINNAME => new FbParameter("@LOGINNAME", FbDbType.VarChar, 50);
            public static FbParameter PERSONNELGROUPID => new FbParameter("@PERSONNELGROUPID", FbDbType.Integer, 0);
            public static FbParameter PERSONNELGROUPNAME => new FbParameter("@PERSONNELGROUPNAME", FbDbType.VarChar, 50);
            /// <summary>
            /// JOBROLEIDS is a single VarChar of up to 2000 characters rather than an integer key,
            /// so a filter on it carries a text value, not one role id.
            /// </summary>
            public static FbParameter JOBROLEIDS => new FbParameter("@JOBROLEIDS", FbDbType.VarChar, 2000);
            public static FbParameter PERSONNELSTATUSID => new FbParameter("@PERSONNELSTATUSID", FbDbType.Integer, 0);
            public static FbParameter PERSONNELSTATUS => new FbParameter("@PERSONNELSTATUS", FbDbType.VarChar, 50);
            public static FbParameter SYSTEMROLEID => new FbParameter("@SYSTEMROLEID", FbDbType.Integer, 0);
            public static FbParameter SYSTEMROLE => new FbParameter("@SYSTEMROLE", FbDbType.VarChar, 50);
        }
        /// <summary>
        /// Each constant is the exact column name and the key passed to the Get/Set helpers and to
        /// Cached.
        /// </summary>
        public class ColumnNames
        {
            public const string PERSONNELID = "PERSONNELID";
            public const string DISPLAYNAME = "DISPLAYNAME";
            public const string DISPLAYNAMEANDNUMBER = "DISPLAYNAMEANDNUMBER";
            public const string PERSONNELBARCODE = "PERSONNELBARCODE";
            public const string LOGINNAME = "LOGINNAME";
            public const string PERSONNELGROUPID = "PERSONNELGROUPID";
            public const string PERSONNELGROUPNAME = "PERSONNELGROUPNAME";
            public const string JOBROLEIDS = "JOBROLEIDS";
            public const string PERSONNELSTATUSID = "PERSONNELSTATUSID";
            public const string PERSONNELSTATUS = "PERSONNELSTATUS";
            public const string SYSTEMROLEID = "SYSTEMROLEID";
            public const string SYSTEMROLE = "SYSTEMROLE";
        }
        public virtual int PERSONNELID { get => Getint(ColumnNames.PERSONNELID); set => Setint(ColumnNames.PERSONNELID, value); }
        public virtual string DISPLAYNAME { get => Getstring(ColumnNames.DISPLAYNAME); set => Setstring(ColumnNames.DISPLAYNAME, value); }
        public virtual string DISPLAYNAMEANDNUMBER { get => Getstring(ColumnNames.DISPLAYNAMEANDNUMBER); set => Setstring(ColumnNames.DISPLAYNAMEANDNUMBER, value); }
        public virtual string PERSONNELBARCODE { get => Getstring(ColumnNames.PERSONNELBARCODE); set => Setstring(ColumnNames.PERSONNELBARCODE, value); }
        public virtual string LOGINNAME { get => Getstring(ColumnNames.LOGINNAME); set => Setstring(ColumnNames.LOGINNAME, value); }
        public virtual int PERSONNELGROUPID { get => Getint(ColumnNames.PERSONNELGROUPID); set => Setint(ColumnNames.PERSONNELGROUPID, value); }
        public virtual string PERSONNELGROUPNAME { get => Getstring(ColumnNames.PERSONNELGROUPNAME); set => Setstring(ColumnNames.PERSONNELGROUPNAME, value); }
        /// <summary>
        /// JOBROLEIDS is exposed only as a string, and nothing in this class splits it into ids.
        /// </summary>
        public virtual string JOBROLEIDS { get => Getstring(ColumnNames.JOBROLEIDS); set => Setstring(ColumnNames.JOBROLEIDS, value); }
        public virtual int PERSONNELSTATUSID { get => Getint(ColumnNames.PERSONNELSTATUSID); set => Setint(ColumnNames.PERSONNELSTATUSID, value); }
        public virtual string PERSONNELSTATUS { get => Getstring(ColumnNames.PERSONNELSTATUS); set => Setstring(ColumnNames.PERSONNELSTATUS, value); }
        public virtual int SYSTEMROLEID { get => Getint(ColumnNames.SYSTEMROLEID); set => Setint(ColumnNames.SYSTEMROLEID, value); }
        public virtual string SYSTEMROLE { get => Getstring(ColumnNames.SYSTEMROLE); set => Setstring(ColumnNames.SYSTEMROLE, value); }
        /// <summary>
        /// Setting "" nulls the column. Other text is converted by SetintAsString, so "15" ends up
        /// stored through Setint. A null string fails the "" test and takes the conversion branch.
        /// </summary>
        public virtual string s_PERSONNELID { get => GetintAsString(ColumnNames.PERSONNELID); set { if (value == "") SetColumnNull(ColumnNames.PERSONNELID); else PERSONNELID = SetintAsString(ColumnNames.PERSONNELID, value); } }
        public virtual string s_PERSONNELBARCODE { get => GetstringAsString(ColumnNames.PERSONNELBARCODE); set { if (value == "") SetColumnNull(ColumnNames.PERSONNELBARCODE); else PERSONNELBARCODE = value; } }
        /// <summary>
        /// LOGINNAME has a string wrapper here, as do PERSONNELID, PERSONNELBARCODE and
        /// PERSONNELGROUPID. SYSTEMROLEID and the status columns have none.
        /// </summary>
        public virtual string s_LOGINNAME { get => GetstringAsString(ColumnNames.LOGINNAME); set { if (value == "") SetColumnNull(ColumnNames.LOGINNAME); else LOGINNAME = value; } }
        public virtual string s_PERSONNELGROUPID { get => GetintAsString(ColumnNames.PERSONNELGROUPID); set { if (value == "") SetColumnNull(ColumnNames.PERSONNELGROUPID); else PERSONNELGROUPID = SetintAsString(ColumnNames.PERSONNELGROUPID, value); } }
        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
            /// <summary>
            /// Each read returns a new tear-off over this clause. Its properties call Add every
            /// time they are read, whereas the plain properties below go through Cached.
            /// </summary>
            public TearOffWhereParameter TearOff => new TearOffWhereParameter(this);
            public class TearOffWhereParameter
            {
                private readonly WhereClause _clause;
                public TearOffWhereParameter(WhereClause clause) { _clause = clause; }
                /// <summary>
                /// Only PERSONNELID and PERSONNELGROUPID can be torn off in this view.
                /// </summary>
                public WhereParameter PERSONNELID => _clause.Add(ColumnNames.PERSONNELID, Parameters.PERSONNELID);
                public WhereParameter PERSONNELGROUPID => _clause.Add(ColumnNames.PERSONNELGROUPID, Parameters.PERSONNELGROUPID);
            }
            public WhereParameter PERSONNELID => Cached(ColumnNames.PERSONNELID, Parameters.PERSONNELID);
            public WhereParameter DISPLAYNAME => Cached(ColumnNames.DISPLAYNAME, Parameters.DISPLAYNAME);
            public WhereParameter DISPLAYNAMEANDNUMBER => Cached(ColumnNames.DISPLAYNAMEANDNUMBER, Parameters.DISPLAYNAMEANDNUMBER);
            public WhereParameter PERSONNELBARCODE => Cached(ColumnNames.PERSONNELBARCODE, Parameters.PERSONNELBARCODE);
            public WhereParameter LOGINNAME => Cached(ColumnNames.LOGINNAME, Parameters.LOGINNAME);
            public WhereParameter PERSONNELGROUPID => Cached(ColumnNames.PERSONNELGROUPID, Parameters.PERSONNELGROUPID);
            public WhereParameter PERSONNELGROUPNAME => Cached(ColumnNames.PERSONNELGROUPNAME, Parameters.PERSONNELGROUPNAME);
            public WhereParameter JOBROLEIDS => Cached(ColumnNames.JOBROLEIDS, Parameters.JOBROLEIDS);
            public WhereParameter PERSONNELSTATUSID => Cached(ColumnNames.PERSONNELSTATUSID, Parameters.PERSONNELSTATUSID);
            public WhereParameter PERSONNELSTATUS => Cached(ColumnNames.PERSONNELSTATUS, Parameters.PERSONNELSTATUS);
            public WhereParameter SYSTEMROLEID => Cached(ColumnNames.SYSTEMROLEID, Parameters.SYSTEMROLEID);
            public WhereParameter SYSTEMROLE => Cached(ColumnNames.SYSTEMROLE, Parameters.SYSTEMROLE);
        }
        /// <summary>
        /// Built on first read and then reused. FlushData is the only place in this class that sets
        /// the field back to null.
        /// </summary>
        public WhereClause Where => _whereClause ?? (_whereClause = new WhereClause(this));
        /// <summary>
        /// Starts null, so no clause exists until Where is first read.
        /// </summary>
        protected WhereClause _whereClause = null;
    }
}
