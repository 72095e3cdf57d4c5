/*
 * Reads PERSONNELVIEW rows into typed properties and builds a filter parameter for each of its
 * twenty columns. The columns cover names, contact fields, group, supervisor, status, two flag
 * columns and creation and update timestamps. LoadAll is the only loader declared. Some columns
 * get string forms where an exact empty string sets a database null, and WhereClause offers a
 * TearOff route through Add for PERSONNELID and PERSONNELGROUPID. Where holds one WhereClause
 * until FlushData clears it, and any change to a column must be repeated across Parameters,
 * ColumnNames, the property and the WhereClause member.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using MyGeneration.dOOdads;
using TelreRo.Common.DAL;

namespace TelreRo.TrainingManager.DAL
{
    /// <summary>
    /// Abstract, so callers need a concrete subclass; every accessor is virtual for that subclass
    /// to override.
    /// </summary>
    public abstract class _PERSONNELVIEW : FirebirdSqlEntity
    {
        /// <summary>
        /// PERSONNELVIEW is both query source and mapping name, with Dialect set to 3.
        /// </summary>
        public _PERSONNELVIEW() { QuerySource = "PERSONNELVIEW"; MappingName = "PERSONNELVIEW"; Dialect = 3; }
        /// <summary>
        /// Nulling _whereClause before the base flush stops filters from a previous use leaking
        /// into the next Where read.
        /// </summary>
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        /// <summary>
        /// The only load method declared; this view has no LoadByPrimaryKey.
        /// </summary>
        public bool LoadAll() => Query.Load();
        protected class Parameters
        {
            public static FbParameter PERSONNELID => new FbParameter("@PERSONNELID", FbDbType.Integer, 0);
            /// <summary>
            /// DISPLAYNAME allows 110 characters and DISPLAYNAMEANDNUMBER 170, both wider than the
            /// 50-character name columns below.
            /// </summary>
            public static FbParameter DISPLAYNAME => new FbParameter("@DISPLAYNAME", FbDbType.VarChar, 110);
            public static FbParameter DISPLAYNAMEANDNUMBER => new FbParameter("@DISPLAYNAMEANDNUMBER", FbDbType.VarChar, 170);
            public static FbParameter FIRSTNAME => new FbParameter("@FIRSTNAME", FbDbType.VarChar, 50);
            public static FbParameter LASTNAME => new FbParameter("@LASTNAME", FbDbType.VarChar, 50);
            public static FbParameter PERSONNELBARCODE => new FbParameter("@PERSONNELBARCODE", FbDbType.VarChar, 50);
            public static FbParameter LOGINNAME => new FbParameter("@LOGINNAME", FbDbType.VarChar, 50);
            public static FbParameter EMAILADDRESS => new FbParameter("@EMAILADDRESS", FbDbType.VarChar, 255);
            public static FbParameter PHONENUMBER => new FbParameter("@PHONENUMBER", FbDbType.VarChar, 50);
            /// <summary>
            /// JOBROLESUMMARY is the widest text column at 4000 characters.
            /// </summary>
            public static FbParameter JOBROLESUMMARY => new FbParameter("@JOBROLESUMMARY", FbDbType.VarChar, 4000);
            public static FbParameter PERSONNELGROUPNAME => new FbParameter("@PERSONNELGROUPNAME", FbDbType.VarChar, 50);
            /// <summary>
            /// Group, supervisor and status each appear as an Integer ID and a separate VarChar
            /// text column, and both must be kept when changing either one.
            /// </summary>
            public static FbParameter PERSONNELGROUPID => new FbParameter("@PERSONNELGROUPID", FbDbType.Integer, 0);
            public static FbParameter SUPERVISOR_ID => new FbParameter("@SUPERVISOR_ID", FbDbType.Integer, 0);
            public static FbParameter SUPERVISOR => new FbParameter("@SUPERVISOR", FbDbType.VarChar, 110);
            public static FbParameter PERSONNELSTATUSID => new FbParameter("@PERSONNELSTATUSID", FbDbType.Integer, 0);
            public static FbParameter PERSONNELSTATUS => new FbParameter("@PERSONNELSTATUS", FbDbType.VarChar, 50);
            /// <summary>
            /// ISSUPERVISOR and ISTRAINER are VarChar with size 3, not SmallInt, so they are
            /// handled as strings.
            /// </summary>
            public static FbParameter ISSUPERVISOR => new FbParameter("@ISSUPERVISOR", FbDbType.VarChar, 3);
            public static FbParameter ISTRAINER => new FbParameter("@ISTRAINER", FbDbType.VarChar, 3);
            /// <summary>
            /// Both timestamps use TimeStamp with size 0 and pair with DateTime properties.
            /// </summary>
            public static FbParameter DATECREATED => new FbParameter("@DATECREATED", FbDbType.TimeStamp, 0);
            public static FbParameter DATEUPDATED => new FbParameter("@DATEUPDATED", FbDbType.TimeStamp, 0);
        }
        public class ColumnNames
        {
            /// <summary>
            /// The constants are upper-case to match the view's column names, which the base
            /// accessors look up by these exact strings.
            /// </summary>
            public const string PERSONNELID = "PERSONNELID";
            public const string DISPLAYNAME = "DISPLAYNAME";
            public const string DISPLAYNAMEANDNUMBER = "DISPLAYNAMEANDNUMBER";
            public const string FIRSTNAME = "FIRSTNAME";
            public const string LASTNAME = "LASTNAME";
            public const string PERSONNELBARCODE = "PERSONNELBARCODE";
            public const string LOGINNAME = "LOGINNAME";
            public const string EMAILADDRESS = "EMAILADDRESS";
            public const string PHONENUMBER = "PHONENUMBER";
            public const string JOBROLESUMMARY = "JOBROLESUMMARY";
            public const string PERSONNELGROUPNAME = "PERSONNELGROUPNAME";
            public const string PERSONNELGROUPID = "PERSONNELGROUPID";
            public const string SUPERVISOR_ID = "SUPERVISOR_ID";
            public const string SUPERVISOR = "SUPERVISOR";
            public const string PERSONNELSTATUSID = "PERSONNELSTATUSID";
            public const string PERSONNELSTATUS = "PERSONNELSTATUS";
            public const string ISSUPERVISOR = "ISSUPERVISOR";
            public const string ISTRAINER = "ISTRAINER";
            public const string DATECREATED = "DATECREATED";
            public const string DATEUPDATED = "DATEUPDATED";
        }
        /// <summary>
        /// Read and written as an int; s_PERSONNELID below gives the string form.
        /// </summary>
        public virtual int PERSONNELID { get => Getint(ColumnNames.PERSONNELID); set => Setint(ColumnNames.PERSONNELID, value); }
        public virtual string DISPLAYNAME { get => Getstring(ColumnNames.DISPLAYNAME); set => Setstring(ColumnNames.DISPLAYNAME, value); }
        public virtual string DISPLAYNAMEANDNUMBER { get => Getstring(ColumnNames.DISPLAYNAMEANDNUMBER); set => Setstring(ColumnNames.DISPLAYNAMEANDNUMBER, value); }
        public virtual string FIRSTNAME { get => Getstring(ColumnNames.FIRSTNAME); set => Setstring(ColumnNames.FIRSTNAME, value); }
        public virtual string LASTNAME { get => Getstring(ColumnNames.LASTNAME); set => Setstring(ColumnNames.LASTNAME, value); }
        public virtual string PERSONNELBARCODE { get => Getstring(ColumnNames.PERSONNELBARCODE); set => Setstring(ColumnNames.PERSONNELBARCODE, value); }
        public virtual string LOGINNAME { get => Getstring(ColumnNames.LOGINNAME); set => Setstring(ColumnNames.LOGINNAME, value); }
        public virtual string EMAILADDRESS { get => Getstring(ColumnNames.EMAILADDRESS); set => Setstring(ColumnNames.EMAILADDRESS, value); }
        public virtual string PHONENUMBER { get => Getstring(ColumnNames.PHONENUMBER); set => Setstring(ColumnNames.PHONENUMBER, value); }
        public virtual string JOBROLESUMMARY { get => Getstring(ColumnNames.JOBROLESUMMARY); set => Setstring(ColumnNames.JOBROLESUMMARY, value); }
        public virtual string PERSONNELGROUPNAME { get => Getstring(ColumnNames.PERSONNELGROUPNAME); set => Setstring(ColumnNames.PERSONNELGROUPNAME, value); }
        public virtual int PERSONNELGROUPID { get => Getint(ColumnNames.PERSONNELGROUPID); set => Setint(ColumnNames.PERSONNELGROUPID, value); }
        /// <summary>
        /// SUPERVISOR_ID is the integer column and SUPERVISOR the text column; they are separate
        /// values with no link kept here.
        /// </summary>
        public virtual int SUPERVISOR_ID { get => Getint(ColumnNames.SUPERVISOR_ID); set => Setint(ColumnNames.SUPERVISOR_ID, value); }
        public virtual string SUPERVISOR { get => Getstring(ColumnNames.SUPERVISOR); set => Setstring(ColumnNames.SUPERVISOR, value); }
        public virtual int PERSONNELSTATUSID { get => Getint(ColumnNames.PERSONNELSTATUSID); set => Setint(ColumnNames.PERSONNELSTATUSID, value); }
        public virtual string PERSONNELSTATUS { get => Getstring(ColumnNames.PERSONNELSTATUS); set => Setstring(ColumnNames.PERSONNELSTATUS, value); }
        /// <summary>
        /// Both flag columns come back as strings through Getstring, not as bool or short.
        /// </summary>
        public virtual string ISSUPERVISOR { get => Getstring(ColumnNames.ISSUPERVISOR); set => Setstring(ColumnNames.ISSUPERVISOR, value); }
        public virtual string ISTRAINER { get => Getstring(ColumnNames.ISTRAINER); set => Setstring(ColumnNames.ISTRAINER, value); }
        /// <summary>
        /// DATECREATED and DATEUPDATED are read and written through GetDateTime and SetDateTime.
        /// </summary>
        public virtual DateTime DATECREATED { get => GetDateTime(ColumnNames.DATECREATED); set => SetDateTime(ColumnNames.DATECREATED, value); }
        public virtual DateTime DATEUPDATED { get => GetDateTime(ColumnNames.DATEUPDATED); set => SetDateTime(ColumnNames.DATEUPDATED, value); }
        /// <summary>
        /// An exact "" sets PERSONNELID to null. Any other value, including null, is converted by
        /// SetintAsString and stored through PERSONNELID, so "15" ends in the int setter.
        /// </summary>
        public virtual string s_PERSONNELID { get => GetintAsString(ColumnNames.PERSONNELID); set { if (value == "") SetColumnNull(ColumnNames.PERSONNELID); else PERSONNELID = SetintAsString(ColumnNames.PERSONNELID, value); } }
        /// <summary>
        /// For text columns the getter uses GetstringAsString. The setter maps "" to null and
        /// otherwise assigns the value unchanged through FIRSTNAME, with no conversion step.
        /// </summary>
        public virtual string s_FIRSTNAME { get => GetstringAsString(ColumnNames.FIRSTNAME); set { if (value == "") SetColumnNull(ColumnNames.FIRSTNAME); else FIRSTNAME = value; } }
        /// <summary>
        /// Same rule for LASTNAME: an empty string becomes null and anything else is stored as
        /// given.
        /// </summary>
        public virtual string s_LASTNAME { get => GetstringAsString(ColumnNames.LASTNAME); set { if (value == "") SetColumnNull(ColumnNames.LASTNAME); else LASTNAME = value; } }
        /// <summary>
        /// PERSONNELBARCODE follows the same empty-to-null rule as the other text string forms.
        /// </summary>
        public virtual string s_PERSONNELBARCODE { get => GetstringAsString(ColumnNames.PERSONNELBARCODE); set { if (value == "") SetColumnNull(ColumnNames.PERSONNELBARCODE); else PERSONNELBARCODE = value; } }
        /// <summary>
        /// LOGINNAME also maps an exact empty string to a database null.
        /// </summary>
        public virtual string s_LOGINNAME { get => GetstringAsString(ColumnNames.LOGINNAME); set { if (value == "") SetColumnNull(ColumnNames.LOGINNAME); else LOGINNAME = value; } }
        /// <summary>
        /// Integer string form: "" nulls PERSONNELGROUPID, and other values go through
        /// SetintAsString before reaching the int setter.
        /// </summary>
        public virtual string s_PERSONNELGROUPID { get => GetintAsString(ColumnNames.PERSONNELGROUPID); set { if (value == "") SetColumnNull(ColumnNames.PERSONNELGROUPID); else PERSONNELGROUPID = SetintAsString(ColumnNames.PERSONNELGROUPID, value); } }
        /// <summary>
        /// SUPERVISOR_ID uses the same integer rule; the text SUPERVISOR column has no string form.
        /// </summary>
        public virtual string s_SUPERVISOR_ID { get => GetintAsString(ColumnNames.SUPERVISOR_ID); set { if (value == "") SetColumnNull(ColumnNames.SUPERVISOR_ID); else SUPERVISOR_ID = SetintAsString(ColumnNames.SUPERVISOR_ID, value); } }
        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
            /// <summary>
            /// Each read constructs a new TearOffWhereParameter that holds only this clause.
            /// </summary>
            public TearOffWhereParameter TearOff => new TearOffWhereParameter(this);
            public class TearOffWhereParameter
            {
                private readonly WhereClause _clause;
                public TearOffWhereParameter(WhereClause clause) { _clause = clause; }
                /// <summary>
                /// PERSONNELID here calls _clause.Add on every read rather than going through
                /// Cached like the member below.
                /// </summary>
                public WhereParameter PERSONNELID => _clause.Add(ColumnNames.PERSONNELID, Parameters.PERSONNELID);
                /// <summary>
                /// PERSONNELGROUPID is the only other column with an Add route.
                /// </summary>
                public WhereParameter PERSONNELGROUPID => _clause.Add(ColumnNames.PERSONNELGROUPID, Parameters.PERSONNELGROUPID);
            }
            /// <summary>
            /// The standard members hand each column name and a new FbParameter to Cached on the
            /// base clause.
            /// </summary>
            public WhereParameter PERSONNELID => Cached(ColumnNames.PERSONNELID, Parameters.PERSONNELID);
            public WhereParameter DISPLAYNAME => Cached(ColumnNames.DISPLAYNAME, Parameters.DISPLAYNAME);
            public WhereParameter DISPLAYNAMEANDNUMBER => Cached(ColumnNames.DISPLAYNAMEANDNUMBER, Parameters.DISPLAYNAMEANDNUMBER);
            public WhereParameter FIRSTNAME => Cached(ColumnNames.FIRSTNAME, Parameters.FIRSTNAME);
            public WhereParameter LASTNAME => Cached(ColumnNames.LASTNAME, Parameters.LASTNAME);
            public WhereParameter PERSONNELBARCODE => Cached(ColumnNames.PERSONNELBARCODE, Parameters.PERSONNELBARCODE);
            public WhereParameter LOGINNAME => Cached(ColumnNames.LOGINNAME, Parameters.LOGINNAME);
            public WhereParameter EMAILADDRESS => Cached(ColumnNames.EMAILADDRESS, Parameters.EMAILADDRESS);
            public WhereParameter PHONENUMBER => Cached(ColumnNames.PHONENUMBER, Parameters.PHONENUMBER);
            public WhereParameter JOBROLESUMMARY => Cached(ColumnNames.JOBROLESUMMARY, Parameters.JOBROLESUMMARY);
            public WhereParameter PERSONNELGROUPNAME => Cached(ColumnNames.PERSONNELGROUPNAME, Parameters.PERSONNELGROUPNAME);
            public WhereParameter PERSONNELGROUPID => Cached(ColumnNames.PERSONNELGROUPID, Parameters.PERSONNELGROUPID);
            public WhereParameter SUPERVISOR_ID => Cached(ColumnNames.SUPERVISOR_ID, Parameters.SUPERVISOR_ID);
            public WhereParameter SUPERVISOR => Cached(ColumnNames.SUPERVISOR, Parameters.SUPERVISOR);
            public WhereParameter PERSONNELSTATUSID => Cached(ColumnNames.PERSONNELSTATUSID, Parameters.PERSONNELSTATUSID);
            public WhereParameter PERSONNELSTATUS => Cached(ColumnNames.PERSONNELSTATUS, Parameters.PERSONNELSTATUS);
            public WhereParameter ISSUPERVISOR => Cached(ColumnNames.ISSUPERVISOR, Parameters.ISSUPERVISOR);
            public WhereParameter ISTRAINER => Cached(ColumnNames.ISTRAINER, Parameters.ISTRAINER);
            public WhereParameter DATECREATED => Cached(ColumnNames.DATECREATED, Parameters.DATECREATED);
            public WhereParameter DATEUPDATED => Cached(ColumnNames.DATEUPDATED, Parameters.DATEUPDATED);
        }
        /// <summary>
        /// Created on the first read and reused until FlushData sets the field back to null.
        /// </summary>
        public WhereClause Where => _whereClause ?? (_whereClause = new WhereClause(this));
        /// <summary>
        /// Protected, so subclasses can see or replace the held clause; null until the first Where
        /// read.
        /// </summary>
        protected WhereClause _whereClause = null;
    }
}
