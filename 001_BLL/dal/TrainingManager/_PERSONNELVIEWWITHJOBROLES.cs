/*
 * Maps rows of the PERSONNELVIEWWITHJOBROLES source to a typed Firebird entity. Each column has a
 * name constant, a typed property that reads and writes through the base Get/Set helpers, and a
 * parameter factory that gives its Firebird type and size. Filters go through Where, which builds
 * one WhereClause per entity on first use; its column properties pair a ColumnNames key with a
 * fresh FbParameter. FlushData drops that clause, so the next Where starts from scratch.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using MyGeneration.dOOdads;
using TelreRo.Common.DAL;

namespace TelreRo.TrainingManager.DAL
{
    public abstract class _PERSONNELVIEWWITHJOBROLES : FirebirdSqlEntity
    {
        /// <summary>
        /// QuerySource and MappingName both name the view. Dialect 3 is the Firebird SQL dialect in
        /// which double-quoted identifiers are case-sensitive. The all-uppercase names here also
        /// match unquoted identifiers, which Firebird folds to uppercase.
        /// </summary>
        public _PERSONNELVIEWWITHJOBROLES() { QuerySource = "PERSONNELVIEWWITHJOBROLES"; MappingName = "PERSONNELVIEWWITHJOBROLES"; Dialect = 3; }
        /// <summary>
        /// The clause is cleared before the base flush, so the next read of Where builds a new
        /// WhereClause instead of keeping filters set before the flush.
        /// </summary>
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        /// <summary>
        /// Adds no filter of its own and returns the bool from Query.Load unchanged.
        /// </summary>
        public bool LoadAll() => Query.Load();
        /// <summary>
        /// Each member is an expression-bodied getter, so every read builds a new FbParameter and
        /// no instance is shared between uses. The third argument is the size: 0 for Integer and
        /// the character width for VarChar, e.g. 110 for DISPLAYNAME and 170 for
        /// DISPLAYNAMEANDNUMBER.
        /// </summary>
        protected class Parameters
        {
            public static FbParameter PERSONNELID => new FbParameter("@PERSONNELID", FbDbType.Integer, 0);
            public static FbParameter DISPLAYNAME => new FbParameter("@DISPLAYNAME", FbDbType.VarChar, 110);
            public static FbParameter DISPLAYNAMEANDNUMBER => new FbParameter("@DISPLAYNAMEANDNUMBER", FbDbType.VarChar, 170);
            public static FbParameter PERSONNELBARCODE => new FbParameter("@PERSONNELBARCODE", FbDbType.VarChar, 50);
            public static FbParameter EMAILADDRESS => new FbParameter("@EMAILADDRESS", FbDbType.VarChar, 255);
            public static FbParameter PERSONNELGROUPID => new FbParameter("@PERSONNELGROUPID", FbDbType.Integer, 0);
            public static FbParameter PERSONNELGROUPNAME => new FbParameter("@PERSONNELGROUPNAME", FbDbType.VarChar, 50);
            public static FbParameter SUPERVISOR_ID => new FbParameter("@SUPERVISOR_ID", FbDbType.Integer, 0);
            public static FbParameter SUPERVISOR => new FbParameter("@SUPERVISOR", FbDbType.VarChar, 110);
            public static FbParameter PERSONNELSTATUSID => new FbParameter("@PERSONNELSTATUSID", FbDbType.Integer, 0);
            public static FbParameter PERSONNELSTATUS => new FbParameter("@PERSONNELSTATUS", FbDbType.VarChar, 50);
            public static FbParameter JOBROLEID => new FbParameter("@JOBROLEID", FbDbType.Integer, 0);
            public static FbParameter JOBROLE => new FbParameter("@JOBROLE", FbDbType.VarChar, 50);
        }
        /// <summary>
        /// These strings are the keys that the typed properties, the s_ wrappers and the
        /// WhereClause all use to reach a column, so a renamed view column needs its constant
        /// changed here.
        /// </summary>
        public class ColumnNames
        {
            public const string PERSONNELID = "PERSONNELID";
            public const string DISPLAYNAME = "DISPLAYNAME";
            public const string DISPLAYNAMEANDNUMBER = "DISPLAYNAMEANDNUMBER";
            public const string PERSONNELBARCODE = "PERSONNELBARCODE";
            public const string EMAILADDRESS = "EMAILADDRESS";
            public const string PERSONNELGROUPID = "PERSONNELGROUPID";
            public const string PERSONNELGROUPNAME = "PERSONNELGROUPNAME";
            public const string SUPERVISOR_ID = "SUPERVISOR_ID";
            public const string SUPERVISOR = "SUPERVISOR";
            public const string PERSONNELSTATUSID = "PERSONNELSTATUSID";
            public const string PERSONNELSTATUS = "PERSONNELSTATUS";
            public const string JOBROLEID = "JOBROLEID";
            public const string JOBROLE = "JOBROLE";
        }
        /// <summary>
        /// Typed accessors forward to the base helper for their type, keyed by column name:
        /// Getint/Setint for int columns and Getstring/Setstring for text.
        /// </summary>
        public virtual int PERSONNELID { get => Getint(ColumnNames.PERSONNELID); set => Setint(ColumnNames.PERSONNELID, value); }
        public virtual string DISPLAYNAME { get => Getstring(ColumnNames.DISPLAYNAME); set => Setstring(ColumnNames.DISPLAYNAME, value); }
        public virtual string DISPLAYNAMEANDNUMBER { get => Getstring(ColumnNames.DISPLAYNAMEANDNUMBER); set => Setstring(ColumnNames.DISPLAYNAMEANDNUMBER, value); }
        public virtual string PERSONNELBARCODE { get => Getstring(ColumnNames.PERSONNELBARCODE); set => Setstring(ColumnNames.PERSONNELBARCODE, value); }
        public virtual string EMAILADDRESS { get => Getstring(ColumnNames.EMAILADDRESS); set => Setstring(ColumnNames.EMAILADDRESS, value); }
        public virtual int PERSONNELGROUPID { get => Getint(ColumnNames.PERSONNELGROUPID); set => Setint(ColumnNames.PERSONNELGROUPID, value); }
        public virtual string PERSONNELGROUPNAME { get => Getstring(ColumnNames.PERSONNELGROUPNAME); set => Setstring(ColumnNames.PERSONNELGROUPNAME, value); }
        public virtual int SUPERVISOR_ID { get => Getint(ColumnNames.SUPERVISOR_ID); set => Setint(ColumnNames.SUPERVISOR_ID, value); }
        public virtual string SUPERVISOR { get => Getstring(ColumnNames.SUPERVISOR); set => Setstring(ColumnNames.SUPERVISOR, value); }
        public virtual int PERSONNELSTATUSID { get => Getint(ColumnNames.PERSONNELSTATUSID); set => Setint(ColumnNames.PERSONNELSTATUSID, value); }
        public virtual string PERSONNELSTATUS { get => Getstring(ColumnNames.PERSONNELSTATUS); set => Setstring(ColumnNames.PERSONNELSTATUS, value); }
        public virtual int JOBROLEID { get => Getint(ColumnNames.JOBROLEID); set => Setint(ColumnNames.JOBROLEID, value); }
        public virtual string JOBROLE { get => Getstring(ColumnNames.JOBROLE); set => Setstring(ColumnNames.JOBROLE, value); }
        /// <summary>
        /// Setting "" marks the column null through SetColumnNull. Any other text, such as "42",
        /// goes through SetintAsString and then the typed setter, so the value is finally stored by
        /// Setint. A null string is not equal to "", so it takes the second branch.
        /// </summary>
        public virtual string s_PERSONNELID { get => GetintAsString(ColumnNames.PERSONNELID); set { if (value == "") SetColumnNull(ColumnNames.PERSONNELID); else PERSONNELID = SetintAsString(ColumnNames.PERSONNELID, value); } }
        /// <summary>
        /// Text columns need no conversion: "" nulls PERSONNELBARCODE and any other value is
        /// assigned as is. Only four columns in this view have an s_ wrapper: PERSONNELID,
        /// PERSONNELBARCODE, PERSONNELGROUPID and SUPERVISOR_ID.
        /// </summary>
        public virtual string s_PERSONNELBARCODE { get => GetstringAsString(ColumnNames.PERSONNELBARCODE); set { if (value == "") SetColumnNull(ColumnNames.PERSONNELBARCODE); else PERSONNELBARCODE = value; } }
        public virtual string s_PERSONNELGROUPID { get => GetintAsString(ColumnNames.PERSONNELGROUPID); set { if (value == "") SetColumnNull(ColumnNames.PERSONNELGROUPID); else PERSONNELGROUPID = SetintAsString(ColumnNames.PERSONNELGROUPID, value); } }
        public virtual string s_SUPERVISOR_ID { get => GetintAsString(ColumnNames.SUPERVISOR_ID); set { if (value == "") SetColumnNull(ColumnNames.SUPERVISOR_ID); else SUPERVISOR_ID = SetintAsString(ColumnNames.SUPERVISOR_ID, value); } }
        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
            /// <summary>
            /// Every read of TearOff makes a new TearOffWhereParameter over this clause. Its
            /// properties call Add on each read rather than going through Cached like the plain
            /// column properties.
            /// </summary>
            public TearOffWhereParameter TearOff => new TearOffWhereParameter(this);
            public class TearOffWhereParameter
            {
                private readonly WhereClause _clause;
                public TearOffWhereParameter(WhereClause clause) { _clause = clause; }
                /// <summary>
                /// Only PERSONNELID and PERSONNELGROUPID have tear-off accessors in this view.
                /// </summary>
                public WhereParameter PERSONNELID => _clause.Add(ColumnNames.PERSONNELID, Parameters.PERSONNELID);
                public WhereParameter PERSONNELGROUPID => _clause.Add(ColumnNames.PERSONNELGROUPID, Parameters.PERSONNELGROUPID);
            }
            /// <summary>
            /// Each column property hands its ColumnNames key and a new parameter from Parameters
            /// to Cached in WhereClauseBase.
            /// </summary>
            public WhereParameter PERSONNELID => Cached(ColumnNames.PERSONNELID, Parameters.PERSONNELID);
            public WhereParameter DISPLAYNAME => Cached(ColumnNames.DISPLAYNAME, Parameters.DISPLAYNAME);
            public WhereParameter DISPLAYNAMEANDNUMBER => Cached(ColumnNames.DISPLAYNAMEANDNUMBER, Parameters.DISPLAYNAMEANDNUMBER);
            public WhereParameter PERSONNELBARCODE => Cached(ColumnNames.PERSONNELBARCODE, Parameters.PERSONNELBARCODE);
            public WhereParameter EMAILADDRESS => Cached(ColumnNames.EMAILADDRESS, Parameters.EMAILADDRESS);
            public WhereParameter PERSONNELGROUPID => Cached(ColumnNames.PERSONNELGROUPID, Parameters.PERSONNELGROUPID);
            public WhereParameter PERSONNELGROUPNAME => Cached(ColumnNames.PERSONNELGROUPNAME, Parameters.PERSONNELGROUPNAME);
            public WhereParameter SUPERVISOR_ID => Cached(ColumnNames.SUPERVISOR_ID, Parameters.SUPERVISOR_ID);
            public WhereParameter SUPERVISOR => Cached(ColumnNames.SUPERVISOR, Parameters.SUPERVISOR);
            public WhereParameter PERSONNELSTATUSID => Cached(ColumnNames.PERSONNELSTATUSID, Parameters.PERSONNELSTATUSID);
            public WhereParameter PERSONNELSTATUS => Cached(ColumnNames.PERSONNELSTATUS, Parameters.PERSONNELSTATUS);
            public WhereParameter JOBROLEID => Cached(ColumnNames.JOBROLEID, Parameters.JOBROLEID);
            public WhereParameter JOBROLE => Cached(ColumnNames.JOBROLE, Parameters.JOBROLE);
        }
        /// <summary>
        /// Created on first read and then kept, so later reads return the same WhereClause until
        /// FlushData sets the field back to null.
        /// </summary>
        public WhereClause Where => _whereClause ?? (_whereClause = new WhereClause(this));
        protected WhereClause _whereClause = null;
    }
}
