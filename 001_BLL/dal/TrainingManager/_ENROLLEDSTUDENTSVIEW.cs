/*
 * Maps rows of ENROLLEDSTUDENTSVIEW onto an abstract typed entity; its columns carry class
 * session, course, transcript, personnel, status, score and cost values. As with the Courses
 * entity, properties read and write through base helpers keyed by ColumnNames, and the s_
 * properties turn "" into NULL. Where is a lazily built WhereClause that FlushData discards. This
 * WhereClause also offers a TearOff object whose three properties call Add instead of Cached, for
 * COURSEID, TranscriptID and PERSONNELID. LoadAll is the only load method this class declares, and
 * there is no primary-key loader.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using MyGeneration.dOOdads;
using TelreRo.Common.DAL;

namespace TelreRo.TrainingManager.DAL
{
    /// <summary>
    /// Abstract like the Courses entity, and all of its column properties are virtual.
    /// </summary>
    public abstract class _ENROLLEDSTUDENTSVIEW : FirebirdSqlEntity
    {
        /// <summary>
        /// Both the source and mapping names are the upper-case ENROLLEDSTUDENTSVIEW, and the
        /// dialect is set to 3 as in the table entities.
        /// </summary>
        public _ENROLLEDSTUDENTSVIEW() { QuerySource = "ENROLLEDSTUDENTSVIEW"; MappingName = "ENROLLEDSTUDENTSVIEW"; Dialect = 3; }
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        /// <summary>
        /// This is the only loader declared here; no LoadByPrimaryKey exists for this source.
        /// </summary>
        public bool LoadAll() => Query.Load();
        /// <summary>
        /// Each read builds a fresh FbParameter, as in the table entities. VarChar sizes differ by
        /// column: 110 for the display name, 4000 for the job-roles text, 255 for the email address
        /// and 50 elsewhere.
        /// </summary>
        protected class Parameters
        {
            public static FbParameter CLASSSESSIONID => new FbParameter("@CLASSSESSIONID", FbDbType.Integer, 0);
            public static FbParameter COURSEID => new FbParameter("@COURSEID", FbDbType.Integer, 0);
            public static FbParameter COURSEVERSION => new FbParameter("@COURSEVERSION", FbDbType.Integer, 0);
            public static FbParameter TranscriptID => new FbParameter("@TranscriptID", FbDbType.Integer, 0);
            public static FbParameter PERSONNELID => new FbParameter("@PERSONNELID", FbDbType.Integer, 0);
            public static FbParameter PERSONNELNUMBER => new FbParameter("@PERSONNELNUMBER", FbDbType.VarChar, 50);
            public static FbParameter PERSONNELDISPLAYNAME => new FbParameter("@PERSONNELDISPLAYNAME", FbDbType.VarChar, 110);
            public static FbParameter FIRSTNAME => new FbParameter("@FIRSTNAME", FbDbType.VarChar, 50);
            public static FbParameter LASTNAME => new FbParameter("@LASTNAME", FbDbType.VarChar, 50);
            public static FbParameter PERSONNELGROUPNAME => new FbParameter("@PERSONNELGROUPNAME", FbDbType.VarChar, 50);
            public static FbParameter PERSONNELJOBROLES => new FbParameter("@PERSONNELJOBROLES", FbDbType.VarChar, 4000);
            public static FbParameter EMAILADDRESS => new FbParameter("@EMAILADDRESS", FbDbType.VarChar, 255);
            public static FbParameter SUPERVISOR_ID => new FbParameter("@SUPERVISOR_ID", FbDbType.Integer, 0);
            public static FbParameter STATUSVALUE => new FbParameter("@STATUSVALUE", FbDbType.Integer, 0);
            public static FbParameter STATUSDISPLAY => new FbParameter("@STATUSDISPLAY", FbDbType.VarChar, 50);
            /// <summary>
            /// COMPLETIONDATE is a TimeStamp and is exposed as DateTime below; SCORE and
            /// STUDENTCOST are Decimal.
            /// </summary>
            public static FbParameter COMPLETIONDATE => new FbParameter("@COMPLETIONDATE", FbDbType.TimeStamp, 0);
            public static FbParameter SCORE => new FbParameter("@SCORE", FbDbType.Decimal, 0);
            public static FbParameter STUDENTCOST => new FbParameter("@STUDENTCOST", FbDbType.Decimal, 0);
        }
        /// <summary>
        /// Every accessor and filter uses these names as lookup keys. TranscriptID is mixed-case
        /// while the rest are upper case, so each constant's text must be kept exactly as it is.
        /// </summary>
        public class ColumnNames
        {
            public const string CLASSSESSIONID = "CLASSSESSIONID";
            public const string COURSEID = "COURSEID";
            public const string COURSEVERSION = "COURSEVERSION";
            public const string TranscriptID = "TranscriptID";
            public const string PERSONNELID = "PERSONNELID";
            public const string PERSONNELNUMBER = "PERSONNELNUMBER";
            public const string PERSONNELDISPLAYNAME = "PERSONNELDISPLAYNAME";
            public const string FIRSTNAME = "FIRSTNAME";
            public const string LASTNAME = "LASTNAME";
            public const string PERSONNELGROUPNAME = "PERSONNELGROUPNAME";
            public const string PERSONNELJOBROLES = "PERSONNELJOBROLES";
            public const string EMAILADDRESS = "EMAILADDRESS";
            public const string SUPERVISOR_ID = "SUPERVISOR_ID";
            public const string STATUSVALUE = "STATUSVALUE";
            public const string STATUSDISPLAY = "STATUSDISPLAY";
            public const string COMPLETIONDATE = "COMPLETIONDATE";
            public const string SCORE = "SCORE";
            public const string STUDENTCOST = "STUDENTCOST";
        }
        /// <summary>
        /// Typed accessors cover all eighteen columns, and each one calls the base helper for its
        /// type.
        /// </summary>
        public virtual int CLASSSESSIONID { get => Getint(ColumnNames.CLASSSESSIONID); set => Setint(ColumnNames.CLASSSESSIONID, value); }
        public virtual int COURSEID { get => Getint(ColumnNames.COURSEID); set => Setint(ColumnNames.COURSEID, value); }
        public virtual int COURSEVERSION { get => Getint(ColumnNames.COURSEVERSION); set => Setint(ColumnNames.COURSEVERSION, value); }
        public virtual int TranscriptID { get => Getint(ColumnNames.TranscriptID); set => Setint(ColumnNames.TranscriptID, value); }
        public virtual int PERSONNELID { get => Getint(ColumnNames.PERSONNELID); set => Setint(ColumnNames.PERSONNELID, value); }
        public virtual string PERSONNELNUMBER { get => Getstring(ColumnNames.PERSONNELNUMBER); set => Setstring(ColumnNames.PERSONNELNUMBER, value); }
        public virtual string PERSONNELDISPLAYNAME { get => Getstring(ColumnNames.PERSONNELDISPLAYNAME); set => Setstring(ColumnNames.PERSONNELDISPLAYNAME, value); }
        public virtual string FIRSTNAME { get => Getstring(ColumnNames.FIRSTNAME); set => Setstring(ColumnNames.FIRSTNAME, value); }
        public virtual string LASTNAME { get => Getstring(ColumnNames.LASTNAME); set => Setstring(ColumnNames.LASTNAME, value); }
        public virtual string PERSONNELGROUPNAME { get => Getstring(ColumnNames.PERSONNELGROUPNAME); set => Setstring(ColumnNames.PERSONNELGROUPNAME, value); }
        public virtual string PERSONNELJOBROLES { get => Getstring(ColumnNames.PERSONNELJOBROLES); set => Setstring(ColumnNames.PERSONNELJOBROLES, value); }
        public virtual string EMAILADDRESS { get => Getstring(ColumnNames.EMAILADDRESS); set => Setstring(ColumnNames.EMAILADDRESS, value); }
        public virtual int SUPERVISOR_ID { get => Getint(ColumnNames.SUPERVISOR_ID); set => Setint(ColumnNames.SUPERVISOR_ID, value); }
        public virtual int STATUSVALUE { get => Getint(ColumnNames.STATUSVALUE); set => Setint(ColumnNames.STATUSVALUE, value); }
        public virtual string STATUSDISPLAY { get => Getstring(ColumnNames.STATUSDISPLAY); set => Setstring(ColumnNames.STATUSDISPLAY, value); }
        public virtual DateTime COMPLETIONDATE { get => GetDateTime(ColumnNames.COMPLETIONDATE); set => SetDateTime(ColumnNames.COMPLETIONDATE, value); }
        public virtual decimal SCORE { get => Getdecimal(ColumnNames.SCORE); set => Setdecimal(ColumnNames.SCORE, value); }
        public virtual decimal STUDENTCOST { get => Getdecimal(ColumnNames.STUDENTCOST); set => Setdecimal(ColumnNames.STUDENTCOST, value); }
        /// <summary>
        /// Only six columns have string forms: four integer ids (CLASSSESSIONID, TranscriptID,
        /// PERSONNELID and SUPERVISOR_ID) plus FIRSTNAME and LASTNAME. An empty string "" stores
        /// NULL; otherwise an int value passes through SetintAsString and then the typed setter.
        /// </summary>
        public virtual string s_CLASSSESSIONID { get => GetintAsString(ColumnNames.CLASSSESSIONID); set { if (value == "") SetColumnNull(ColumnNames.CLASSSESSIONID); else CLASSSESSIONID = SetintAsString(ColumnNames.CLASSSESSIONID, value); } }
        public virtual string s_TranscriptID { get => GetintAsString(ColumnNames.TranscriptID); set { if (value == "") SetColumnNull(ColumnNames.TranscriptID); else TranscriptID = SetintAsString(ColumnNames.TranscriptID, value); } }
        public virtual string s_PERSONNELID { get => GetintAsString(ColumnNames.PERSONNELID); set { if (value == "") SetColumnNull(ColumnNames.PERSONNELID); else PERSONNELID = SetintAsString(ColumnNames.PERSONNELID, value); } }
        /// <summary>
        /// The name setters store a non-empty value unchanged and turn "" into NULL. A null value
        /// is passed on to the typed setter, because null is not equal to "".
        /// </summary>
        public virtual string s_FIRSTNAME { get => GetstringAsString(ColumnNames.FIRSTNAME); set { if (value == "") SetColumnNull(ColumnNames.FIRSTNAME); else FIRSTNAME = value; } }
        public virtual string s_LASTNAME { get => GetstringAsString(ColumnNames.LASTNAME); set { if (value == "") SetColumnNull(ColumnNames.LASTNAME); else LASTNAME = value; } }
        public virtual string s_SUPERVISOR_ID { get => GetintAsString(ColumnNames.SUPERVISOR_ID); set { if (value == "") SetColumnNull(ColumnNames.SUPERVISOR_ID); else SUPERVISOR_ID = SetintAsString(ColumnNames.SUPERVISOR_ID, value); } }
        /// <summary>
        /// Holds the per-column filters for this entity. The cached properties below follow the
        /// table entities, and TearOff adds a second way to reach three of them.
        /// </summary>
        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
            /// <summary>
            /// Builds a new wrapper on every read, but each wrapper points at this same clause, so
            /// keeping or discarding a wrapper does not change what was added to the clause.
            /// </summary>
            public TearOffWhereParameter TearOff => new TearOffWhereParameter(this);
            public class TearOffWhereParameter
            {
                /// <summary>
                /// This is the clause that every TearOff property adds to. It is readonly, so a
                /// wrapper stays bound to the clause that created it.
                /// </summary>
                private readonly WhereClause _clause;
                public TearOffWhereParameter(WhereClause clause) { _clause = clause; }
                /// <summary>
                /// Calls Add on every read instead of Cached. Reading TearOff.COURSEID twice
                /// therefore calls Add twice, each time with a freshly built COURSEID parameter,
                /// while the COURSEID property below goes through Cached.
                /// </summary>
                public WhereParameter COURSEID => _clause.Add(ColumnNames.COURSEID, Parameters.COURSEID);
                public WhereParameter TranscriptID => _clause.Add(ColumnNames.TranscriptID, Parameters.TranscriptID);
                public WhereParameter PERSONNELID => _clause.Add(ColumnNames.PERSONNELID, Parameters.PERSONNELID);
            }
            /// <summary>
            /// These are the standard per-column filters, one through Cached for each of the
            /// eighteen columns.
            /// </summary>
            public WhereParameter CLASSSESSIONID => Cached(ColumnNames.CLASSSESSIONID, Parameters.CLASSSESSIONID);
            public WhereParameter COURSEID => Cached(ColumnNames.COURSEID, Parameters.COURSEID);
            public WhereParameter COURSEVERSION => Cached(ColumnNames.COURSEVERSION, Parameters.COURSEVERSION);
            public WhereParameter TranscriptID => Cached(ColumnNames.TranscriptID, Parameters.TranscriptID);
            public WhereParameter PERSONNELID => Cached(ColumnNames.PERSONNELID, Parameters.PERSONNELID);
            public WhereParameter PERSONNELNUMBER => Cached(ColumnNames.PERSONNELNUMBER, Parameters.PERSONNELNUMBER);
            public WhereParameter PERSONNELDISPLAYNAME => Cached(ColumnNames.PERSONNELDISPLAYNAME, Parameters.PERSONNELDISPLAYNAME);
            public WhereParameter FIRSTNAME => Cached(ColumnNames.FIRSTNAME, Parameters.FIRSTNAME);
            public WhereParameter LASTNAME => Cached(ColumnNames.LASTNAME, Parameters.LASTNAME);
            public WhereParameter PERSONNELGROUPNAME => Cached(ColumnNames.PERSONNELGROUPNAME, Parameters.PERSONNELGROUPNAME);
            public WhereParameter PERSONNELJOBROLES => Cached(ColumnNames.PERSONNELJOBROLES, Parameters.PERSONNELJOBROLES);
            public WhereParameter EMAILADDRESS => Cached(ColumnNames.EMAILADDRESS, Parameters.EMAILADDRESS);
            public WhereParameter SUPERVISOR_ID => Cached(ColumnNames.SUPERVISOR_ID, Parameters.SUPERVISOR_ID);
            public WhereParameter STATUSVALUE => Cached(ColumnNames.STATUSVALUE, Parameters.STATUSVALUE);
            public WhereParameter STATUSDISPLAY => Cached(ColumnNames.STATUSDISPLAY, Parameters.STATUSDISPLAY);
            public WhereParameter COMPLETIONDATE => Cached(ColumnNames.COMPLETIONDATE, Parameters.COMPLETIONDATE);
            public WhereParameter SCORE => Cached(ColumnNames.SCORE, Parameters.SCORE);
            public WhereParameter STUDENTCOST => Cached(ColumnNames.STUDENTCOST, Parameters.STUDENTCOST);
        }
        /// <summary>
        /// The clause is created on the first read and reused until FlushData clears _whereClause.
        /// TearOff wrappers taken from an older clause keep pointing at that older clause after a
        /// flush.
        /// </summary>
        public WhereClause Where => _whereClause ?? (_whereClause = new WhereClause(this));
        /// <summary>
        /// Null until Where is first read, and null again after each FlushData.
        /// </summary>
        protected WhereClause _whereClause = null;
    }
}
