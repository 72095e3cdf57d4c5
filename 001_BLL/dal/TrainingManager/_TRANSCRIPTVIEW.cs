/*
 * Typed access to rows of the TRANSCRIPTVIEW source, which carries course, personnel, supervisor,
 * status, schedule, score, cost and audit-date columns, plus a query filter over the same columns.
 * Column properties read and write through inherited typed getters and setters keyed by the
 * ColumnNames constants, and Parameters builds a new Firebird parameter for each filter column.
 * Only some columns have string-typed s_ accessors, and each of those maps an empty string to a
 * column null. Where is created lazily and cached in _whereClause, and FlushData drops it so the
 * next read starts a new clause.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using MyGeneration.dOOdads;
using TelreRo.Common.DAL;

namespace TelreRo.TrainingManager.DAL
{
    /// <summary>
    /// Abstract, so it is used through a derived class that inherits all of these column accessors
    /// and the Where builder.
    /// </summary>
    public abstract class _TRANSCRIPTVIEW : FirebirdSqlEntity
    {
        /// <summary>
        /// Sets QuerySource and MappingName to the same view name and sets Dialect to 3, so loads
        /// and mapping both target TRANSCRIPTVIEW.
        /// </summary>
        public _TRANSCRIPTVIEW() { QuerySource = "TRANSCRIPTVIEW"; MappingName = "TRANSCRIPTVIEW"; Dialect = 3; }
        /// <summary>
        /// Clearing _whereClause before calling the base flush means filters added earlier are not
        /// reused; the next Where read builds a new clause for this entity.
        /// </summary>
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        /// <summary>
        /// Passes through the boolean from Query.Load with no extra handling; any filtering must
        /// already be on the Where clause.
        /// </summary>
        public bool LoadAll() => Query.Load();
        /// <summary>
        /// Parameter factory for the where properties; each getter builds a new FbParameter on
        /// every read, so parameter instances are never shared between reads.
        /// </summary>
        protected class Parameters
        {
            /// <summary>
            /// Integer columns are declared with size 0; only the VarChar entries below carry a
            /// length.
            /// </summary>
            public static FbParameter TRANSCRIPTID => new FbParameter("@TRANSCRIPTID", FbDbType.Integer, 0);
            public static FbParameter CLASSSESSIONID => new FbParameter("@CLASSSESSIONID", FbDbType.Integer, 0);
            public static FbParameter COURSEID => new FbParameter("@COURSEID", FbDbType.Integer, 0);
            public static FbParameter COURSECATEGORY_ID => new FbParameter("@COURSECATEGORY_ID", FbDbType.Integer, 0);
            public static FbParameter COURSETITLE => new FbParameter("@COURSETITLE", FbDbType.VarChar, 100);
            public static FbParameter COURSENUMBER => new FbParameter("@COURSENUMBER", FbDbType.VarChar, 50);
            public static FbParameter COURSEVERSION => new FbParameter("@COURSEVERSION", FbDbType.Integer, 0);
            public static FbParameter PERSONNELID => new FbParameter("@PERSONNELID", FbDbType.Integer, 0);
            public static FbParameter PERSONNELNUMBER => new FbParameter("@PERSONNELNUMBER", FbDbType.VarChar, 50);
            public static FbParameter PERSONNELDISPLAYNAME => new FbParameter("@PERSONNELDISPLAYNAME", FbDbType.VarChar, 110);
            /// <summary>
            /// Declared with length 170, wider than the 110 used for PERSONNELDISPLAYNAME and the
            /// 50 used for PERSONNELNUMBER.
            /// </summary>
            public static FbParameter PERSONNELDISPLAYNAMEANDNUMBER => new FbParameter("@PERSONNELDISPLAYNAMEANDNUMBER", FbDbType.VarChar, 170);
            public static FbParameter FIRSTNAME => new FbParameter("@FIRSTNAME", FbDbType.VarChar, 50);
            public static FbParameter LASTNAME => new FbParameter("@LASTNAME", FbDbType.VarChar, 50);
            public static FbParameter PERSONNELGROUPID => new FbParameter("@PERSONNELGROUPID", FbDbType.Integer, 0);
            public static FbParameter PERSONNELGROUPNAME => new FbParameter("@PERSONNELGROUPNAME", FbDbType.VarChar, 50);
            /// <summary>
            /// The two job-role columns are the widest VarChar parameters here, at 2000 and 4000.
            /// </summary>
            public static FbParameter PERSONNELJOBROLEIDS => new FbParameter("@PERSONNELJOBROLEIDS", FbDbType.VarChar, 2000);
            /// <summary>
            /// A filter value longer than the declared size does not fit this parameter's declared
            /// length.
            /// </summary>
            public static FbParameter PERSONNELJOBROLES => new FbParameter("@PERSONNELJOBROLES", FbDbType.VarChar, 4000);
            public static FbParameter PERSONNELSTATUS => new FbParameter("@PERSONNELSTATUS", FbDbType.VarChar, 50);
            public static FbParameter SUPERVISOR_ID => new FbParameter("@SUPERVISOR_ID", FbDbType.Integer, 0);
            public static FbParameter SUPERVISORNAME => new FbParameter("@SUPERVISORNAME", FbDbType.VarChar, 110);
            public static FbParameter STATUSVALUE => new FbParameter("@STATUSVALUE", FbDbType.Integer, 0);
            public static FbParameter STATUSDISPLAY => new FbParameter("@STATUSDISPLAY", FbDbType.VarChar, 50);
            public static FbParameter STARTDATETIME => new FbParameter("@STARTDATETIME", FbDbType.TimeStamp, 0);
            public static FbParameter ENDDATETIME => new FbParameter("@ENDDATETIME", FbDbType.TimeStamp, 0);
            public static FbParameter COMPLETIONDATE => new FbParameter("@COMPLETIONDATE", FbDbType.TimeStamp, 0);
            /// <summary>
            /// SCORE, STUDENTCOST and HOURS are Decimal parameters with size 0.
            /// </summary>
            public static FbParameter SCORE => new FbParameter("@SCORE", FbDbType.Decimal, 0);
            public static FbParameter STUDENTCOST => new FbParameter("@STUDENTCOST", FbDbType.Decimal, 0);
            public static FbParameter LOCATION => new FbParameter("@LOCATION", FbDbType.VarChar, 50);
            public static FbParameter TRAINER => new FbParameter("@TRAINER", FbDbType.VarChar, 110);
            public static FbParameter HOURS => new FbParameter("@HOURS", FbDbType.Decimal, 0);
            /// <summary>
            /// NOTES is the only Text-typed parameter; like the non-character types, it is declared
            /// with size 0.
            /// </summary>
            public static FbParameter NOTES => new FbParameter("@NOTES", FbDbType.Text, 0);
            public static FbParameter DATECREATED => new FbParameter("@DATECREATED", FbDbType.TimeStamp, 0);
            public static FbParameter DATEUPDATED => new FbParameter("@DATEUPDATED", FbDbType.TimeStamp, 0);
        }
        /// <summary>
        /// Single source of column-name strings used by the accessors, the s_ properties and both
        /// where-builder paths; a typo here would affect every one of them at once.
        /// </summary>
        public class ColumnNames
        {
            public const string TRANSCRIPTID = "TRANSCRIPTID";
            public const string CLASSSESSIONID = "CLASSSESSIONID";
            public const string COURSEID = "COURSEID";
            public const string COURSECATEGORY_ID = "COURSECATEGORY_ID";
            public const string COURSETITLE = "COURSETITLE";
            public const string COURSENUMBER = "COURSENUMBER";
            public const string COURSEVERSION = "COURSEVERSION";
            public const string PERSONNELID = "PERSONNELID";
            public const string PERSONNELNUMBER = "PERSONNELNUMBER";
            public const string PERSONNELDISPLAYNAME = "PERSONNELDISPLAYNAME";
            public const string PERSONNELDISPLAYNAMEANDNUMBER = "PERSONNELDISPLAYNAMEANDNUMBER";
            public const string FIRSTNAME = "FIRSTNAME";
            public const string LASTNAME = "LASTNAME";
            public const string PERSONNELGROUPID = "PERSONNELGROUPID";
            public const string PERSONNELGROUPNAME = "PERSONNELGROUPNAME";
            public const string PERSONNELJOBROLEIDS = "PERSONNELJOBROLEIDS";
            public const string PERSONNELJOBROLES = "PERSONNELJOBROLES";
            public const string PERSONNELSTATUS = "PERSONNELSTATUS";
            public const string SUPERVISOR_ID = "SUPERVISOR_ID";
            public const string SUPERVISORNAME = "SUPERVISORNAME";
            public const string STATUSVALUE = "STATUSVALUE";
            public const string STATUSDISPLAY = "STATUSDISPLAY";
            public const string STARTDATETIME = "STARTDATETIME";
            public const string ENDDATETIME = "ENDDATETIME";
            public const string COMPLETIONDATE = "COMPLETIONDATE";
            public const string SCORE = "SCORE";
            public const string STUDENTCOST = "STUDENTCOST";
            public const string LOCATION = "LOCATION";
            public const string TRAINER = "TRAINER";
            public const string HOURS = "HOURS";
            public const string NOTES = "NOTES";
            public const string DATECREATED = "DATECREATED";
            public const string DATEUPDATED = "DATEUPDATED";
        }
        /// <summary>
        /// Each typed property reads its column with the matching Get method and writes it with the
        /// matching Set method, keyed by the ColumnNames constant.
        /// </summary>
        public virtual int TRANSCRIPTID { get => Getint(ColumnNames.TRANSCRIPTID); set => Setint(ColumnNames.TRANSCRIPTID, value); }
        public virtual int CLASSSESSIONID { get => Getint(ColumnNames.CLASSSESSIONID); set => Setint(ColumnNames.CLASSSESSIONID, value); }
        public virtual int COURSEID { get => Getint(ColumnNames.COURSEID); set => Setint(ColumnNames.COURSEID, value); }
        public virtual int COURSECATEGORY_ID { get => Getint(ColumnNames.COURSECATEGORY_ID); set => Setint(ColumnNames.COURSECATEGORY_ID, value); }
        public virtual string COURSETITLE { get => Getstring(ColumnNames.COURSETITLE); set => Setstring(ColumnNames.COURSETITLE, value); }
        public virtual string COURSENUMBER { get => Getstring(ColumnNames.COURSENUMBER); set => Setstring(ColumnNames.COURSENUMBER, value); }
        public virtual int COURSEVERSION { get => Getint(ColumnNames.COURSEVERSION); set => Setint(ColumnNames.COURSEVERSION, value); }
        public virtual int PERSONNELID { get => Getint(ColumnNames.PERSONNELID); set => Setint(ColumnNames.PERSONNELID, value); }
        public virtual string PERSONNELNUMBER { get => Getstring(ColumnNames.PERSONNELNUMBER); set => Setstring(ColumnNames.PERSONNELNUMBER, value); }
        public virtual string PERSONNELDISPLAYNAME { get => Getstring(ColumnNames.PERSONNELDISPLAYNAME); set => Setstring(ColumnNames.PERSONNELDISPLAYNAME, value); }
        public virtual string PERSONNELDISPLAYNAMEANDNUMBER { get => Getstring(ColumnNames.PERSONNELDISPLAYNAMEANDNUMBER); set => Setstring(ColumnNames.PERSONNELDISPLAYNAMEANDNUMBER, value); }
        public virtual string FIRSTNAME { get => Getstring(ColumnNames.FIRSTNAME); set => Setstring(ColumnNames.FIRSTNAME, value); }
        public virtual string LASTNAME { get => Getstring(ColumnNames.LASTNAME); set => Setstring(ColumnNames.LASTNAME, value); }
        public virtual int PERSONNELGROUPID { get => Getint(ColumnNames.PERSONNELGROUPID); set => Setint(ColumnNames.PERSONNELGROUPID, value); }
        public virtual string PERSONNELGROUPNAME { get => Getstring(ColumnNames.PERSONNELGROUPNAME); set => Setstring(ColumnNames.PERSONNELGROUPNAME, value); }
        /// <summary>
        /// Exposed as a plain string, with no parsing or splitting done in this class.
        /// </summary>
        public virtual string PERSONNELJOBROLEIDS { get => Getstring(ColumnNames.PERSONNELJOBROLEIDS); set => Setstring(ColumnNames.PERSONNELJOBROLEIDS, value); }
        public virtual string PERSONNELJOBROLES { get => Getstring(ColumnNames.PERSONNELJOBROLES); set => Setstring(ColumnNames.PERSONNELJOBROLES, value); }
        public virtual string PERSONNELSTATUS { get => Getstring(ColumnNames.PERSONNELSTATUS); set => Setstring(ColumnNames.PERSONNELSTATUS, value); }
        public virtual int SUPERVISOR_ID { get => Getint(ColumnNames.SUPERVISOR_ID); set => Setint(ColumnNames.SUPERVISOR_ID, value); }
        public virtual string SUPERVISORNAME { get => Getstring(ColumnNames.SUPERVISORNAME); set => Setstring(ColumnNames.SUPERVISORNAME, value); }
        public virtual int STATUSVALUE { get => Getint(ColumnNames.STATUSVALUE); set => Setint(ColumnNames.STATUSVALUE, value); }
        public virtual string STATUSDISPLAY { get => Getstring(ColumnNames.STATUSDISPLAY); set => Setstring(ColumnNames.STATUSDISPLAY, value); }
        /// <summary>
        /// DateTime columns use GetDateTime and SetDateTime; STARTDATETIME and ENDDATETIME also
        /// have string accessors below.
        /// </summary>
        public virtual DateTime STARTDATETIME { get => GetDateTime(ColumnNames.STARTDATETIME); set => SetDateTime(ColumnNames.STARTDATETIME, value); }
        public virtual DateTime ENDDATETIME { get => GetDateTime(ColumnNames.ENDDATETIME); set => SetDateTime(ColumnNames.ENDDATETIME, value); }
        /// <summary>
        /// COMPLETIONDATE, DATECREATED and DATEUPDATED have no s_ accessor, so they can be set only
        /// through their DateTime properties.
        /// </summary>
        public virtual DateTime COMPLETIONDATE { get => GetDateTime(ColumnNames.COMPLETIONDATE); set => SetDateTime(ColumnNames.COMPLETIONDATE, value); }
        /// <summary>
        /// SCORE and STUDENTCOST are decimal columns read and written through Getdecimal and
        /// Setdecimal.
        /// </summary>
        public virtual decimal SCORE { get => Getdecimal(ColumnNames.SCORE); set => Setdecimal(ColumnNames.SCORE, value); }
        public virtual decimal STUDENTCOST { get => Getdecimal(ColumnNames.STUDENTCOST); set => Setdecimal(ColumnNames.STUDENTCOST, value); }
        public virtual string LOCATION { get => Getstring(ColumnNames.LOCATION); set => Setstring(ColumnNames.LOCATION, value); }
        public virtual string TRAINER { get => Getstring(ColumnNames.TRAINER); set => Setstring(ColumnNames.TRAINER, value); }
        public virtual decimal HOURS { get => Getdecimal(ColumnNames.HOURS); set => Setdecimal(ColumnNames.HOURS, value); }
        /// <summary>
        /// NOTES is handled as a string here even though its filter parameter is declared as Text.
        /// </summary>
        public virtual string NOTES { get => Getstring(ColumnNames.NOTES); set => Setstring(ColumnNames.NOTES, value); }
        public virtual DateTime DATECREATED { get => GetDateTime(ColumnNames.DATECREATED); set => SetDateTime(ColumnNames.DATECREATED, value); }
        public virtual DateTime DATEUPDATED { get => GetDateTime(ColumnNames.DATEUPDATED); set => SetDateTime(ColumnNames.DATEUPDATED, value); }
        /// <summary>
        /// An empty string stores a column null; any other value, including null (which is not
        /// equal to ""), is converted by SetintAsString and assigned through CLASSSESSIONID. For
        /// example, "" nulls the column, and "7" stores the int SetintAsString returns for "7".
        /// </summary>
        public virtual string s_CLASSSESSIONID { get => GetintAsString(ColumnNames.CLASSSESSIONID); set { if (value == "") SetColumnNull(ColumnNames.CLASSSESSIONID); else CLASSSESSIONID = SetintAsString(ColumnNames.CLASSSESSIONID, value); } }
        /// <summary>
        /// Same rule for PERSONNELID; columns such as TRANSCRIPTID and COURSEID have no string
        /// accessor, so only these listed ones accept text.
        /// </summary>
        public virtual string s_PERSONNELID { get => GetintAsString(ColumnNames.PERSONNELID); set { if (value == "") SetColumnNull(ColumnNames.PERSONNELID); else PERSONNELID = SetintAsString(ColumnNames.PERSONNELID, value); } }
        /// <summary>
        /// For string columns there is no conversion step: a non-empty value is assigned straight
        /// to FIRSTNAME, and the getter goes through GetstringAsString.
        /// </summary>
        public virtual string s_FIRSTNAME { get => GetstringAsString(ColumnNames.FIRSTNAME); set { if (value == "") SetColumnNull(ColumnNames.FIRSTNAME); else FIRSTNAME = value; } }
        /// <summary>
        /// "" clears LASTNAME to null rather than storing an empty string; a null value is not
        /// equal to "" and therefore reaches the LASTNAME setter as null.
        /// </summary>
        public virtual string s_LASTNAME { get => GetstringAsString(ColumnNames.LASTNAME); set { if (value == "") SetColumnNull(ColumnNames.LASTNAME); else LASTNAME = value; } }
        /// <summary>
        /// PERSONNELGROUPID follows the same empty-to-null, otherwise-SetintAsString path as the
        /// other integer s_ accessors.
        /// </summary>
        public virtual string s_PERSONNELGROUPID { get => GetintAsString(ColumnNames.PERSONNELGROUPID); set { if (value == "") SetColumnNull(ColumnNames.PERSONNELGROUPID); else PERSONNELGROUPID = SetintAsString(ColumnNames.PERSONNELGROUPID, value); } }
        /// <summary>
        /// SUPERVISOR_ID follows the same integer string rule; the other integer columns, such as
        /// STATUSVALUE, have no s_ form.
        /// </summary>
        public virtual string s_SUPERVISOR_ID { get => GetintAsString(ColumnNames.SUPERVISOR_ID); set { if (value == "") SetColumnNull(ColumnNames.SUPERVISOR_ID); else SUPERVISOR_ID = SetintAsString(ColumnNames.SUPERVISOR_ID, value); } }
        /// <summary>
        /// Date strings pass through SetDateTimeAsString, and the result is assigned via
        /// STARTDATETIME; an empty string sets the column null.
        /// </summary>
        public virtual string s_STARTDATETIME { get => GetDateTimeAsString(ColumnNames.STARTDATETIME); set { if (value == "") SetColumnNull(ColumnNames.STARTDATETIME); else STARTDATETIME = SetDateTimeAsString(ColumnNames.STARTDATETIME, value); } }
        /// <summary>
        /// ENDDATETIME uses the same date string rule as STARTDATETIME.
        /// </summary>
        public virtual string s_ENDDATETIME { get => GetDateTimeAsString(ColumnNames.ENDDATETIME); set { if (value == "") SetColumnNull(ColumnNames.ENDDATETIME); else ENDDATETIME = SetDateTimeAsString(ColumnNames.ENDDATETIME, value); } }
        /// <summary>
        /// Filter builder whose properties pair a ColumnNames key with a new parameter from the
        /// Parameters factory.
        /// </summary>
        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
            /// <summary>
            /// Each read creates a new TearOffWhereParameter around this clause, so every tear-off
            /// writes into the same clause instance.
            /// </summary>
            public TearOffWhereParameter TearOff => new TearOffWhereParameter(this);
            /// <summary>
            /// Offers COURSEID, COURSECATEGORY_ID, PERSONNELID, PERSONNELGROUPID and
            /// PERSONNELJOBROLEIDS through Add instead of Cached.
            /// </summary>
            public class TearOffWhereParameter
            {
                /// <summary>
                /// The clause that every tear-off property adds to; it is fixed at construction.
                /// </summary>
                private readonly WhereClause _clause;
                public TearOffWhereParameter(WhereClause clause) { _clause = clause; }
                /// <summary>
                /// Every read calls _clause.Add again with a fresh parameter, so reading the
                /// property twice makes two Add calls.
                /// </summary>
                public WhereParameter COURSEID => _clause.Add(ColumnNames.COURSEID, Parameters.COURSEID);
                public WhereParameter COURSECATEGORY_ID => _clause.Add(ColumnNames.COURSECATEGORY_ID, Parameters.COURSECATEGORY_ID);
                public WhereParameter PERSONNELID => _clause.Add(ColumnNames.PERSONNELID, Parameters.PERSONNELID);
                public WhereParameter PERSONNELGROUPID => _clause.Add(ColumnNames.PERSONNELGROUPID, Parameters.PERSONNELGROUPID);
                /// <summary>
                /// PERSONNELJOBROLEIDS passes its 2000-length VarChar parameter to Add.
                /// </summary>
                public WhereParameter PERSONNELJOBROLEIDS => _clause.Add(ColumnNames.PERSONNELJOBROLEIDS, Parameters.PERSONNELJOBROLEIDS);
            }
            /// <summary>
            /// Each direct property returns the result of Cached for its column key, given a newly
            /// built parameter from Parameters.
            /// </summary>
            public WhereParameter TRANSCRIPTID => Cached(ColumnNames.TRANSCRIPTID, Parameters.TRANSCRIPTID);
            public WhereParameter CLASSSESSIONID => Cached(ColumnNames.CLASSSESSIONID, Parameters.CLASSSESSIONID);
            public WhereParameter COURSEID => Cached(ColumnNames.COURSEID, Parameters.COURSEID);
            public WhereParameter COURSECATEGORY_ID => Cached(ColumnNames.COURSECATEGORY_ID, Parameters.COURSECATEGORY_ID);
            public WhereParameter COURSETITLE => Cached(ColumnNames.COURSETITLE, Parameters.COURSETITLE);
            public WhereParameter COURSENUMBER => Cached(ColumnNames.COURSENUMBER, Parameters.COURSENUMBER);
            public WhereParameter COURSEVERSION => Cached(ColumnNames.COURSEVERSION, Parameters.COURSEVERSION);
            public WhereParameter PERSONNELID => Cached(ColumnNames.PERSONNELID, Parameters.PERSONNELID);
            public WhereParameter PERSONNELNUMBER => Cached(ColumnNames.PERSONNELNUMBER, Parameters.PERSONNELNUMBER);
            public WhereParameter PERSONNELDISPLAYNAME => Cached(ColumnNames.PERSONNELDISPLAYNAME, Parameters.PERSONNELDISPLAYNAME);
            public WhereParameter PERSONNELDISPLAYNAMEANDNUMBER => Cached(ColumnNames.PERSONNELDISPLAYNAMEANDNUMBER, Parameters.PERSONNELDISPLAYNAMEANDNUMBER);
            public WhereParameter FIRSTNAME => Cached(ColumnNames.FIRSTNAME, Parameters.FIRSTNAME);
            public WhereParameter LASTNAME => Cached(ColumnNames.LASTNAME, Parameters.LASTNAME);
            public WhereParameter PERSONNELGROUPID => Cached(ColumnNames.PERSONNELGROUPID, Parameters.PERSONNELGROUPID);
            public WhereParameter PERSONNELGROUPNAME => Cached(ColumnNames.PERSONNELGROUPNAME, Parameters.PERSONNELGROUPNAME);
            /// <summary>
            /// The job-role columns are available both here, through Cached, and for the IDs column
            /// also through TearOff, through Add.
            /// </summary>
            public WhereParameter PERSONNELJOBROLEIDS => Cached(ColumnNames.PERSONNELJOBROLEIDS, Parameters.PERSONNELJOBROLEIDS);
            public WhereParameter PERSONNELJOBROLES => Cached(ColumnNames.PERSONNELJOBROLES, Parameters.PERSONNELJOBROLES);
            public WhereParameter PERSONNELSTATUS => Cached(ColumnNames.PERSONNELSTATUS, Parameters.PERSONNELSTATUS);
            public WhereParameter SUPERVISOR_ID => Cached(ColumnNames.SUPERVISOR_ID, Parameters.SUPERVISOR_ID);
            public WhereParameter SUPERVISORNAME => Cached(ColumnNames.SUPERVISORNAME, Parameters.SUPERVISORNAME);
            public WhereParameter STATUSVALUE => Cached(ColumnNames.STATUSVALUE, Parameters.STATUSVALUE);
            public WhereParameter STATUSDISPLAY => Cached(ColumnNames.STATUSDISPLAY, Parameters.STATUSDISPLAY);
            /// <summary>
            /// The date filters use TimeStamp parameters built by the Parameters factory.
            /// </summary>
            public WhereParameter STARTDATETIME => Cached(ColumnNames.STARTDATETIME, Parameters.STARTDATETIME);
            public WhereParameter ENDDATETIME => Cached(ColumnNames.ENDDATETIME, Parameters.ENDDATETIME);
            public WhereParameter COMPLETIONDATE => Cached(ColumnNames.COMPLETIONDATE, Parameters.COMPLETIONDATE);
            public WhereParameter SCORE => Cached(ColumnNames.SCORE, Parameters.SCORE);
            public WhereParameter STUDENTCOST => Cached(ColumnNames.STUDENTCOST, Parameters.STUDENTCOST);
            public WhereParameter LOCATION => Cached(ColumnNames.LOCATION, Parameters.LOCATION);
            public WhereParameter TRAINER => Cached(ColumnNames.TRAINER, Parameters.TRAINER);
            public WhereParameter HOURS => Cached(ColumnNames.HOURS, Parameters.HOURS);
            /// <summary>
            /// NOTES filters use the Text parameter built by the Parameters factory.
            /// </summary>
            public WhereParameter NOTES => Cached(ColumnNames.NOTES, Parameters.NOTES);
            public WhereParameter DATECREATED => Cached(ColumnNames.DATECREATED, Parameters.DATECREATED);
            /// <summary>
            /// DATEUPDATED is the last column the direct path offers; every ColumnNames entry has a
            /// matching Cached property here.
            /// </summary>
            public WhereParameter DATEUPDATED => Cached(ColumnNames.DATEUPDATED, Parameters.DATEUPDATED);
        }
        /// <summary>
        /// Creates the clause on first read and returns the same instance afterwards, until
        /// FlushData resets _whereClause.
        /// </summary>
        public WhereClause Where => _whereClause ?? (_whereClause = new WhereClause(this));
        /// <summary>
        /// Protected and initially null; a derived class that sets it back to null forces Where to
        /// build a new clause on its next read.
        /// </summary>
        protected WhereClause _whereClause = null;
    }
}
