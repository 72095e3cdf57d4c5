/*
 * Gives typed access to the 27 columns of REQUIREDCOURSES_VERANDPERSINF through a dOOdads entity
 * on Firebird. The names in ColumnNames are the one key shared by two sets of members: the typed
 * properties, which read and write through the inherited Get/Set helpers, and the filters that
 * Where builds. Filter values ride in FbParameter objects from Parameters, typed and sized per
 * column. The where clause exists from its first use until FlushData drops it, so a load sees the
 * conditions added since the last flush. Two integer columns also get string forms that turn an
 * empty string into NULL.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using MyGeneration.dOOdads;
using TelreRo.Common.DAL;

namespace TelreRo.TrainingManager.DAL
{
    public abstract class _REQUIREDCOURSES_VERANDPERSINF : FirebirdSqlEntity
    {
        /// <summary>
        /// The query source and the mapping name use the same identifier. Dialect 3 is the Firebird
        /// SQL dialect in which double-quoted names keep their case and DATE carries no time of
        /// day.
        /// </summary>
        public _REQUIREDCOURSES_VERANDPERSINF() { QuerySource = "REQUIREDCOURSES_VERANDPERSINF"; MappingName = "REQUIREDCOURSES_VERANDPERSINF"; Dialect = 3; }
        /// <summary>
        /// Clearing the field first matters: without it Where would keep returning the old clause,
        /// and conditions set before the flush would shape the next load.
        /// </summary>
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        /// <summary>
        /// No lookup by key is defined, so this is the one load method declared here; it returns
        /// the result of the inherited Query.Load.
        /// </summary>
        public bool LoadAll() => Query.Load();
        /// <summary>
        /// Every member is a static expression-bodied getter, so each read constructs a new
        /// FbParameter and a filter never shares its parameter object with another. Integer and
        /// date parameters pass size 0, while each VarChar passes its own width.
        /// </summary>
        protected class Parameters
        {
            public static FbParameter COURSECATEGORY_ID => new FbParameter("@COURSECATEGORY_ID", FbDbType.Integer, 0);
            public static FbParameter COURSEID => new FbParameter("@COURSEID", FbDbType.Integer, 0);
            public static FbParameter COURSENUMBER => new FbParameter("@COURSENUMBER", FbDbType.VarChar, 50);
            public static FbParameter COURSETITLE => new FbParameter("@COURSETITLE", FbDbType.VarChar, 100);
            public static FbParameter STATUS_ID => new FbParameter("@STATUS_ID", FbDbType.Integer, 0);
            public static FbParameter GRACEPERIODFROMHIREDATE => new FbParameter("@GRACEPERIODFROMHIREDATE", FbDbType.Integer, 0);
            /// <summary>
            /// HIREDATE, INITIALDUEDATE and REQEFFECTIVEDATE are the three date columns here. All
            /// of them bind as FbDbType.Date rather than TimeStamp, so filter values on them are
            /// sent as Firebird DATE values.
            /// </summary>
            public static FbParameter HIREDATE => new FbParameter("@HIREDATE", FbDbType.Date, 0);
            public static FbParameter INITIALDUEDATE => new FbParameter("@INITIALDUEDATE", FbDbType.Date, 0);
            public static FbParameter INITIALTYPE => new FbParameter("@INITIALTYPE", FbDbType.VarChar, 50);
            public static FbParameter PERSONNELGROUP => new FbParameter("@PERSONNELGROUP", FbDbType.VarChar, 50);
            public static FbParameter PERSONNELGROUPID => new FbParameter("@PERSONNELGROUPID", FbDbType.Integer, 0);
            public static FbParameter PERSONNELID => new FbParameter("@PERSONNELID", FbDbType.Integer, 0);
            /// <summary>
            /// PERSONNELJOBROLEIDS and PERSONNELJOBROLES are the widest parameters in the entity,
            /// at 2000 and 4000 characters. PERSONNELJOBROLEIDS can also be reached through the
            /// tear-off route below.
            /// </summary>
            public static FbParameter PERSONNELJOBROLEIDS => new FbParameter("@PERSONNELJOBROLEIDS", FbDbType.VarChar, 2000);
            public static FbParameter PERSONNELJOBROLES => new FbParameter("@PERSONNELJOBROLES", FbDbType.VarChar, 4000);
            public static FbParameter PERSONNELNAME => new FbParameter("@PERSONNELNAME", FbDbType.VarChar, 110);
            public static FbParameter PERSONNELNAMEANDNUMBER => new FbParameter("@PERSONNELNAMEANDNUMBER", FbDbType.VarChar, 170);
            public static FbParameter PERSONNELSTATUS => new FbParameter("@PERSONNELSTATUS", FbDbType.VarChar, 50);
            public static FbParameter PERSONNELSUPERVISOR => new FbParameter("@PERSONNELSUPERVISOR", FbDbType.VarChar, 110);
            public static FbParameter REQCOURSEVERSION => new FbParameter("@REQCOURSEVERSION", FbDbType.Integer, 0);
            public static FbParameter RECERTIFICATIONREQUIREMENT_ID => new FbParameter("@RECERTIFICATIONREQUIREMENT_ID", FbDbType.Integer, 0);
            public static FbParameter RECERTIFICATIONUNIT_ID => new FbParameter("@RECERTIFICATIONUNIT_ID", FbDbType.Integer, 0);
            public static FbParameter RECERTIFICATIONVALUE => new FbParameter("@RECERTIFICATIONVALUE", FbDbType.Integer, 0);
            public static FbParameter REQEFFECTIVEDATE => new FbParameter("@REQEFFECTIVEDATE", FbDbType.Date, 0);
            public static FbParameter RETRAININGSCHEDULE => new FbParameter("@RETRAININGSCHEDULE", FbDbType.VarChar, 50);
            /// <summary>
            /// REQNAME is sized 110 here but 50 in the REQUIREDCOURSES_BYJOBROLE entity, so code
            /// filling both from one value cannot assume the same limit.
            /// </summary>
            public static FbParameter REQNAME => new FbParameter("@REQNAME", FbDbType.VarChar, 110);
            public static FbParameter REQTYPE => new FbParameter("@REQTYPE", FbDbType.VarChar, 20);
            public static FbParameter TRAININGTEMPLATEITEMID => new FbParameter("@TRAININGTEMPLATEITEMID", FbDbType.Integer, 0);
        }
        /// <summary>
        /// Each constant equals its column name exactly. A single constant feeds the property, the
        /// cached filter and, where present, the tear-off filter for that column, so renaming it
        /// here moves all three together.
        /// </summary>
        public class ColumnNames
        {
            public const string COURSECATEGORY_ID = "COURSECATEGORY_ID";
            public const string COURSEID = "COURSEID";
            public const string COURSENUMBER = "COURSENUMBER";
            public const string COURSETITLE = "COURSETITLE";
            public const string STATUS_ID = "STATUS_ID";
            public const string GRACEPERIODFROMHIREDATE = "GRACEPERIODFROMHIREDATE";
            public const string HIREDATE = "HIREDATE";
            public const string INITIALDUEDATE = "INITIALDUEDATE";
            public const string INITIALTYPE = "INITIALTYPE";
            public const string PERSONNELGROUP = "PERSONNELGROUP";
            public const string PERSONNELGROUPID = "PERSONNELGROUPID";
            public const string PERSONNELID = "PERSONNELID";
            public const string PERSONNELJOBROLEIDS = "PERSONNELJOBROLEIDS";
            public const string PERSONNELJOBROLES = "PERSONNELJOBROLES";
            public const string PERSONNELNAME = "PERSONNELNAME";
            public const string PERSONNELNAMEANDNUMBER = "PERSONNELNAMEANDNUMBER";
            public const string PERSONNELSTATUS = "PERSONNELSTATUS";
            public const string PERSONNELSUPERVISOR = "PERSONNELSUPERVISOR";
            public const string REQCOURSEVERSION = "REQCOURSEVERSION";
            public const string RECERTIFICATIONREQUIREMENT_ID = "RECERTIFICATIONREQUIREMENT_ID";
            public const string RECERTIFICATIONUNIT_ID = "RECERTIFICATIONUNIT_ID";
            public const string RECERTIFICATIONVALUE = "RECERTIFICATIONVALUE";
            public const string REQEFFECTIVEDATE = "REQEFFECTIVEDATE";
            public const string RETRAININGSCHEDULE = "RETRAININGSCHEDULE";
            public const string REQNAME = "REQNAME";
            public const string REQTYPE = "REQTYPE";
            public const string TRAININGTEMPLATEITEMID = "TRAININGTEMPLATEITEMID";
        }
        /// <summary>
        /// Each property delegates to the typed Get/Set helper named for its CLR type, keyed by the
        /// ColumnNames constant; the getters and setters hold no value of their own.
        /// </summary>
        public virtual int COURSECATEGORY_ID { get => Getint(ColumnNames.COURSECATEGORY_ID); set => Setint(ColumnNames.COURSECATEGORY_ID, value); }
        public virtual int COURSEID { get => Getint(ColumnNames.COURSEID); set => Setint(ColumnNames.COURSEID, value); }
        public virtual string COURSENUMBER { get => Getstring(ColumnNames.COURSENUMBER); set => Setstring(ColumnNames.COURSENUMBER, value); }
        public virtual string COURSETITLE { get => Getstring(ColumnNames.COURSETITLE); set => Setstring(ColumnNames.COURSETITLE, value); }
        public virtual int STATUS_ID { get => Getint(ColumnNames.STATUS_ID); set => Setint(ColumnNames.STATUS_ID, value); }
        public virtual int GRACEPERIODFROMHIREDATE { get => Getint(ColumnNames.GRACEPERIODFROMHIREDATE); set => Setint(ColumnNames.GRACEPERIODFROMHIREDATE, value); }
        /// <summary>
        /// HIREDATE and INITIALDUEDATE surface as DateTime even though their parameters are typed
        /// as Date.
        /// </summary>
        public virtual DateTime HIREDATE { get => GetDateTime(ColumnNames.HIREDATE); set => SetDateTime(ColumnNames.HIREDATE, value); }
        public virtual DateTime INITIALDUEDATE { get => GetDateTime(ColumnNames.INITIALDUEDATE); set => SetDateTime(ColumnNames.INITIALDUEDATE, value); }
        public virtual string INITIALTYPE { get => Getstring(ColumnNames.INITIALTYPE); set => Setstring(ColumnNames.INITIALTYPE, value); }
        public virtual string PERSONNELGROUP { get => Getstring(ColumnNames.PERSONNELGROUP); set => Setstring(ColumnNames.PERSONNELGROUP, value); }
        public virtual int PERSONNELGROUPID { get => Getint(ColumnNames.PERSONNELGROUPID); set => Setint(ColumnNames.PERSONNELGROUPID, value); }
        public virtual int PERSONNELID { get => Getint(ColumnNames.PERSONNELID); set => Setint(ColumnNames.PERSONNELID, value); }
        public virtual string PERSONNELJOBROLEIDS { get => Getstring(ColumnNames.PERSONNELJOBROLEIDS); set => Setstring(ColumnNames.PERSONNELJOBROLEIDS, value); }
        public virtual string PERSONNELJOBROLES { get => Getstring(ColumnNames.PERSONNELJOBROLES); set => Setstring(ColumnNames.PERSONNELJOBROLES, value); }
        public virtual string PERSONNELNAME { get => Getstring(ColumnNames.PERSONNELNAME); set => Setstring(ColumnNames.PERSONNELNAME, value); }
        public virtual string PERSONNELNAMEANDNUMBER { get => Getstring(ColumnNames.PERSONNELNAMEANDNUMBER); set => Setstring(ColumnNames.PERSONNELNAMEANDNUMBER, value); }
        public virtual string PERSONNELSTATUS { get => Getstring(ColumnNames.PERSONNELSTATUS); set => Setstring(ColumnNames.PERSONNELSTATUS, value); }
        public virtual string PERSONNELSUPERVISOR { get => Getstring(ColumnNames.PERSONNELSUPERVISOR); set => Setstring(ColumnNames.PERSONNELSUPERVISOR, value); }
        public virtual int REQCOURSEVERSION { get => Getint(ColumnNames.REQCOURSEVERSION); set => Setint(ColumnNames.REQCOURSEVERSION, value); }
        public virtual int RECERTIFICATIONREQUIREMENT_ID { get => Getint(ColumnNames.RECERTIFICATIONREQUIREMENT_ID); set => Setint(ColumnNames.RECERTIFICATIONREQUIREMENT_ID, value); }
        public virtual int RECERTIFICATIONUNIT_ID { get => Getint(ColumnNames.RECERTIFICATIONUNIT_ID); set => Setint(ColumnNames.RECERTIFICATIONUNIT_ID, value); }
        public virtual int RECERTIFICATIONVALUE { get => Getint(ColumnNames.RECERTIFICATIONVALUE); set => Setint(ColumnNames.RECERTIFICATIONVALUE, value); }
        public virtual DateTime REQEFFECTIVEDATE { get => GetDateTime(ColumnNames.REQEFFECTIVEDATE); set => SetDateTime(ColumnNames.REQEFFECTIVEDATE, value); }
        public virtual string RETRAININGSCHEDULE { get => Getstring(ColumnNames.RETRAININGSCHEDULE); set => Setstring(ColumnNames.RETRAININGSCHEDULE, value); }
        public virtual string REQNAME { get => Getstring(ColumnNames.REQNAME); set => Setstring(ColumnNames.REQNAME, value); }
        public virtual string REQTYPE { get => Getstring(ColumnNames.REQTYPE); set => Setstring(ColumnNames.REQTYPE, value); }
        public virtual int TRAININGTEMPLATEITEMID { get => Getint(ColumnNames.TRAININGTEMPLATEITEMID); set => Setint(ColumnNames.TRAININGTEMPLATEITEMID, value); }
        /// <summary>
        /// Only the exact empty string clears PERSONNELGROUPID to NULL. Other text, including a
        /// single space, goes to SetintAsString with the column name, and the result is written
        /// through the typed setter. After "" is set, the column holds NULL until a non-empty
        /// string or a typed value is set.
        /// </summary>
        public virtual string s_PERSONNELGROUPID { get => GetintAsString(ColumnNames.PERSONNELGROUPID); set { if (value == "") SetColumnNull(ColumnNames.PERSONNELGROUPID); else PERSONNELGROUPID = SetintAsString(ColumnNames.PERSONNELGROUPID, value); } }
        /// <summary>
        /// PERSONNELID follows the same rule: "" stores NULL, and anything else is converted and
        /// assigned through the typed PERSONNELID setter.
        /// </summary>
        public virtual string s_PERSONNELID { get => GetintAsString(ColumnNames.PERSONNELID); set { if (value == "") SetColumnNull(ColumnNames.PERSONNELID); else PERSONNELID = SetintAsString(ColumnNames.PERSONNELID, value); } }
        /// <summary>
        /// The clause is handed this entity at construction. Each column property below goes
        /// through Cached with the column name and a newly built FbParameter.
        /// </summary>
        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
            /// <summary>
            /// Each read returns a new TearOffWhereParameter wrapping this clause. The wrapper
            /// holds nothing beyond the clause reference, so it can be dropped after use.
            /// </summary>
            public TearOffWhereParameter TearOff => new TearOffWhereParameter(this);
            public class TearOffWhereParameter
            {
                private readonly WhereClause _clause;
                public TearOffWhereParameter(WhereClause clause) { _clause = clause; }
                /// <summary>
                /// These six properties call Add on the wrapped clause with a fresh parameter on
                /// every access rather than going through Cached. They cover COURSECATEGORY_ID,
                /// COURSEID, PERSONNELGROUPID, PERSONNELID, PERSONNELJOBROLEIDS and REQNAME only.
                /// </summary>
                public WhereParameter COURSECATEGORY_ID => _clause.Add(ColumnNames.COURSECATEGORY_ID, Parameters.COURSECATEGORY_ID);
                public WhereParameter COURSEID => _clause.Add(ColumnNames.COURSEID, Parameters.COURSEID);
                public WhereParameter PERSONNELGROUPID => _clause.Add(ColumnNames.PERSONNELGROUPID, Parameters.PERSONNELGROUPID);
                public WhereParameter PERSONNELID => _clause.Add(ColumnNames.PERSONNELID, Parameters.PERSONNELID);
                public WhereParameter PERSONNELJOBROLEIDS => _clause.Add(ColumnNames.PERSONNELJOBROLEIDS, Parameters.PERSONNELJOBROLEIDS);
                public WhereParameter REQNAME => _clause.Add(ColumnNames.REQNAME, Parameters.REQNAME);
            }
            /// <summary>
            /// There is one cached filter property per column, 27 in all, each pairing its
            /// ColumnNames constant with the matching Parameters entry. The pairing must stay
            /// aligned, since a mismatched parameter would bind the value with another column's
            /// type and size.
            /// </summary>
            public WhereParameter COURSECATEGORY_ID => Cached(ColumnNames.COURSECATEGORY_ID, Parameters.COURSECATEGORY_ID);
            public WhereParameter COURSEID => Cached(ColumnNames.COURSEID, Parameters.COURSEID);
            public WhereParameter COURSENUMBER => Cached(ColumnNames.COURSENUMBER, Parameters.COURSENUMBER);
            public WhereParameter COURSETITLE => Cached(ColumnNames.COURSETITLE, Parameters.COURSETITLE);
            public WhereParameter STATUS_ID => Cached(ColumnNames.STATUS_ID, Parameters.STATUS_ID);
            public WhereParameter GRACEPERIODFROMHIREDATE => Cached(ColumnNames.GRACEPERIODFROMHIREDATE, Parameters.GRACEPERIODFROMHIREDATE);
            public WhereParameter HIREDATE => Cached(ColumnNames.HIREDATE, Parameters.HIREDATE);
            public WhereParameter INITIALDUEDATE => Cached(ColumnNames.INITIALDUEDATE, Parameters.INITIALDUEDATE);
            public WhereParameter INITIALTYPE => Cached(ColumnNames.INITIALTYPE, Parameters.INITIALTYPE);
            public WhereParameter PERSONNELGROUP => Cached(ColumnNames.PERSONNELGROUP, Parameters.PERSONNELGROUP);
            public WhereParameter PERSONNELGROUPID => Cached(ColumnNames.PERSONNELGROUPID, Parameters.PERSONNELGROUPID);
            public WhereParameter PERSONNELID => Cached(ColumnNames.PERSONNELID, Parameters.PERSONNELID);
            public WhereParameter PERSONNELJOBROLEIDS => Cached(ColumnNames.PERSONNELJOBROLEIDS, Parameters.PERSONNELJOBROLEIDS);
            public WhereParameter PERSONNELJOBROLES => Cached(ColumnNames.PERSONNELJOBROLES, Parameters.PERSONNELJOBROLES);
            public WhereParameter PERSONNELNAME => Cached(ColumnNames.PERSONNELNAME, Parameters.PERSONNELNAME);
            public WhereParameter PERSONNELNAMEANDNUMBER => Cached(ColumnNames.PERSONNELNAMEANDNUMBER, Parameters.PERSONNELNAMEANDNUMBER);
            public WhereParameter PERSONNELSTATUS => Cached(ColumnNames.PERSONNELSTATUS, Parameters.PERSONNELSTATUS);
            public WhereParameter PERSONNELSUPERVISOR => Cached(ColumnNames.PERSONNELSUPERVISOR, Parameters.PERSONNELSUPERVISOR);
            public WhereParameter REQCOURSEVERSION => Cached(ColumnNames.REQCOURSEVERSION, Parameters.REQCOURSEVERSION);
            public WhereParameter RECERTIFICATIONREQUIREMENT_ID => Cached(ColumnNames.RECERTIFICATIONREQUIREMENT_ID, Parameters.RECERTIFICATIONREQUIREMENT_ID);
            public WhereParameter RECERTIFICATIONUNIT_ID => Cached(ColumnNames.RECERTIFICATIONUNIT_ID, Parameters.RECERTIFICATIONUNIT_ID);
            public WhereParameter RECERTIFICATIONVALUE => Cached(ColumnNames.RECERTIFICATIONVALUE, Parameters.RECERTIFICATIONVALUE);
            public WhereParameter REQEFFECTIVEDATE => Cached(ColumnNames.REQEFFECTIVEDATE, Parameters.REQEFFECTIVEDATE);
            public WhereParameter RETRAININGSCHEDULE => Cached(ColumnNames.RETRAININGSCHEDULE, Parameters.RETRAININGSCHEDULE);
            /// <summary>
            /// REQNAME can be filtered both here and through TearOff; the two routes differ in
            /// calling Cached versus Add.
            /// </summary>
            public WhereParameter REQNAME => Cached(ColumnNames.REQNAME, Parameters.REQNAME);
            public WhereParameter REQTYPE => Cached(ColumnNames.REQTYPE, Parameters.REQTYPE);
            public WhereParameter TRAININGTEMPLATEITEMID => Cached(ColumnNames.TRAININGTEMPLATEITEMID, Parameters.TRAININGTEMPLATEITEMID);
        }
        /// <summary>
        /// The clause is made on first read and stored in the protected field, so derived classes
        /// see the same instance. FlushData nulls the field, and the next read starts over.
        /// </summary>
        public WhereClause Where => _whereClause ?? (_whereClause = new WhereClause(this));
        protected WhereClause _whereClause = null;
    }
}
