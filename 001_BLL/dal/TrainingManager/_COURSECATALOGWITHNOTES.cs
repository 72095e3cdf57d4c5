using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using MyGeneration.dOOdads;

namespace TelreRo.TrainingManager.DAL
{
    public abstract class _COURSECATALOGWITHNOTES : FirebirdSqlEntity
    {
        public _COURSECATALOGWITHNOTES() { QuerySource = "COURSECATALOGWITHNOTES"; MappingName = "COURSECATALOGWITHNOTES"; Dialect = 3; }
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        public bool LoadAll() => Query.Load();
        protected class Parameters
        {
            public static FbParameter COURSEID => new FbParameter("@COURSEID", FbDbType.Integer, 0);
            public static FbParameter COURSECATEGORY_ID => new FbParameter("@COURSECATEGORY_ID", FbDbType.Integer, 0);
            public static FbParameter COURSENUMBER => new FbParameter("@COURSENUMBER", FbDbType.VarChar, 50);
            public static FbParameter COURSETITLE => new FbParameter("@COURSETITLE", FbDbType.VarChar, 100);
            public static FbParameter DEFAULTLOCATION_ID => new FbParameter("@DEFAULTLOCATION_ID", FbDbType.Integer, 0);
            public static FbParameter DEFAULTTRAINER_ID => new FbParameter("@DEFAULTTRAINER_ID", FbDbType.Integer, 0);
            public static FbParameter STATUS_ID => new FbParameter("@STATUS_ID", FbDbType.Integer, 0);
            public static FbParameter DATECREATED => new FbParameter("@DATECREATED", FbDbType.TimeStamp, 0);
            public static FbParameter DATEUPDATED => new FbParameter("@DATEUPDATED", FbDbType.TimeStamp, 0);
            public static FbParameter CREDITS => new FbParameter("@CREDITS", FbDbType.Decimal, 0);
            public static FbParameter CURRENTCOURSEVERSION => new FbParameter("@CURRENTCOURSEVERSION", FbDbType.Integer, 0);
            public static FbParameter CURRENTEFFECTIVEDATE => new FbParameter("@CURRENTEFFECTIVEDATE", FbDbType.Date, 0);
            public static FbParameter CURRENTDOCUMENTNUMBER => new FbParameter("@CURRENTDOCUMENTNUMBER", FbDbType.VarChar, 100);
            public static FbParameter CURRENTDOCUMENTTITLE => new FbParameter("@CURRENTDOCUMENTTITLE", FbDbType.VarChar, 255);
            public static FbParameter CURRENTDOCUMENTVERSION => new FbParameter("@CURRENTDOCUMENTVERSION", FbDbType.VarChar, 50);
            public static FbParameter CURRENTDOCUMENTEXPIRATIONDATE => new FbParameter("@CURRENTDOCUMENTEXPIRATIONDATE", FbDbType.Date, 0);
            public static FbParameter COURSECATEGORY => new FbParameter("@COURSECATEGORY", FbDbType.VarChar, 50);
            public static FbParameter DEFAULTTRAINER => new FbParameter("@DEFAULTTRAINER", FbDbType.VarChar, 110);
            public static FbParameter DEFAULTLOCATION => new FbParameter("@DEFAULTLOCATION", FbDbType.VarChar, 50);
            public static FbParameter DEFAULTFIXEDCOST => new FbParameter("@DEFAULTFIXEDCOST", FbDbType.Decimal, 0);
            public static FbParameter DEFAULTSTUDENTCOST => new FbParameter("@DEFAULTSTUDENTCOST", FbDbType.Decimal, 0);
            public static FbParameter NOTES => new FbParameter("@NOTES", FbDbType.Binary, 0);
        }
        public class ColumnNames
        {
            public const string COURSEID = "COURSEID";
            public const string COURSECATEGORY_ID = "COURSECATEGORY_ID";
            public const string COURSENUMBER = "COURSENUMBER";
            public const string COURSETITLE = "COURSETITLE";
            public const string DEFAULTLOCATION_ID = "DEFAULTLOCATION_ID";
            public const string DEFAULTTRAINER_ID = "DEFAULTTRAINER_ID";
            public const string STATUS_ID = "STATUS_ID";
            public const string DATECREATED = "DATECREATED";
            public const string DATEUPDATED = "DATEUPDATED";
            public const string CREDITS = "CREDITS";
            public const string CURRENTCOURSEVERSION = "CURRENTCOURSEVERSION";
            public const string CURRENTEFFECTIVEDATE = "CURRENTEFFECTIVEDATE";
            public const string CURRENTDOCUMENTNUMBER = "CURRENTDOCUMENTNUMBER";
            public const string CURRENTDOCUMENTTITLE = "CURRENTDOCUMENTTITLE";
            public const string CURRENTDOCUMENTVERSION = "CURRENTDOCUMENTVERSION";
            public const string CURRENTDOCUMENTEXPIRATIONDATE = "CURRENTDOCUMENTEXPIRATIONDATE";
            public const string COURSECATEGORY = "COURSECATEGORY";
            public const string DEFAULTTRAINER = "DEFAULTTRAINER";
            public const string DEFAULTLOCATION = "DEFAULTLOCATION";
            public const string DEFAULTFIXEDCOST = "DEFAULTFIXEDCOST";
            public const string DEFAULTSTUDENTCOST = "DEFAULTSTUDENTCOST";
            public const string NOTES = "NOTES";
        }
        public virtual int COURSEID { get => Getint(ColumnNames.COURSEID); set => Setint(ColumnNames.COURSEID, value); }
        public virtual int COURSECATEGORY_ID { get => Getint(ColumnNames.COURSECATEGORY_ID); set => Setint(ColumnNames.COURSECATEGORY_ID, value); }
        public virtual string COURSENUMBER { get => Getstring(ColumnNames.COURSENUMBER); set => Setstring(ColumnNames.COURSENUMBER, value); }
        public virtual string COURSETITLE { get => Getstring(ColumnNames.COURSETITLE); set => Setstring(ColumnNames.COURSETITLE, value); }
        public virtual int DEFAULTLOCATION_ID { get => Getint(ColumnNames.DEFAULTLOCATION_ID); set => Setint(ColumnNames.DEFAULTLOCATION_ID, value); }
        public virtual int DEFAULTTRAINER_ID { get => Getint(ColumnNames.DEFAULTTRAINER_ID); set => Setint(ColumnNames.DEFAULTTRAINER_ID, value); }
        public virtual int STATUS_ID { get => Getint(ColumnNames.STATUS_ID); set => Setint(ColumnNames.STATUS_ID, value); }
        public virtual DateTime DATECREATED { get => GetDateTime(ColumnNames.DATECREATED); set => SetDateTime(ColumnNames.DATECREATED, value); }
        public virtual DateTime DATEUPDATED { get => GetDateTime(ColumnNames.DATEUPDATED); set => SetDateTime(ColumnNames.DATEUPDATED, value); }
        public virtual decimal CREDITS { get => Getdecimal(ColumnNames.CREDITS); set => Setdecimal(ColumnNames.CREDITS, value); }
        public virtual int CURRENTCOURSEVERSION { get => Getint(ColumnNames.CURRENTCOURSEVERSION); set => Setint(ColumnNames.CURRENTCOURSEVERSION, value); }
        public virtual DateTime CURRENTEFFECTIVEDATE { get => GetDateTime(ColumnNames.CURRENTEFFECTIVEDATE); set => SetDateTime(ColumnNames.CURRENTEFFECTIVEDATE, value); }
        public virtual string CURRENTDOCUMENTNUMBER { get => Getstring(ColumnNames.CURRENTDOCUMENTNUMBER); set => Setstring(ColumnNames.CURRENTDOCUMENTNUMBER, value); }
        public virtual string CURRENTDOCUMENTTITLE { get => Getstring(ColumnNames.CURRENTDOCUMENTTITLE); set => Setstring(ColumnNames.CURRENTDOCUMENTTITLE, value); }
        public virtual string CURRENTDOCUMENTVERSION { get => Getstring(ColumnNames.CURRENTDOCUMENTVERSION); set => Setstring(ColumnNames.CURRENTDOCUMENTVERSION, value); }
        public virtual DateTime CURRENTDOCUMENTEXPIRATIONDATE { get => GetDateTime(ColumnNames.CURRENTDOCUMENTEXPIRATIONDATE); set => SetDateTime(ColumnNames.CURRENTDOCUMENTEXPIRATIONDATE, value); }
        public virtual string COURSECATEGORY { get => Getstring(ColumnNames.COURSECATEGORY); set => Setstring(ColumnNames.COURSECATEGORY, value); }
        public virtual string DEFAULTTRAINER { get => Getstring(ColumnNames.DEFAULTTRAINER); set => Setstring(ColumnNames.DEFAULTTRAINER, value); }
        public virtual string DEFAULTLOCATION { get => Getstring(ColumnNames.DEFAULTLOCATION); set => Setstring(ColumnNames.DEFAULTLOCATION, value); }
        public virtual decimal DEFAULTFIXEDCOST { get => Getdecimal(ColumnNames.DEFAULTFIXEDCOST); set => Setdecimal(ColumnNames.DEFAULTFIXEDCOST, value); }
        public virtual decimal DEFAULTSTUDENTCOST { get => Getdecimal(ColumnNames.DEFAULTSTUDENTCOST); set => Setdecimal(ColumnNames.DEFAULTSTUDENTCOST, value); }
        public virtual byte[] NOTES { get => GetByteArray(ColumnNames.NOTES); set => SetByteArray(ColumnNames.NOTES, value); }
        public virtual string s_COURSEID { get => GetintAsString(ColumnNames.COURSEID); set { if (value == "") SetColumnNull(ColumnNames.COURSEID); else COURSEID = SetintAsString(ColumnNames.COURSEID, value); } }
        public virtual string s_COURSECATEGORY_ID { get => GetintAsString(ColumnNames.COURSECATEGORY_ID); set { if (value == "") SetColumnNull(ColumnNames.COURSECATEGORY_ID); else COURSECATEGORY_ID = SetintAsString(ColumnNames.COURSECATEGORY_ID, value); } }
        public virtual string s_COURSENUMBER { get => GetstringAsString(ColumnNames.COURSENUMBER); set { if (value == "") SetColumnNull(ColumnNames.COURSENUMBER); else COURSENUMBER = value; } }
        public virtual string s_COURSETITLE { get => GetstringAsString(ColumnNames.COURSETITLE); set { if (value == "") SetColumnNull(ColumnNames.COURSETITLE); else COURSETITLE = value; } }
        public virtual string s_DEFAULTLOCATION_ID { get => GetintAsString(ColumnNames.DEFAULTLOCATION_ID); set { if (value == "") SetColumnNull(ColumnNames.DEFAULTLOCATION_ID); else DEFAULTLOCATION_ID = SetintAsString(ColumnNames.DEFAULTLOCATION_ID, value); } }
        public virtual string s_DEFAULTTRAINER_ID { get => GetintAsString(ColumnNames.DEFAULTTRAINER_ID); set { if (value == "") SetColumnNull(ColumnNames.DEFAULTTRAINER_ID); else DEFAULTTRAINER_ID = SetintAsString(ColumnNames.DEFAULTTRAINER_ID, value); } }
        public virtual string s_STATUS_ID { get => GetintAsString(ColumnNames.STATUS_ID); set { if (value == "") SetColumnNull(ColumnNames.STATUS_ID); else STATUS_ID = SetintAsString(ColumnNames.STATUS_ID, value); } }
        public virtual string s_DATECREATED { get => GetDateTimeAsString(ColumnNames.DATECREATED); set { if (value == "") SetColumnNull(ColumnNames.DATECREATED); else DATECREATED = SetDateTimeAsString(ColumnNames.DATECREATED, value); } }
        public virtual string s_DATEUPDATED { get => GetDateTimeAsString(ColumnNames.DATEUPDATED); set { if (value == "") SetColumnNull(ColumnNames.DATEUPDATED); else DATEUPDATED = SetDateTimeAsString(ColumnNames.DATEUPDATED, value); } }
        public virtual string s_CREDITS { get => GetdecimalAsString(ColumnNames.CREDITS); set { if (value == "") SetColumnNull(ColumnNames.CREDITS); else CREDITS = SetdecimalAsString(ColumnNames.CREDITS, value); } }
        public virtual string s_CURRENTCOURSEVERSION { get => GetintAsString(ColumnNames.CURRENTCOURSEVERSION); set { if (value == "") SetColumnNull(ColumnNames.CURRENTCOURSEVERSION); else CURRENTCOURSEVERSION = SetintAsString(ColumnNames.CURRENTCOURSEVERSION, value); } }
        public virtual string s_CURRENTEFFECTIVEDATE { get => GetDateTimeAsString(ColumnNames.CURRENTEFFECTIVEDATE); set { if (value == "") SetColumnNull(ColumnNames.CURRENTEFFECTIVEDATE); else CURRENTEFFECTIVEDATE = SetDateTimeAsString(ColumnNames.CURRENTEFFECTIVEDATE, value); } }
        public virtual string s_CURRENTDOCUMENTNUMBER { get => GetstringAsString(ColumnNames.CURRENTDOCUMENTNUMBER); set { if (value == "") SetColumnNull(ColumnNames.CURRENTDOCUMENTNUMBER); else CURRENTDOCUMENTNUMBER = value; } }
        public virtual string s_CURRENTDOCUMENTTITLE { get => GetstringAsString(ColumnNames.CURRENTDOCUMENTTITLE); set { if (value == "") SetColumnNull(ColumnNames.CURRENTDOCUMENTTITLE); else CURRENTDOCUMENTTITLE = value; } }
        public virtual string s_CURRENTDOCUMENTVERSION { get => GetstringAsString(ColumnNames.CURRENTDOCUMENTVERSION); set { if (value == "") SetColumnNull(ColumnNames.CURRENTDOCUMENTVERSION); else CURRENTDOCUMENTVERSION = value; } }
        public virtual string s_CURRENTDOCUMENTEXPIRATIONDATE { get => GetDateTimeAsString(ColumnNames.CURRENTDOCUMENTEXPIRATIONDATE); set { if (value == "") SetColumnNull(ColumnNames.CURRENTDOCUMENTEXPIRATIONDATE); else CURRENTDOCUMENTEXPIRATIONDATE = SetDateTimeAsString(ColumnNames.CURRENTDOCUMENTEXPIRATIONDATE, value); } }
        public virtual string s_COURSECATEGORY { get => GetstringAsString(ColumnNames.COURSECATEGORY); set { if (value == "") SetColumnNull(ColumnNames.COURSECATEGORY); else COURSECATEGORY = value; } }
        public virtual string s_DEFAULTTRAINER { get => GetstringAsString(ColumnNames.DEFAULTTRAINER); set { if (value == "") SetColumnNull(ColumnNames.DEFAULTTRAINER); else DEFAULTTRAINER = value; } }
        public virtual string s_DEFAULTLOCATION { get => GetstringAsString(ColumnNames.DEFAULTLOCATION); set { if (value == "") SetColumnNull(ColumnNames.DEFAULTLOCATION); else DEFAULTLOCATION = value; } }
        public virtual string s_DEFAULTFIXEDCOST { get => GetdecimalAsString(ColumnNames.DEFAULTFIXEDCOST); set { if (value == "") SetColumnNull(ColumnNames.DEFAULTFIXEDCOST); else DEFAULTFIXEDCOST = SetdecimalAsString(ColumnNames.DEFAULTFIXEDCOST, value); } }
        public virtual string s_DEFAULTSTUDENTCOST { get => GetdecimalAsString(ColumnNames.DEFAULTSTUDENTCOST); set { if (value == "") SetColumnNull(ColumnNames.DEFAULTSTUDENTCOST); else DEFAULTSTUDENTCOST = SetdecimalAsString(ColumnNames.DEFAULTSTUDENTCOST, value); } }
        public virtual string s_NOTES { get => GetByteArrayAsString(ColumnNames.NOTES); set { if (value == "") SetColumnNull(ColumnNames.NOTES); else NOTES = SetByteArrayAsString(ColumnNames.NOTES, value); } }
        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
            public TearOffWhereParameter TearOff => new TearOffWhereParameter(this);
            public class TearOffWhereParameter
            {
                private readonly WhereClause _clause;
                public TearOffWhereParameter(WhereClause clause) { _clause = clause; }
                public WhereParameter COURSEID => _clause.Add(ColumnNames.COURSEID, Parameters.COURSEID);
                public WhereParameter COURSECATEGORY_ID => _clause.Add(ColumnNames.COURSECATEGORY_ID, Parameters.COURSECATEGORY_ID);
                public WhereParameter COURSENUMBER => _clause.Add(ColumnNames.COURSENUMBER, Parameters.COURSENUMBER);
                public WhereParameter COURSETITLE => _clause.Add(ColumnNames.COURSETITLE, Parameters.COURSETITLE);
                public WhereParameter DEFAULTLOCATION_ID => _clause.Add(ColumnNames.DEFAULTLOCATION_ID, Parameters.DEFAULTLOCATION_ID);
                public WhereParameter DEFAULTTRAINER_ID => _clause.Add(ColumnNames.DEFAULTTRAINER_ID, Parameters.DEFAULTTRAINER_ID);
                public WhereParameter STATUS_ID => _clause.Add(ColumnNames.STATUS_ID, Parameters.STATUS_ID);
                public WhereParameter DATECREATED => _clause.Add(ColumnNames.DATECREATED, Parameters.DATECREATED);
                public WhereParameter DATEUPDATED => _clause.Add(ColumnNames.DATEUPDATED, Parameters.DATEUPDATED);
                public WhereParameter CREDITS => _clause.Add(ColumnNames.CREDITS, Parameters.CREDITS);
                public WhereParameter CURRENTCOURSEVERSION => _clause.Add(ColumnNames.CURRENTCOURSEVERSION, Parameters.CURRENTCOURSEVERSION);
                public WhereParameter CURRENTEFFECTIVEDATE => _clause.Add(ColumnNames.CURRENTEFFECTIVEDATE, Parameters.CURRENTEFFECTIVEDATE);
                public WhereParameter CURRENTDOCUMENTNUMBER => _clause.Add(ColumnNames.CURRENTDOCUMENTNUMBER, Parameters.CURRENTDOCUMENTNUMBER);
                public WhereParameter CURRENTDOCUMENTTITLE => _clause.Add(ColumnNames.CURRENTDOCUMENTTITLE, Parameters.CURRENTDOCUMENTTITLE);
                public WhereParameter CURRENTDOCUMENTVERSION => _clause.Add(ColumnNames.CURRENTDOCUMENTVERSION, Parameters.CURRENTDOCUMENTVERSION);
                public WhereParameter CURRENTDOCUMENTEXPIRATIONDATE => _clause.Add(ColumnNames.CURRENTDOCUMENTEXPIRATIONDATE, Parameters.CURRENTDOCUMENTEXPIRATIONDATE);
                public WhereParameter COURSECATEGORY => _clause.Add(ColumnNames.COURSECATEGORY, Parameters.COURSECATEGORY);
                public WhereParameter DEFAULTTRAINER => _clause.Add(ColumnNames.DEFAULTTRAINER, Parameters.DEFAULTTRAINER);
                public WhereParameter DEFAULTLOCATION => _clause.Add(ColumnNames.DEFAULTLOCATION, Parameters.DEFAULTLOCATION);
                public WhereParameter DEFAULTFIXEDCOST => _clause.Add(ColumnNames.DEFAULTFIXEDCOST, Parameters.DEFAULTFIXEDCOST);
                public WhereParameter DEFAULTSTUDENTCOST => _clause.Add(ColumnNames.DEFAULTSTUDENTCOST, Parameters.DEFAULTSTUDENTCOST);
                public WhereParameter NOTES => _clause.Add(ColumnNames.NOTES, Parameters.NOTES);
            }
            public WhereParameter COURSEID => Cached(ColumnNames.COURSEID, Parameters.COURSEID);
            public WhereParameter COURSECATEGORY_ID => Cached(ColumnNames.COURSECATEGORY_ID, Parameters.COURSECATEGORY_ID);
            public WhereParameter COURSENUMBER => Cached(ColumnNames.COURSENUMBER, Parameters.COURSENUMBER);
            public WhereParameter COURSETITLE => Cached(ColumnNames.COURSETITLE, Parameters.COURSETITLE);
            public WhereParameter DEFAULTLOCATION_ID => Cached(ColumnNames.DEFAULTLOCATION_ID, Parameters.DEFAULTLOCATION_ID);
            public WhereParameter DEFAULTTRAINER_ID => Cached(ColumnNames.DEFAULTTRAINER_ID, Parameters.DEFAULTTRAINER_ID);
            public WhereParameter STATUS_ID => Cached(ColumnNames.STATUS_ID, Parameters.STATUS_ID);
            public WhereParameter DATECREATED => Cached(ColumnNames.DATECREATED, Parameters.DATECREATED);
            public WhereParameter DATEUPDATED => Cached(ColumnNames.DATEUPDATED, Parameters.DATEUPDATED);
            public WhereParameter CREDITS => Cached(ColumnNames.CREDITS, Parameters.CREDITS);
            public WhereParameter CURRENTCOURSEVERSION => Cached(ColumnNames.CURRENTCOURSEVERSION, Parameters.CURRENTCOURSEVERSION);
            public WhereParameter CURRENTEFFECTIVEDATE => Cached(ColumnNames.CURRENTEFFECTIVEDATE, Parameters.CURRENTEFFECTIVEDATE);
            public WhereParameter CURRENTDOCUMENTNUMBER => Cached(ColumnNames.CURRENTDOCUMENTNUMBER, Parameters.CURRENTDOCUMENTNUMBER);
            public WhereParameter CURRENTDOCUMENTTITLE => Cached(ColumnNames.CURRENTDOCUMENTTITLE, Parameters.CURRENTDOCUMENTTITLE);
            public WhereParameter CURRENTDOCUMENTVERSION => Cached(ColumnNames.CURRENTDOCUMENTVERSION, Parameters.CURRENTDOCUMENTVERSION);
            public WhereParameter CURRENTDOCUMENTEXPIRATIONDATE => Cached(ColumnNames.CURRENTDOCUMENTEXPIRATIONDATE, Parameters.CURRENTDOCUMENTEXPIRATIONDATE);
            public WhereParameter COURSECATEGORY => Cached(ColumnNames.COURSECATEGORY, Parameters.COURSECATEGORY);
            public WhereParameter DEFAULTTRAINER => Cached(ColumnNames.DEFAULTTRAINER, Parameters.DEFAULTTRAINER);
            public WhereParameter DEFAULTLOCATION => Cached(ColumnNames.DEFAULTLOCATION, Parameters.DEFAULTLOCATION);
            public WhereParameter DEFAULTFIXEDCOST => Cached(ColumnNames.DEFAULTFIXEDCOST, Parameters.DEFAULTFIXEDCOST);
            public WhereParameter DEFAULTSTUDENTCOST => Cached(ColumnNames.DEFAULTSTUDENTCOST, Parameters.DEFAULTSTUDENTCOST);
            public WhereParameter NOTES => Cached(ColumnNames.NOTES, Parameters.NOTES);
        }
        public WhereClause Where => _whereClause ?? (_whereClause = new WhereClause(this));
        protected WhereClause _whereClause = null;
    }
}
