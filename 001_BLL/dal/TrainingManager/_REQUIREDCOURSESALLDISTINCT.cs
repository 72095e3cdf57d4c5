/*
 * Exposes REQUIREDCOURSESALLDISTINCT as a dOOdads entity for Firebird. Its twenty upper-case
 * columns combine requirement fields (REQID, REQTYPE, REQNAME), course fields, initial and
 * retraining settings, recertification settings, a status and creation and update times. Unlike
 * the other entities here it has no LoadByPrimaryKey, so rows are fetched with LoadAll after any
 * conditions are set through Where. Every column has a typed property, and none has an s_ string
 * form. The where clause holds a cached parameter per column plus a TearOff route for REQNAME,
 * COURSEID and COURSECATEGORY_ID.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using MyGeneration.dOOdads;
using TelreRo.Common.DAL;

namespace TelreRo.TrainingManager.DAL
{
    public abstract class _REQUIREDCOURSESALLDISTINCT : FirebirdSqlEntity
    {
        /// <summary>
        /// QuerySource and MappingName use the upper-case name as it stands. Dialect 3 is set as in
        /// the other entities, and under it an unquoted identifier is folded to upper case, so the
        /// quoted and unquoted forms of this name refer to the same object.
        /// </summary>
        public _REQUIREDCOURSESALLDISTINCT() { QuerySource = "REQUIREDCOURSESALLDISTINCT"; MappingName = "REQUIREDCOURSESALLDISTINCT"; Dialect = 3; }
        /// <summary>
        /// Resets the stored where clause before the base flush, so conditions built earlier are
        /// not returned by the next read of Where.
        /// </summary>
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        /// <summary>
        /// The only load method in this class. There is no single-row lookup by key, so narrower
        /// reads go through conditions on Where.
        /// </summary>
        public bool LoadAll() => Query.Load();
        /// <summary>
        /// Sizes follow the VarChar widths given here: 20 for REQTYPE, 110 for REQNAME, 100 for
        /// COURSETITLE and 50 for COURSENUMBER, INITIALTYPE, RETRAININGDATEBASEDON and
        /// PERSONNELSTATUS. Integer, Date and TimeStamp parameters pass 0, and every read builds a
        /// new instance.
        /// </summary>
        protected class Parameters
        {
            public static FbParameter TRAININGTEMPLATEITEMID => new FbParameter("@TRAININGTEMPLATEITEMID", FbDbType.Integer, 0);
            public static FbParameter REQID => new FbParameter("@REQID", FbDbType.Integer, 0);
            public static FbParameter REQTYPE => new FbParameter("@REQTYPE", FbDbType.VarChar, 20);
            public static FbParameter REQNAME => new FbParameter("@REQNAME", FbDbType.VarChar, 110);
            public static FbParameter TEMPLATETYPE_ID => new FbParameter("@TEMPLATETYPE_ID", FbDbType.Integer, 0);
            public static FbParameter COURSEID => new FbParameter("@COURSEID", FbDbType.Integer, 0);
            public static FbParameter COURSENUMBER => new FbParameter("@COURSENUMBER", FbDbType.VarChar, 50);
            public static FbParameter COURSETITLE => new FbParameter("@COURSETITLE", FbDbType.VarChar, 100);
            public static FbParameter COURSECATEGORY_ID => new FbParameter("@COURSECATEGORY_ID", FbDbType.Integer, 0);
            public static FbParameter INITIALTYPE => new FbParameter("@INITIALTYPE", FbDbType.VarChar, 50);
            /// <summary>
            /// INITIALDUEDATE is typed Date, which in Firebird holds no time of day. DATECREATED
            /// and DATEUPDATED below are TimeStamp.
            /// </summary>
            public static FbParameter INITIALDUEDATE => new FbParameter("@INITIALDUEDATE", FbDbType.Date, 0);
            public static FbParameter GRACEPERIODFROMHIREDATE => new FbParameter("@GRACEPERIODFROMHIREDATE", FbDbType.Integer, 0);
            public static FbParameter RETRAININGDATEBASEDON => new FbParameter("@RETRAININGDATEBASEDON", FbDbType.VarChar, 50);
            public static FbParameter RECERTIFICATIONREQUIREMENT_ID => new FbParameter("@RECERTIFICATIONREQUIREMENT_ID", FbDbType.Integer, 0);
            public static FbParameter RECERTIFICATIONUNIT_ID => new FbParameter("@RECERTIFICATIONUNIT_ID", FbDbType.Integer, 0);
            public static FbParameter RECERTIFICATIONVALUE => new FbParameter("@RECERTIFICATIONVALUE", FbDbType.Integer, 0);
            public static FbParameter STATUS_ID => new FbParameter("@STATUS_ID", FbDbType.Integer, 0);
            public static FbParameter PERSONNELSTATUS => new FbParameter("@PERSONNELSTATUS", FbDbType.VarChar, 50);
            public static FbParameter DATECREATED => new FbParameter("@DATECREATED", FbDbType.TimeStamp, 0);
            public static FbParameter DATEUPDATED => new FbParameter("@DATEUPDATED", FbDbType.TimeStamp, 0);
        }
        /// <summary>
        /// Each column name is written identically in ColumnNames, Parameters (with an @ prefix)
        /// and the properties, so a change to one column touches all three sets.
        /// </summary>
        public class ColumnNames
        {
            public const string TRAININGTEMPLATEITEMID = "TRAININGTEMPLATEITEMID";
            public const string REQID = "REQID";
            public const string REQTYPE = "REQTYPE";
            public const string REQNAME = "REQNAME";
            public const string TEMPLATETYPE_ID = "TEMPLATETYPE_ID";
            public const string COURSEID = "COURSEID";
            public const string COURSENUMBER = "COURSENUMBER";
            public const string COURSETITLE = "COURSETITLE";
            public const string COURSECATEGORY_ID = "COURSECATEGORY_ID";
            public const string INITIALTYPE = "INITIALTYPE";
            public const string INITIALDUEDATE = "INITIALDUEDATE";
            public const string GRACEPERIODFROMHIREDATE = "GRACEPERIODFROMHIREDATE";
            public const string RETRAININGDATEBASEDON = "RETRAININGDATEBASEDON";
            public const string RECERTIFICATIONREQUIREMENT_ID = "RECERTIFICATIONREQUIREMENT_ID";
            public const string RECERTIFICATIONUNIT_ID = "RECERTIFICATIONUNIT_ID";
            public const string RECERTIFICATIONVALUE = "RECERTIFICATIONVALUE";
            public const string STATUS_ID = "STATUS_ID";
            public const string PERSONNELSTATUS = "PERSONNELSTATUS";
            public const string DATECREATED = "DATECREATED";
            public const string DATEUPDATED = "DATEUPDATED";
        }
        /// <summary>
        /// Typed accessors read and write the current row by column name. With no s_ forms in this
        /// class, a column cannot be set to null by assigning an empty string, as it can in
        /// PersonnelGroups or PickListValues.
        /// </summary>
        public virtual int TRAININGTEMPLATEITEMID { get => Getint(ColumnNames.TRAININGTEMPLATEITEMID); set => Setint(ColumnNames.TRAININGTEMPLATEITEMID, value); }
        public virtual int REQID { get => Getint(ColumnNames.REQID); set => Setint(ColumnNames.REQID, value); }
        public virtual string REQTYPE { get => Getstring(ColumnNames.REQTYPE); set => Setstring(ColumnNames.REQTYPE, value); }
        public virtual string REQNAME { get => Getstring(ColumnNames.REQNAME); set => Setstring(ColumnNames.REQNAME, value); }
        public virtual int TEMPLATETYPE_ID { get => Getint(ColumnNames.TEMPLATETYPE_ID); set => Setint(ColumnNames.TEMPLATETYPE_ID, value); }
        public virtual int COURSEID { get => Getint(ColumnNames.COURSEID); set => Setint(ColumnNames.COURSEID, value); }
        public virtual string COURSENUMBER { get => Getstring(ColumnNames.COURSENUMBER); set => Setstring(ColumnNames.COURSENUMBER, value); }
        public virtual string COURSETITLE { get => Getstring(ColumnNames.COURSETITLE); set => Setstring(ColumnNames.COURSETITLE, value); }
        public virtual int COURSECATEGORY_ID { get => Getint(ColumnNames.COURSECATEGORY_ID); set => Setint(ColumnNames.COURSECATEGORY_ID, value); }
        public virtual string INITIALTYPE { get => Getstring(ColumnNames.INITIALTYPE); set => Setstring(ColumnNames.INITIALTYPE, value); }
        /// <summary>
        /// Exposed as DateTime, the same .NET type as DATECREATED and DATEUPDATED, even though its
        /// parameter is Date rather than TimeStamp.
        /// </summary>
        public virtual DateTime INITIALDUEDATE { get => GetDateTime(ColumnNames.INITIALDUEDATE); set => SetDateTime(ColumnNames.INITIALDUEDATE, value); }
        public virtual int GRACEPERIODFROMHIREDATE { get => Getint(ColumnNames.GRACEPERIODFROMHIREDATE); set => Setint(ColumnNames.GRACEPERIODFROMHIREDATE, value); }
        public virtual string RETRAININGDATEBASEDON { get => Getstring(ColumnNames.RETRAININGDATEBASEDON); set => Setstring(ColumnNames.RETRAININGDATEBASEDON, value); }
        public virtual int RECERTIFICATIONREQUIREMENT_ID { get => Getint(ColumnNames.RECERTIFICATIONREQUIREMENT_ID); set => Setint(ColumnNames.RECERTIFICATIONREQUIREMENT_ID, value); }
        public virtual int RECERTIFICATIONUNIT_ID { get => Getint(ColumnNames.RECERTIFICATIONUNIT_ID); set => Setint(ColumnNames.RECERTIFICATIONUNIT_ID, value); }
        public virtual int RECERTIFICATIONVALUE { get => Getint(ColumnNames.RECERTIFICATIONVALUE); set => Setint(ColumnNames.RECERTIFICATIONVALUE, value); }
        public virtual int STATUS_ID { get => Getint(ColumnNames.STATUS_ID); set => Setint(ColumnNames.STATUS_ID, value); }
        public virtual string PERSONNELSTATUS { get => Getstring(ColumnNames.PERSONNELSTATUS); set => Setstring(ColumnNames.PERSONNELSTATUS, value); }
        public virtual DateTime DATECREATED { get => GetDateTime(ColumnNames.DATECREATED); set => SetDateTime(ColumnNames.DATECREATED, value); }
        public virtual DateTime DATEUPDATED { get => GetDateTime(ColumnNames.DATEUPDATED); set => SetDateTime(ColumnNames.DATEUPDATED, value); }
        /// <summary>
        /// Two routes reach a condition here. The properties at the bottom go through Cached for
        /// every column, and TearOff goes through Add for three of them.
        /// </summary>
        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
            /// <summary>
            /// Every read creates a new TearOffWhereParameter around this clause. The wrapper
            /// stores only the clause reference, so nothing is kept between reads.
            /// </summary>
            public TearOffWhereParameter TearOff => new TearOffWhereParameter(this);
            public class TearOffWhereParameter
            {
                private readonly WhereClause _clause;
                public TearOffWhereParameter(WhereClause clause) { _clause = clause; }
                /// <summary>
                /// These three call Add on the owning clause each time they are read, whereas the
                /// properties of the same names below go through Cached. REQNAME, COURSEID and
                /// COURSECATEGORY_ID are the only columns reachable both ways.
                /// </summary>
                public WhereParameter REQNAME => _clause.Add(ColumnNames.REQNAME, Parameters.REQNAME);
                public WhereParameter COURSEID => _clause.Add(ColumnNames.COURSEID, Parameters.COURSEID);
                public WhereParameter COURSECATEGORY_ID => _clause.Add(ColumnNames.COURSECATEGORY_ID, Parameters.COURSECATEGORY_ID);
            }
            /// <summary>
            /// Each property hands Cached its column name and a newly built parameter, so the type
            /// and size used for a condition come from Parameters above.
            /// </summary>
            public WhereParameter TRAININGTEMPLATEITEMID => Cached(ColumnNames.TRAININGTEMPLATEITEMID, Parameters.TRAININGTEMPLATEITEMID);
            public WhereParameter REQID => Cached(ColumnNames.REQID, Parameters.REQID);
            public WhereParameter REQTYPE => Cached(ColumnNames.REQTYPE, Parameters.REQTYPE);
            public WhereParameter REQNAME => Cached(ColumnNames.REQNAME, Parameters.REQNAME);
            public WhereParameter TEMPLATETYPE_ID => Cached(ColumnNames.TEMPLATETYPE_ID, Parameters.TEMPLATETYPE_ID);
            public WhereParameter COURSEID => Cached(ColumnNames.COURSEID, Parameters.COURSEID);
            public WhereParameter COURSENUMBER => Cached(ColumnNames.COURSENUMBER, Parameters.COURSENUMBER);
            public WhereParameter COURSETITLE => Cached(ColumnNames.COURSETITLE, Parameters.COURSETITLE);
            public WhereParameter COURSECATEGORY_ID => Cached(ColumnNames.COURSECATEGORY_ID, Parameters.COURSECATEGORY_ID);
            public WhereParameter INITIALTYPE => Cached(ColumnNames.INITIALTYPE, Parameters.INITIALTYPE);
            /// <summary>
            /// The parameter used here is the Date-typed one, unlike the TimeStamp parameters used
            /// for DATECREATED and DATEUPDATED further down.
            /// </summary>
            public WhereParameter INITIALDUEDATE => Cached(ColumnNames.INITIALDUEDATE, Parameters.INITIALDUEDATE);
            public WhereParameter GRACEPERIODFROMHIREDATE => Cached(ColumnNames.GRACEPERIODFROMHIREDATE, Parameters.GRACEPERIODFROMHIREDATE);
            public WhereParameter RETRAININGDATEBASEDON => Cached(ColumnNames.RETRAININGDATEBASEDON, Parameters.RETRAININGDATEBASEDON);
            public WhereParameter RECERTIFICATIONREQUIREMENT_ID => Cached(ColumnNames.RECERTIFICATIONREQUIREMENT_ID, Parameters.RECERTIFICATIONREQUIREMENT_ID);
            public WhereParameter RECERTIFICATIONUNIT_ID => Cached(ColumnNames.RECERTIFICATIONUNIT_ID, Parameters.RECERTIFICATIONUNIT_ID);
            public WhereParameter RECERTIFICATIONVALUE => Cached(ColumnNames.RECERTIFICATIONVALUE, Parameters.RECERTIFICATIONVALUE);
            public WhereParameter STATUS_ID => Cached(ColumnNames.STATUS_ID, Parameters.STATUS_ID);
            public WhereParameter PERSONNELSTATUS => Cached(ColumnNames.PERSONNELSTATUS, Parameters.PERSONNELSTATUS);
            public WhereParameter DATECREATED => Cached(ColumnNames.DATECREATED, Parameters.DATECREATED);
            public WhereParameter DATEUPDATED => Cached(ColumnNames.DATEUPDATED, Parameters.DATEUPDATED);
        }
        /// <summary>
        /// Lazily created on the first read and returned unchanged afterwards. FlushData sets
        /// _whereClause to null so the next read builds a new builder.
        /// </summary>
        public WhereClause Where => _whereClause ?? (_whereClause = new WhereClause(this));
        /// <summary>
        /// Protected, so a derived class can reach or replace the stored builder directly. Anything
        /// assigned here is what Where returns until FlushData clears it.
        /// </summary>
        protected WhereClause _whereClause = null;
    }
}
