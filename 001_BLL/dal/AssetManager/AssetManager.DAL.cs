// AssetManager.DAL: generated from the columns of the Asset Manager tables and views, in the
// dOOdads style, with the members the Asset Manager BLL uses. Insert/update/delete: the dOOdads stand-in builds them.
using System;
using FirebirdSql.Data.FirebirdClient;
using MyGeneration.dOOdads;
using TelreRo.Common.DAL;

namespace AssetManager.DAL
{
    /// <summary>
    /// Maps Status. The constructor sets both QuerySource and MappingName to that name, and
    /// LoadByPrimaryKey reads one row by StatusID. The class declares no typed column properties,
    /// and its WhereClause adds no filter members, so any filtering has to use what WhereClauseBase
    /// provides.
    /// </summary>
    public abstract class _Status : FirebirdSqlEntity
    {
        /// <summary>
        /// The chained assignment gives QuerySource and MappingName the same string. A rename of
        /// the database object therefore has to change this string and the quoted name in the
        /// LoadByPrimaryKey SQL together.
        /// </summary>
        public _Status() { QuerySource = MappingName = "Status"; }
        /// <summary>
        /// Forwards to the base unchanged. A subclass that overrides AddNew again has to call down
        /// to it to keep the base behaviour.
        /// </summary>
        public override void AddNew() { base.AddNew(); }
        /// <summary>
        /// The cached WhereClause is dropped before the base flush, so the next read of Where
        /// builds a fresh clause. Conditions set through the old clause do not carry over a flush,
        /// even if base.FlushData then throws.
        /// </summary>
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        /// <summary>
        /// Adds no condition of its own and returns whatever Query.Load reports.
        /// </summary>
        public bool LoadAll() { return Query.Load(); }
        /// <summary>
        /// StatusID is the argument for the {0} placeholder, and the bool comes straight from
        /// LoadFromRawSql. The identifiers are double-quoted because Firebird treats quoted names
        /// as case-sensitive; unquoted, the mixed-case Status would be read as STATUS.
        /// </summary>
        public virtual bool LoadByPrimaryKey(int StatusID) { return LoadFromRawSql("SELECT * FROM \"Status\" WHERE \"StatusID\" = {0}", StatusID); }


        /// <summary>
        /// Declares nothing but a constructor, so filters on this class can only come from members
        /// inherited from WhereClauseBase.
        /// </summary>
        public class WhereClause : WhereClauseBase
        {
            /// <summary>
            /// Takes the owning entity, which Where passes as this, so each clause is bound to the
            /// entity that created it.
            /// </summary>
            public WhereClause(BusinessEntity entity) : base(entity) { }
        }

        /// <summary>
        /// Created on the first read through ??= and reused after that, so every read between two
        /// flushes returns the same clause object. Once FlushData has nulled the field, the next
        /// read creates a new clause.
        /// </summary>
        public WhereClause Where => _whereClause ??= new WhereClause(this);
        /// <summary>
        /// Null until Where is first read, and null again after each FlushData. Only Where and
        /// FlushData assign it.
        /// </summary>
        private WhereClause _whereClause;
    }

    /// <summary>
    /// Maps SystemGridColumns, with SystemGridColumnID as the key for LoadByPrimaryKey. ColumnOrder
    /// is its one typed column, and its WhereClause adds no filter members.
    /// </summary>
    public abstract class _SystemGridColumns : FirebirdSqlEntity
    {
        public _SystemGridColumns() { QuerySource = MappingName = "SystemGridColumns"; }
        public override void AddNew() { base.AddNew(); }
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        public bool LoadAll() { return Query.Load(); }
        public virtual bool LoadByPrimaryKey(int SystemGridColumnID) { return LoadFromRawSql("SELECT * FROM \"SystemGridColumns\" WHERE \"SystemGridColumnID\" = {0}", SystemGridColumnID); }

        /// <summary>
        /// Stored and read as short through Getshort and Setshort. A caller holding an int order
        /// has to cast it, and orders above 32767 or below -32768 do not fit.
        /// </summary>
        public virtual short ColumnOrder { get => Getshort("ColumnOrder"); set => Setshort("ColumnOrder", value); }

        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
        }

        public WhereClause Where => _whereClause ??= new WhereClause(this);
        private WhereClause _whereClause;
    }

    /// <summary>
    /// Maps SystemGrids with SystemGridID as key. It exposes no typed columns and no filter
    /// members.
    /// </summary>
    public abstract class _SystemGrids : FirebirdSqlEntity
    {
        public _SystemGrids() { QuerySource = MappingName = "SystemGrids"; }
        public override void AddNew() { base.AddNew(); }
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        public bool LoadAll() { return Query.Load(); }
        public virtual bool LoadByPrimaryKey(int SystemGridID) { return LoadFromRawSql("SELECT * FROM \"SystemGrids\" WHERE \"SystemGridID\" = {0}", SystemGridID); }


        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
        }

        public WhereClause Where => _whereClause ??= new WhereClause(this);
        private WhereClause _whereClause;
    }

    /// <summary>
    /// Maps SystemLog with SystemLogID as key. Its typed columns are a creation DateTime and two
    /// machine strings, and its WhereClause adds no filters.
    /// </summary>
    public abstract class _SystemLog : FirebirdSqlEntity
    {
        public _SystemLog() { QuerySource = MappingName = "SystemLog"; }
        public override void AddNew() { base.AddNew(); }
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        public bool LoadAll() { return Query.Load(); }
        public virtual bool LoadByPrimaryKey(int SystemLogID) { return LoadFromRawSql("SELECT * FROM \"SystemLog\" WHERE \"SystemLogID\" = {0}", SystemLogID); }

        /// <summary>
        /// A DateTime with no s_ string partner, so nothing in this class turns an empty string
        /// into a null column here. A caller who wants null has to call SetColumnNull itself.
        /// </summary>
        public virtual DateTime CreatedDateTime { get => GetDateTime("CreatedDateTime"); set => SetDateTime("CreatedDateTime", value); }
        public virtual string MachineName { get => Getstring("MachineName"); set => Setstring("MachineName", value); }
        public virtual string MachineUser { get => Getstring("MachineUser"); set => Setstring("MachineUser", value); }

        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
        }

        public WhereClause Where => _whereClause ??= new WhereClause(this);
        private WhereClause _whereClause;
    }

    /// <summary>
    /// Maps SystemParams. It is the only class here whose LoadByPrimaryKey takes a string key,
    /// ParameterKey, rather than an int, and ParameterKey is also its one filter.
    /// </summary>
    public abstract class _SystemParams : FirebirdSqlEntity
    {
        public _SystemParams() { QuerySource = MappingName = "SystemParams"; }
        public override void AddNew() { base.AddNew(); }
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        public bool LoadAll() { return Query.Load(); }
        /// <summary>
        /// The string key fills the {0} placeholder just as the int keys do elsewhere. How the text
        /// ends up quoted in the SQL is decided by LoadFromRawSql, not here.
        /// </summary>
        public virtual bool LoadByPrimaryKey(string ParameterKey) { return LoadFromRawSql("SELECT * FROM \"SystemParams\" WHERE \"ParameterKey\" = {0}", ParameterKey); }

        public virtual string ParameterKey { get => Getstring("ParameterKey"); set => Setstring("ParameterKey", value); }
        public virtual string ParameterValue { get => Getstring("ParameterValue"); set => Setstring("ParameterValue", value); }
        /// <summary>
        /// UpdatedDateTime has no s_ partner, so an empty value cannot be turned into null through
        /// this class.
        /// </summary>
        public virtual DateTime UpdatedDateTime { get => GetDateTime("UpdatedDateTime"); set => SetDateTime("UpdatedDateTime", value); }

        /// <summary>
        /// The first clause in this document with a filter member. The pattern it shows is the same
        /// in every later WhereClause.
        /// </summary>
        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
            /// <summary>
            /// Passing null as the second argument binds to the FbParameter(string, object)
            /// constructor, because null cannot convert to the FbDbType enum. The parameter
            /// therefore starts with a null value and no fixed type, unlike the typed Parameters
            /// lists in _Vendors and _FileAttachments. Each read builds a new FbParameter and hands
            /// it to Cached under the key ParameterKey, so whatever Cached keeps for that key
            /// decides what repeated reads return.
            /// </summary>
            public WhereParameter ParameterKey => Cached("ParameterKey", new FbParameter("@ParameterKey", null));
        }

        public WhereClause Where => _whereClause ??= new WhereClause(this);
        private WhereClause _whereClause;
    }

    /// <summary>
    /// Maps UDFFieldValues with UDFFieldValueID as key. It has no typed columns and no filter
    /// members.
    /// </summary>
    public abstract class _UDFFieldValues : FirebirdSqlEntity
    {
        public _UDFFieldValues() { QuerySource = MappingName = "UDFFieldValues"; }
        public override void AddNew() { base.AddNew(); }
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        public bool LoadAll() { return Query.Load(); }
        public virtual bool LoadByPrimaryKey(int UDFFieldValueID) { return LoadFromRawSql("SELECT * FROM \"UDFFieldValues\" WHERE \"UDFFieldValueID\" = {0}", UDFFieldValueID); }


        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
        }

        public WhereClause Where => _whereClause ??= new WhereClause(this);
        private WhereClause _whereClause;
    }

    /// <summary>
    /// Maps USERGRIDCOLUMNFIELDSVIEW. It has no LoadByPrimaryKey, so rows come only through
    /// LoadAll, narrowed by Where.GRIDNAME or by base clause members. It exposes two upper-case
    /// string columns.
    /// </summary>
    public abstract class _USERGRIDCOLUMNFIELDSVIEW : FirebirdSqlEntity
    {
        public _USERGRIDCOLUMNFIELDSVIEW() { QuerySource = MappingName = "USERGRIDCOLUMNFIELDSVIEW"; }
        public override void AddNew() { base.AddNew(); }
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        public bool LoadAll() { return Query.Load(); }

        /// <summary>
        /// Keys here are written in upper case, while most tables in this document use mixed case.
        /// Each string must match the column name exactly as the loaded rows carry it.
        /// </summary>
        public virtual string GRIDNAME { get => Getstring("GRIDNAME"); set => Setstring("GRIDNAME", value); }
        public virtual string FIELDNAME { get => Getstring("FIELDNAME"); set => Setstring("FIELDNAME", value); }

        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
            /// <summary>
            /// The one filter of this class. Its key and parameter name follow the GRIDNAME
            /// column's spelling exactly.
            /// </summary>
            public WhereParameter GRIDNAME => Cached("GRIDNAME", new FbParameter("@GRIDNAME", null));
        }

        public WhereClause Where => _whereClause ??= new WhereClause(this);
        private WhereClause _whereClause;
    }

    /// <summary>
    /// Maps UserGridColumns with UserGridColumnID as key. It has no typed columns or filters.
    /// </summary>
    public abstract class _UserGridColumns : FirebirdSqlEntity
    {
        public _UserGridColumns() { QuerySource = MappingName = "UserGridColumns"; }
        public override void AddNew() { base.AddNew(); }
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        public bool LoadAll() { return Query.Load(); }
        public virtual bool LoadByPrimaryKey(int UserGridColumnID) { return LoadFromRawSql("SELECT * FROM \"UserGridColumns\" WHERE \"UserGridColumnID\" = {0}", UserGridColumnID); }


        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
        }

        public WhereClause Where => _whereClause ??= new WhereClause(this);
        private WhereClause _whereClause;
    }

    /// <summary>
    /// Maps UserGrids with UserGridID as key. Like its SystemGrids counterpart, it has no typed
    /// columns or filters.
    /// </summary>
    public abstract class _UserGrids : FirebirdSqlEntity
    {
        public _UserGrids() { QuerySource = MappingName = "UserGrids"; }
        public override void AddNew() { base.AddNew(); }
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        public bool LoadAll() { return Query.Load(); }
        public virtual bool LoadByPrimaryKey(int UserGridID) { return LoadFromRawSql("SELECT * FROM \"UserGrids\" WHERE \"UserGridID\" = {0}", UserGridID); }


        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
        }

        public WhereClause Where => _whereClause ??= new WhereClause(this);
        private WhereClause _whereClause;
    }

    /// <summary>
    /// Maps Users with UserID as key. It declares no typed columns and no filter members.
    /// </summary>
    public abstract class _Users : FirebirdSqlEntity
    {
        public _Users() { QuerySource = MappingName = "Users"; }
        public override void AddNew() { base.AddNew(); }
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        public bool LoadAll() { return Query.Load(); }
        public virtual bool LoadByPrimaryKey(int UserID) { return LoadFromRawSql("SELECT * FROM \"Users\" WHERE \"UserID\" = {0}", UserID); }


        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
        }

        public WhereClause Where => _whereClause ??= new WhereClause(this);
        private WhereClause _whereClause;
    }

    /// <summary>
    /// Maps VENDORASSETS. It has no key lookup, no typed columns and no filters, so LoadAll is its
    /// only loading member.
    /// </summary>
    public abstract class _VENDORASSETS : FirebirdSqlEntity
    {
        public _VENDORASSETS() { QuerySource = MappingName = "VENDORASSETS"; }
        public override void AddNew() { base.AddNew(); }
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        public bool LoadAll() { return Query.Load(); }


        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
        }

        public WhereClause Where => _whereClause ??= new WhereClause(this);
        private WhereClause _whereClause;
    }

    /// <summary>
    /// Maps SERVICECOMPLETEDVIEW. It has no key lookup; SERVICEID is both its one typed column and
    /// its one filter.
    /// </summary>
    public abstract class _SERVICECOMPLETEDVIEW : FirebirdSqlEntity
    {
        public _SERVICECOMPLETEDVIEW() { QuerySource = MappingName = "SERVICECOMPLETEDVIEW"; }
        public override void AddNew() { base.AddNew(); }
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        public bool LoadAll() { return Query.Load(); }

        /// <summary>
        /// Read through Getint as an int, so a caller cannot tell a null column from a value just
        /// by reading this property.
        /// </summary>
        public virtual int SERVICEID { get => Getint("SERVICEID"); set => Setint("SERVICEID", value); }

        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
            public WhereParameter SERVICEID => Cached("SERVICEID", new FbParameter("@SERVICEID", null));
        }

        public WhereClause Where => _whereClause ??= new WhereClause(this);
        private WhereClause _whereClause;
    }

    /// <summary>
    /// Maps SERVICEENTRIESVIEW and has the same shape as _SERVICECOMPLETEDVIEW: one SERVICEID
    /// column, one SERVICEID filter, no key lookup.
    /// </summary>
    public abstract class _SERVICEENTRIESVIEW : FirebirdSqlEntity
    {
        public _SERVICEENTRIESVIEW() { QuerySource = MappingName = "SERVICEENTRIESVIEW"; }
        public override void AddNew() { base.AddNew(); }
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        public bool LoadAll() { return Query.Load(); }

        public virtual int SERVICEID { get => Getint("SERVICEID"); set => Setint("SERVICEID", value); }

        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
            /// <summary>
            /// Reached through its own clause instance, so a SERVICEID condition set here does not
            /// affect _SERVICECOMPLETEDVIEW.
            /// </summary>
            public WhereParameter SERVICEID => Cached("SERVICEID", new FbParameter("@SERVICEID", null));
        }

        public WhereClause Where => _whereClause ??= new WhereClause(this);
        private WhereClause _whereClause;
    }

    /// <summary>
    /// The class name lacks the VIEW suffix, but the constructor maps it to SERVICESCHEDULEDVIEW.
    /// To find the database object, search for the string in the constructor, not the class name.
    /// </summary>
    public abstract class _SERVICESCHEDULED : FirebirdSqlEntity
    {
        public _SERVICESCHEDULED() { QuerySource = MappingName = "SERVICESCHEDULEDVIEW"; }
        public override void AddNew() { base.AddNew(); }
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        public bool LoadAll() { return Query.Load(); }


        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
        }

        public WhereClause Where => _whereClause ??= new WhereClause(this);
        private WhereClause _whereClause;
    }

    /// <summary>
    /// Unlike every other base class here, this name has no leading underscore. It maps to
    /// SERVICESCHEDULEDVIEWV2. Neither it nor _SERVICESCHEDULED declares columns, filters or a key
    /// lookup.
    /// </summary>
    public abstract class SERVICESCHEDULEDV2 : FirebirdSqlEntity
    {
        public SERVICESCHEDULEDV2() { QuerySource = MappingName = "SERVICESCHEDULEDVIEWV2"; }
        public override void AddNew() { base.AddNew(); }
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        public bool LoadAll() { return Query.Load(); }


        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
        }

        public WhereClause Where => _whereClause ??= new WhereClause(this);
        private WhereClause _whereClause;
    }

    /// <summary>
    /// Maps VENDORSVIEW with no key lookup. VendorID and VendorNumber are both typed columns and
    /// filters, the same pair that _Vendors filters on.
    /// </summary>
    public abstract class _VendorsView : FirebirdSqlEntity
    {
        public _VendorsView() { QuerySource = MappingName = "VENDORSVIEW"; }
        public override void AddNew() { base.AddNew(); }
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        public bool LoadAll() { return Query.Load(); }

        public virtual int VendorID { get => Getint("VendorID"); set => Setint("VendorID", value); }
        /// <summary>
        /// VendorNumber is a plain string with no s_ partner here, so an empty string is stored as
        /// empty text rather than null.
        /// </summary>
        public virtual string VendorNumber { get => Getstring("VendorNumber"); set => Setstring("VendorNumber", value); }

        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
            public WhereParameter VendorID => Cached("VendorID", new FbParameter("@VendorID", null));
            /// <summary>
            /// A second filter on the same clause. Conditions set through VendorID and VendorNumber
            /// both belong to the one WhereClause that Where returns.
            /// </summary>
            public WhereParameter VendorNumber => Cached("VendorNumber", new FbParameter("@VendorNumber", null));
        }

        public WhereClause Where => _whereClause ??= new WhereClause(this);
        private WhereClause _whereClause;
    }

    /// <summary>
    /// Maps the Vendors table by VendorID. It holds contact and address text, a Notes byte array,
    /// created and updated stamps, VendorNumber and AutoBarcode, and it also declares a typed
    /// Parameters list.
    /// </summary>
    public abstract class _Vendors : FirebirdSqlEntity
    {
        public _Vendors() { QuerySource = MappingName = "Vendors"; }
        public override void AddNew() { base.AddNew(); }
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        public bool LoadAll() { return Query.Load(); }
        public virtual bool LoadByPrimaryKey(int VendorID) { return LoadFromRawSql("SELECT * FROM \"Vendors\" WHERE \"VendorID\" = {0}", VendorID); }

        /// <summary>
        /// Protected, so only subclasses can reach it. Every property is expression-bodied, so each
        /// read returns a new FbParameter, and setting Value on one does not change the next one
        /// read. Types are fixed here rather than inferred: VendorID is Integer, the two dates are
        /// TimeStamp, and the rest are VarChar.
        /// </summary>
        protected class Parameters
        {
            public static FbParameter VendorID => new FbParameter("@VendorID", FbDbType.Integer);
            public static FbParameter VendorName => new FbParameter("@VendorName", FbDbType.VarChar);
            public static FbParameter PhoneNumber => new FbParameter("@PhoneNumber", FbDbType.VarChar);
            public static FbParameter Website => new FbParameter("@Website", FbDbType.VarChar);
            public static FbParameter ContactName => new FbParameter("@ContactName", FbDbType.VarChar);
            public static FbParameter Email => new FbParameter("@Email", FbDbType.VarChar);
            public static FbParameter Address1 => new FbParameter("@Address1", FbDbType.VarChar);
            public static FbParameter Address2 => new FbParameter("@Address2", FbDbType.VarChar);
            public static FbParameter City => new FbParameter("@City", FbDbType.VarChar);
            public static FbParameter State => new FbParameter("@State", FbDbType.VarChar);
            public static FbParameter PostalCode => new FbParameter("@PostalCode", FbDbType.VarChar);
            public static FbParameter Country => new FbParameter("@Country", FbDbType.VarChar);
            /// <summary>
            /// DateCreated is the one TimeStamp parameter type next to DateUpdated below. A caller
            /// binding a date to a VarChar parameter instead would not get these types.
            /// </summary>
            public static FbParameter DateCreated => new FbParameter("@DateCreated", FbDbType.TimeStamp);
            public static FbParameter DateUpdated => new FbParameter("@DateUpdated", FbDbType.TimeStamp);
            public static FbParameter VendorNumber => new FbParameter("@VendorNumber", FbDbType.VarChar);
            /// <summary>
            /// AutoBarcode is VarChar like the other text parameters, matching the string property
            /// further down.
            /// </summary>
            public static FbParameter AutoBarcode => new FbParameter("@AutoBarcode", FbDbType.VarChar);
        }

        /// <summary>
        /// VendorID has no s_ partner in this class. Setting it always goes through Setint with an
        /// int, so null cannot be set through this property.
        /// </summary>
        public virtual int VendorID { get => Getint("VendorID"); set => Setint("VendorID", value); }
        public virtual string VendorName { get => Getstring("VendorName"); set => Setstring("VendorName", value); }
        public virtual string PhoneNumber { get => Getstring("PhoneNumber"); set => Setstring("PhoneNumber", value); }
        public virtual string Website { get => Getstring("Website"); set => Setstring("Website", value); }
        public virtual string ContactName { get => Getstring("ContactName"); set => Setstring("ContactName", value); }
        public virtual string Email { get => Getstring("Email"); set => Setstring("Email", value); }
        public virtual string Address1 { get => Getstring("Address1"); set => Setstring("Address1", value); }
        public virtual string Address2 { get => Getstring("Address2"); set => Setstring("Address2", value); }
        public virtual string City { get => Getstring("City"); set => Setstring("City", value); }
        public virtual string State { get => Getstring("State"); set => Setstring("State", value); }
        public virtual string PostalCode { get => Getstring("PostalCode"); set => Setstring("PostalCode", value); }
        public virtual string Country { get => Getstring("Country"); set => Setstring("Country", value); }
        /// <summary>
        /// Held as a byte array with no s_ partner. Any conversion to or from text is up to the
        /// caller.
        /// </summary>
        public virtual byte[] Notes { get => GetByteArray("Notes"); set => SetByteArray("Notes", value); }
        public virtual DateTime DateCreated { get => GetDateTime("DateCreated"); set => SetDateTime("DateCreated", value); }
        /// <summary>
        /// An empty string sets the column to null through SetColumnNull. Any other string,
        /// including null or spaces, goes to SetDateTimeAsString, and the result is assigned
        /// through the virtual DateCreated setter, so a subclass override of DateCreated also sees
        /// values set here. The getter returns GetDateTimeAsString's text.
        /// </summary>
        public virtual string s_DateCreated { get => GetDateTimeAsString("DateCreated"); set { if (value == "") SetColumnNull("DateCreated"); else DateCreated = SetDateTimeAsString("DateCreated", value); } }
        public virtual DateTime DateUpdated { get => GetDateTime("DateUpdated"); set => SetDateTime("DateUpdated", value); }
        /// <summary>
        /// Same rule for DateUpdated: "" makes the column null, and anything else is converted and
        /// stored through the DateUpdated setter.
        /// </summary>
        public virtual string s_DateUpdated { get => GetDateTimeAsString("DateUpdated"); set { if (value == "") SetColumnNull("DateUpdated"); else DateUpdated = SetDateTimeAsString("DateUpdated", value); } }
        public virtual string VendorNumber { get => Getstring("VendorNumber"); set => Setstring("VendorNumber", value); }
        public virtual string AutoBarcode { get => Getstring("AutoBarcode"); set => Setstring("AutoBarcode", value); }
        /// <summary>
        /// The string form of a string column. Its only difference from AutoBarcode is that ""
        /// becomes a null column instead of empty text, so assigning "" here and assigning "" to
        /// AutoBarcode leave different values behind.
        /// </summary>
        public virtual string s_AutoBarcode { get => GetstringAsString("AutoBarcode"); set { if (value == "") SetColumnNull("AutoBarcode"); else AutoBarcode = SetstringAsString("AutoBarcode", value); } }

        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
            /// <summary>
            /// Same untyped null-valued parameter pattern as the other filters, keyed by VendorID.
            /// </summary>
            public WhereParameter VendorID => Cached("VendorID", new FbParameter("@VendorID", null));
            /// <summary>
            /// Filter on VendorNumber, under a clause separate from the one _VendorsView uses.
            /// </summary>
            public WhereParameter VendorNumber => Cached("VendorNumber", new FbParameter("@VendorNumber", null));
        }

        public WhereClause Where => _whereClause ??= new WhereClause(this);
        private WhereClause _whereClause;
    }

    /// <summary>
    /// Maps ALLASSETHISTORY with no key lookup. Its one typed column is the COMMENTS byte array,
    /// and it has no filter members.
    /// </summary>
    public abstract class _ALLASSETHISTORY : FirebirdSqlEntity
    {
        public _ALLASSETHISTORY() { QuerySource = MappingName = "ALLASSETHISTORY"; }
        public override void AddNew() { base.AddNew(); }
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        public bool LoadAll() { return Query.Load(); }

        /// <summary>
        /// Upper-case key with a byte array type, so text from it needs a caller-side decode.
        /// </summary>
        public virtual byte[] COMMENTS { get => GetByteArray("COMMENTS"); set => SetByteArray("COMMENTS", value); }

        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
        }

        public WhereClause Where => _whereClause ??= new WhereClause(this);
        private WhereClause _whereClause;
    }

    /// <summary>
    /// Maps AssetDisposal with AssetDisposalID as key. It has no typed columns or filters.
    /// </summary>
    public abstract class _AssetDisposal : FirebirdSqlEntity
    {
        public _AssetDisposal() { QuerySource = MappingName = "AssetDisposal"; }
        public override void AddNew() { base.AddNew(); }
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        public bool LoadAll() { return Query.Load(); }
        public virtual bool LoadByPrimaryKey(int AssetDisposalID) { return LoadFromRawSql("SELECT * FROM \"AssetDisposal\" WHERE \"AssetDisposalID\" = {0}", AssetDisposalID); }


        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
        }

        public WhereClause Where => _whereClause ??= new WhereClause(this);
        private WhereClause _whereClause;
    }

    /// <summary>
    /// Maps AssetGroups by AssetGroupID. Each group row carries a ParentAssetGroup_ID, which is
    /// also its only filter, plus a name, default account code, default barcode assignment and
    /// created and updated stamps.
    /// </summary>
    public abstract class _AssetGroups : FirebirdSqlEntity
    {
        public _AssetGroups() { QuerySource = MappingName = "AssetGroups"; }
        public override void AddNew() { base.AddNew(); }
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        public bool LoadAll() { return Query.Load(); }
        public virtual bool LoadByPrimaryKey(int AssetGroupID) { return LoadFromRawSql("SELECT * FROM \"AssetGroups\" WHERE \"AssetGroupID\" = {0}", AssetGroupID); }

        public virtual int AssetGroupID { get => Getint("AssetGroupID"); set => Setint("AssetGroupID", value); }
        /// <summary>
        /// Worked example for an int column: s_AssetGroupID = "42" passes "42" to SetintAsString
        /// and stores the returned int through AssetGroupID. s_AssetGroupID = "" calls
        /// SetColumnNull instead.
        /// </summary>
        public virtual string s_AssetGroupID { get => GetintAsString("AssetGroupID"); set { if (value == "") SetColumnNull("AssetGroupID"); else AssetGroupID = SetintAsString("AssetGroupID", value); } }
        public virtual int ParentAssetGroup_ID { get => Getint("ParentAssetGroup_ID"); set => Setint("ParentAssetGroup_ID", value); }
        /// <summary>
        /// The same "" to null rule lets a caller clear the parent link by assigning an empty
        /// string rather than an int.
        /// </summary>
        public virtual string s_ParentAssetGroup_ID { get => GetintAsString("ParentAssetGroup_ID"); set { if (value == "") SetColumnNull("ParentAssetGroup_ID"); else ParentAssetGroup_ID = SetintAsString("ParentAssetGroup_ID", value); } }
        public virtual string AssetGroupName { get => Getstring("AssetGroupName"); set => Setstring("AssetGroupName", value); }
        public virtual string s_AssetGroupName { get => GetstringAsString("AssetGroupName"); set { if (value == "") SetColumnNull("AssetGroupName"); else AssetGroupName = SetstringAsString("AssetGroupName", value); } }
        public virtual string DefaultAccountCode { get => Getstring("DefaultAccountCode"); set => Setstring("DefaultAccountCode", value); }
        public virtual string s_DefaultAccountCode { get => GetstringAsString("DefaultAccountCode"); set { if (value == "") SetColumnNull("DefaultAccountCode"); else DefaultAccountCode = SetstringAsString("DefaultAccountCode", value); } }
        public virtual string DefaultBarcodeAssignment { get => Getstring("DefaultBarcodeAssignment"); set => Setstring("DefaultBarcodeAssignment", value); }
        public virtual string s_DefaultBarcodeAssignment { get => GetstringAsString("DefaultBarcodeAssignment"); set { if (value == "") SetColumnNull("DefaultBarcodeAssignment"); else DefaultBarcodeAssignment = SetstringAsString("DefaultBarcodeAssignment", value); } }
        public virtual DateTime DateCreated { get => GetDateTime("DateCreated"); set => SetDateTime("DateCreated", value); }
        public virtual string s_DateCreated { get => GetDateTimeAsString("DateCreated"); set { if (value == "") SetColumnNull("DateCreated"); else DateCreated = SetDateTimeAsString("DateCreated", value); } }
        public virtual DateTime DateUpdated { get => GetDateTime("DateUpdated"); set => SetDateTime("DateUpdated", value); }
        public virtual string s_DateUpdated { get => GetDateTimeAsString("DateUpdated"); set { if (value == "") SetColumnNull("DateUpdated"); else DateUpdated = SetDateTimeAsString("DateUpdated", value); } }

        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
            /// <summary>
            /// The only filter on AssetGroups, keyed by the parent column rather than the group's
            /// own ID.
            /// </summary>
            public WhereParameter ParentAssetGroup_ID => Cached("ParentAssetGroup_ID", new FbParameter("@ParentAssetGroup_ID", null));
        }

        public WhereClause Where => _whereClause ??= new WhereClause(this);
        private WhereClause _whereClause;
    }

    /// <summary>
    /// Maps AssetHistory by AssetHistoryID. Its columns pair an Asset_ID and a Personnel_ID with an
    /// entry type, a description, a Comments byte array, the computer and user names, and a field
    /// name with old and new values. It filters on Asset_ID, Personnel_ID, EntryType and
    /// Description.
    /// </summary>
    public abstract class _AssetHistory : FirebirdSqlEntity
    {
        public _AssetHistory() { QuerySource = MappingName = "AssetHistory"; }
        public override void AddNew() { base.AddNew(); }
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        public bool LoadAll() { return Query.Load(); }
        public virtual bool LoadByPrimaryKey(int AssetHistoryID) { return LoadFromRawSql("SELECT * FROM \"AssetHistory\" WHERE \"AssetHistoryID\" = {0}", AssetHistoryID); }

        public virtual int Asset_ID { get => Getint("Asset_ID"); set => Setint("Asset_ID", value); }
        public virtual int Personnel_ID { get => Getint("Personnel_ID"); set => Setint("Personnel_ID", value); }
        public virtual DateTime DateCreated { get => GetDateTime("DateCreated"); set => SetDateTime("DateCreated", value); }
        /// <summary>
        /// Only DateCreated has an s_ partner in this class. Every other column is set through its
        /// typed property alone.
        /// </summary>
        public virtual string s_DateCreated { get => GetDateTimeAsString("DateCreated"); set { if (value == "") SetColumnNull("DateCreated"); else DateCreated = SetDateTimeAsString("DateCreated", value); } }
        public virtual string EntryType { get => Getstring("EntryType"); set => Setstring("EntryType", value); }
        public virtual string Description { get => Getstring("Description"); set => Setstring("Description", value); }
        /// <summary>
        /// A byte array like the other notes and comments columns, with no string form here.
        /// </summary>
        public virtual byte[] Comments { get => GetByteArray("Comments"); set => SetByteArray("Comments", value); }
        public virtual string ComputerName { get => Getstring("ComputerName"); set => Setstring("ComputerName", value); }
        public virtual string ComputerUserName { get => Getstring("ComputerUserName"); set => Setstring("ComputerUserName", value); }
        public virtual string FieldName { get => Getstring("FieldName"); set => Setstring("FieldName", value); }
        /// <summary>
        /// NewValue and OldValue are both strings whatever FieldName refers to, so any comparison
        /// of them is a comparison of text.
        /// </summary>
        public virtual string NewValue { get => Getstring("NewValue"); set => Setstring("NewValue", value); }
        public virtual string OldValue { get => Getstring("OldValue"); set => Setstring("OldValue", value); }

        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
            /// <summary>
            /// The four filters of this clause are independent members, and each has its own key
            /// passed to Cached.
            /// </summary>
            public WhereParameter Asset_ID => Cached("Asset_ID", new FbParameter("@Asset_ID", null));
            public WhereParameter Personnel_ID => Cached("Personnel_ID", new FbParameter("@Personnel_ID", null));
            public WhereParameter EntryType => Cached("EntryType", new FbParameter("@EntryType", null));
            /// <summary>
            /// Description is also a filter on _Service and _ServiceAgreements, but each of those
            /// uses its own clause on its own entity.
            /// </summary>
            public WhereParameter Description => Cached("Description", new FbParameter("@Description", null));
        }

        public WhereClause Where => _whereClause ??= new WhereClause(this);
        private WhereClause _whereClause;
    }

    /// <summary>
    /// Maps ALLASSETSFIELDVIEW with no key lookup. It exposes a wide set of asset columns beside
    /// custodian name and barcode columns. It filters on asset, group, location, custodian,
    /// barcodes and DUEDATE, and it has tear-offs for ASSETGROUP_ID and LOCATION_ID.
    /// </summary>
    public abstract class _AllAssetsFieldView : FirebirdSqlEntity
    {
        public _AllAssetsFieldView() { QuerySource = MappingName = "ALLASSETSFIELDVIEW"; }
        public override void AddNew() { base.AddNew(); }
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        public bool LoadAll() { return Query.Load(); }

        public virtual int ASSETID { get => Getint("ASSETID"); set => Setint("ASSETID", value); }
        public virtual int ASSETGROUP_ID { get => Getint("ASSETGROUP_ID"); set => Setint("ASSETGROUP_ID", value); }
        public virtual int LOCATION_ID { get => Getint("LOCATION_ID"); set => Setint("LOCATION_ID", value); }
        public virtual int CUSTODIAN_PERSONNEL_ID { get => Getint("CUSTODIAN_PERSONNEL_ID"); set => Setint("CUSTODIAN_PERSONNEL_ID", value); }
        public virtual string ASSETBARCODE { get => Getstring("ASSETBARCODE"); set => Setstring("ASSETBARCODE", value); }
        public virtual string ASSETNAME { get => Getstring("ASSETNAME"); set => Setstring("ASSETNAME", value); }
        public virtual string ASSETTYPE { get => Getstring("ASSETTYPE"); set => Setstring("ASSETTYPE", value); }
        public virtual string LOCATION { get => Getstring("LOCATION"); set => Setstring("LOCATION", value); }
        public virtual DateTime DATEINSERVICE { get => GetDateTime("DATEINSERVICE"); set => SetDateTime("DATEINSERVICE", value); }
        public virtual DateTime DATEPURCHASED { get => GetDateTime("DATEPURCHASED"); set => SetDateTime("DATEPURCHASED", value); }
        public virtual DateTime DUEDATE { get => GetDateTime("DUEDATE"); set => SetDateTime("DUEDATE", value); }
        /// <summary>
        /// PURCHASEPRICE and SCRAPVALUE have no s_ partner, while RECOVERYPERIOD just below has
        /// one, so only that decimal can be nulled by assigning "".
        /// </summary>
        public virtual decimal PURCHASEPRICE { get => Getdecimal("PURCHASEPRICE"); set => Setdecimal("PURCHASEPRICE", value); }
        public virtual decimal SCRAPVALUE { get => Getdecimal("SCRAPVALUE"); set => Setdecimal("SCRAPVALUE", value); }
        public virtual decimal RECOVERYPERIOD { get => Getdecimal("RECOVERYPERIOD"); set => Setdecimal("RECOVERYPERIOD", value); }
        /// <summary>
        /// For a decimal column: "" nulls RECOVERYPERIOD, and any other text goes through
        /// SetdecimalAsString and is stored through RECOVERYPERIOD.
        /// </summary>
        public virtual string s_RECOVERYPERIOD { get => GetdecimalAsString("RECOVERYPERIOD"); set { if (value == "") SetColumnNull("RECOVERYPERIOD"); else RECOVERYPERIOD = SetdecimalAsString("RECOVERYPERIOD", value); } }
        /// <summary>
        /// NOTES and ADDITIONALNOTES are both byte arrays with no s_ partners.
        /// </summary>
        public virtual byte[] NOTES { get => GetByteArray("NOTES"); set => SetByteArray("NOTES", value); }
        public virtual byte[] ADDITIONALNOTES { get => GetByteArray("ADDITIONALNOTES"); set => SetByteArray("ADDITIONALNOTES", value); }
        public virtual string FIRSTNAME { get => Getstring("FIRSTNAME"); set => Setstring("FIRSTNAME", value); }
        public virtual string s_FIRSTNAME { get => GetstringAsString("FIRSTNAME"); set { if (value == "") SetColumnNull("FIRSTNAME"); else FIRSTNAME = SetstringAsString("FIRSTNAME", value); } }
        public virtual string LASTNAME { get => Getstring("LASTNAME"); set => Setstring("LASTNAME", value); }
        public virtual string s_LASTNAME { get => GetstringAsString("LASTNAME"); set { if (value == "") SetColumnNull("LASTNAME"); else LASTNAME = SetstringAsString("LASTNAME", value); } }
        public virtual string CUSTODIAN { get => Getstring("CUSTODIAN"); set => Setstring("CUSTODIAN", value); }
        /// <summary>
        /// s_CUSTODIAN follows the string rule: "" gives null, and any other text is stored through
        /// CUSTODIAN.
        /// </summary>
        public virtual string s_CUSTODIAN { get => GetstringAsString("CUSTODIAN"); set { if (value == "") SetColumnNull("CUSTODIAN"); else CUSTODIAN = SetstringAsString("CUSTODIAN", value); } }
        public virtual string PERSONNELBARCODE { get => Getstring("PERSONNELBARCODE"); set => Setstring("PERSONNELBARCODE", value); }
        public virtual string s_PERSONNELBARCODE { get => GetstringAsString("PERSONNELBARCODE"); set { if (value == "") SetColumnNull("PERSONNELBARCODE"); else PERSONNELBARCODE = SetstringAsString("PERSONNELBARCODE", value); } }

        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
            /// <summary>
            /// Each read builds a new TearOffWhereParameter over this clause. Its properties call
            /// Add rather than Cached, so every read adds another parameter for the column to this
            /// clause. Reading Where.TearOff.LOCATION_ID twice adds two parameters, while reading
            /// Where.LOCATION_ID twice goes through Cached under the one key each time.
            /// </summary>
            public TearOffWhereParameter TearOff => new TearOffWhereParameter(this);
            public WhereParameter ASSETID => Cached("ASSETID", new FbParameter("@ASSETID", null));
            public WhereParameter ASSETGROUP_ID => Cached("ASSETGROUP_ID", new FbParameter("@ASSETGROUP_ID", null));
            public WhereParameter LOCATION_ID => Cached("LOCATION_ID", new FbParameter("@LOCATION_ID", null));
            public WhereParameter CUSTODIAN_PERSONNEL_ID => Cached("CUSTODIAN_PERSONNEL_ID", new FbParameter("@CUSTODIAN_PERSONNEL_ID", null));
            public WhereParameter ASSETBARCODE => Cached("ASSETBARCODE", new FbParameter("@ASSETBARCODE", null));
            /// <summary>
            /// The only date filter here. Like the others, it starts untyped with a null value.
            /// </summary>
            public WhereParameter DUEDATE => Cached("DUEDATE", new FbParameter("@DUEDATE", null));
            public WhereParameter PERSONNELBARCODE => Cached("PERSONNELBARCODE", new FbParameter("@PERSONNELBARCODE", null));

            /// <summary>
            /// A small helper bound to one WhereClause. It exposes only the columns that may take
            /// extra parameters through Add.
            /// </summary>
            public class TearOffWhereParameter
            {
                /// <summary>
                /// Readonly and set only by the constructor, so a tear-off keeps adding to the
                /// clause it was created from.
                /// </summary>
                private readonly WhereClause _clause;
                public TearOffWhereParameter(WhereClause clause) { _clause = clause; }
                /// <summary>
                /// Each access calls Add and so adds a fresh ASSETGROUP_ID parameter. Keep the
                /// result and set it once rather than reading the property again.
                /// </summary>
                public WhereParameter ASSETGROUP_ID => _clause.Add("ASSETGROUP_ID", new FbParameter("@ASSETGROUP_ID", null));
                /// <summary>
                /// Same as ASSETGROUP_ID: every read adds another LOCATION_ID parameter to the
                /// clause.
                /// </summary>
                public WhereParameter LOCATION_ID => _clause.Add("LOCATION_ID", new FbParameter("@LOCATION_ID", null));
            }
        }

        public WhereClause Where => _whereClause ??= new WhereClause(this);
        private WhereClause _whereClause;
    }

    /// <summary>
    /// Maps the Assets table by AssetID. Nearly every column has a typed property and an s_ string
    /// partner. The clause filters on ID, group, location, custodian, barcode, checkout flag, name
    /// and next service date, and it has a tear-off for AssetID.
    /// </summary>
    public abstract class _Assets : FirebirdSqlEntity
    {
        public _Assets() { QuerySource = MappingName = "Assets"; }
        public override void AddNew() { base.AddNew(); }
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        public bool LoadAll() { return Query.Load(); }
        public virtual bool LoadByPrimaryKey(int AssetID) { return LoadFromRawSql("SELECT * FROM \"Assets\" WHERE \"AssetID\" = {0}", AssetID); }

        public virtual int AssetID { get => Getint("AssetID"); set => Setint("AssetID", value); }
        /// <summary>
        /// s_AssetID lets a key arrive as text. For example, "105" is converted and stored through
        /// AssetID, while "" nulls the column.
        /// </summary>
        public virtual string s_AssetID { get => GetintAsString("AssetID"); set { if (value == "") SetColumnNull("AssetID"); else AssetID = SetintAsString("AssetID", value); } }
        public virtual int ParentAsset_ID { get => Getint("ParentAsset_ID"); set => Setint("ParentAsset_ID", value); }
        /// <summary>
        /// ParentAsset_ID links an asset to another row by int. Setting s_ParentAsset_ID to "" is
        /// the way to clear it through this class.
        /// </summary>
        public virtual string s_ParentAsset_ID { get => GetintAsString("ParentAsset_ID"); set { if (value == "") SetColumnNull("ParentAsset_ID"); else ParentAsset_ID = SetintAsString("ParentAsset_ID", value); } }
        public virtual int AssetGroup_ID { get => Getint("AssetGroup_ID"); set => Setint("AssetGroup_ID", value); }
        public virtual string s_AssetGroup_ID { get => GetintAsString("AssetGroup_ID"); set { if (value == "") SetColumnNull("AssetGroup_ID"); else AssetGroup_ID = SetintAsString("AssetGroup_ID", value); } }
        public virtual int Location_ID { get => Getint("Location_ID"); set => Setint("Location_ID", value); }
        public virtual string s_Location_ID { get => GetintAsString("Location_ID"); set { if (value == "") SetColumnNull("Location_ID"); else Location_ID = SetintAsString("Location_ID", value); } }
        public virtual int Vendor_ID { get => Getint("Vendor_ID"); set => Setint("Vendor_ID", value); }
        public virtual string s_Vendor_ID { get => GetintAsString("Vendor_ID"); set { if (value == "") SetColumnNull("Vendor_ID"); else Vendor_ID = SetintAsString("Vendor_ID", value); } }
        public virtual int Owner_PersonnelGroup_ID { get => Getint("Owner_PersonnelGroup_ID"); set => Setint("Owner_PersonnelGroup_ID", value); }
        public virtual string s_Owner_PersonnelGroup_ID { get => GetintAsString("Owner_PersonnelGroup_ID"); set { if (value == "") SetColumnNull("Owner_PersonnelGroup_ID"); else Owner_PersonnelGroup_ID = SetintAsString("Owner_PersonnelGroup_ID", value); } }
        public virtual int Owner_Personnel_ID { get => Getint("Owner_Personnel_ID"); set => Setint("Owner_Personnel_ID", value); }
        public virtual string s_Owner_Personnel_ID { get => GetintAsString("Owner_Personnel_ID"); set { if (value == "") SetColumnNull("Owner_Personnel_ID"); else Owner_Personnel_ID = SetintAsString("Owner_Personnel_ID", value); } }
        public virtual int ServiceAgreement_ID { get => Getint("ServiceAgreement_ID"); set => Setint("ServiceAgreement_ID", value); }
        public virtual string s_ServiceAgreement_ID { get => GetintAsString("ServiceAgreement_ID"); set { if (value == "") SetColumnNull("ServiceAgreement_ID"); else ServiceAgreement_ID = SetintAsString("ServiceAgreement_ID", value); } }
        public virtual int Custodian_Personnel_ID { get => Getint("Custodian_Personnel_ID"); set => Setint("Custodian_Personnel_ID", value); }
        public virtual string s_Custodian_Personnel_ID { get => GetintAsString("Custodian_Personnel_ID"); set { if (value == "") SetColumnNull("Custodian_Personnel_ID"); else Custodian_Personnel_ID = SetintAsString("Custodian_Personnel_ID", value); } }
        /// <summary>
        /// Status_ID holds an int, and this class checks no link to _Status; any value that fits an
        /// int is accepted here.
        /// </summary>
        public virtual int Status_ID { get => Getint("Status_ID"); set => Setint("Status_ID", value); }
        public virtual string s_Status_ID { get => GetintAsString("Status_ID"); set { if (value == "") SetColumnNull("Status_ID"); else Status_ID = SetintAsString("Status_ID", value); } }
        public virtual string AssetBarcode { get => Getstring("AssetBarcode"); set => Setstring("AssetBarcode", value); }
        public virtual string s_AssetBarcode { get => GetstringAsString("AssetBarcode"); set { if (value == "") SetColumnNull("AssetBarcode"); else AssetBarcode = SetstringAsString("AssetBarcode", value); } }
        public virtual string SerialNumber { get => Getstring("SerialNumber"); set => Setstring("SerialNumber", value); }
        public virtual string s_SerialNumber { get => GetstringAsString("SerialNumber"); set { if (value == "") SetColumnNull("SerialNumber"); else SerialNumber = SetstringAsString("SerialNumber", value); } }
        public virtual string Model { get => Getstring("Model"); set => Setstring("Model", value); }
        public virtual string s_Model { get => GetstringAsString("Model"); set { if (value == "") SetColumnNull("Model"); else Model = SetstringAsString("Model", value); } }
        public virtual DateTime DatePurchased { get => GetDateTime("DatePurchased"); set => SetDateTime("DatePurchased", value); }
        public virtual string s_DatePurchased { get => GetDateTimeAsString("DatePurchased"); set { if (value == "") SetColumnNull("DatePurchased"); else DatePurchased = SetDateTimeAsString("DatePurchased", value); } }
        public virtual DateTime DateInService { get => GetDateTime("DateInService"); set => SetDateTime("DateInService", value); }
        public virtual string s_DateInService { get => GetDateTimeAsString("DateInService"); set { if (value == "") SetColumnNull("DateInService"); else DateInService = SetDateTimeAsString("DateInService", value); } }
        public virtual DateTime DateCreated { get => GetDateTime("DateCreated"); set => SetDateTime("DateCreated", value); }
        public virtual string s_DateCreated { get => GetDateTimeAsString("DateCreated"); set { if (value == "") SetColumnNull("DateCreated"); else DateCreated = SetDateTimeAsString("DateCreated", value); } }
        public virtual DateTime DateUpdated { get => GetDateTime("DateUpdated"); set => SetDateTime("DateUpdated", value); }
        public virtual string s_DateUpdated { get => GetDateTimeAsString("DateUpdated"); set { if (value == "") SetColumnNull("DateUpdated"); else DateUpdated = SetDateTimeAsString("DateUpdated", value); } }
        public virtual DateTime DateAudited { get => GetDateTime("DateAudited"); set => SetDateTime("DateAudited", value); }
        public virtual string s_DateAudited { get => GetDateTimeAsString("DateAudited"); set { if (value == "") SetColumnNull("DateAudited"); else DateAudited = SetDateTimeAsString("DateAudited", value); } }
        public virtual DateTime DateWarrantyExpires { get => GetDateTime("DateWarrantyExpires"); set => SetDateTime("DateWarrantyExpires", value); }
        public virtual string s_DateWarrantyExpires { get => GetDateTimeAsString("DateWarrantyExpires"); set { if (value == "") SetColumnNull("DateWarrantyExpires"); else DateWarrantyExpires = SetDateTimeAsString("DateWarrantyExpires", value); } }
        public virtual int Department_ID { get => Getint("Department_ID"); set => Setint("Department_ID", value); }
        public virtual string s_Department_ID { get => GetintAsString("Department_ID"); set { if (value == "") SetColumnNull("Department_ID"); else Department_ID = SetintAsString("Department_ID", value); } }
        public virtual int Condition_ID { get => Getint("Condition_ID"); set => Setint("Condition_ID", value); }
        public virtual string s_Condition_ID { get => GetintAsString("Condition_ID"); set { if (value == "") SetColumnNull("Condition_ID"); else Condition_ID = SetintAsString("Condition_ID", value); } }
        /// <summary>
        /// Notes is a byte array with no s_ partner, unlike most columns of this class.
        /// </summary>
        public virtual byte[] Notes { get => GetByteArray("Notes"); set => SetByteArray("Notes", value); }
        public virtual decimal ScrapValue { get => Getdecimal("ScrapValue"); set => Setdecimal("ScrapValue", value); }
        public virtual string s_ScrapValue { get => GetdecimalAsString("ScrapValue"); set { if (value == "") SetColumnNull("ScrapValue"); else ScrapValue = SetdecimalAsString("ScrapValue", value); } }
        /// <summary>
        /// For decimal money columns such as CurrentValue, the s_ setter goes through
        /// SetdecimalAsString. Which text forms convert depends on that base method, not on this
        /// class.
        /// </summary>
        public virtual decimal CurrentValue { get => Getdecimal("CurrentValue"); set => Setdecimal("CurrentValue", value); }
        public virtual string s_CurrentValue { get => GetdecimalAsString("CurrentValue"); set { if (value == "") SetColumnNull("CurrentValue"); else CurrentValue = SetdecimalAsString("CurrentValue", value); } }
        public virtual decimal PurchasePrice { get => Getdecimal("PurchasePrice"); set => Setdecimal("PurchasePrice", value); }
        public virtual string s_PurchasePrice { get => GetdecimalAsString("PurchasePrice"); set { if (value == "") SetColumnNull("PurchasePrice"); else PurchasePrice = SetdecimalAsString("PurchasePrice", value); } }
        public virtual string AccountCode { get => Getstring("AccountCode"); set => Setstring("AccountCode", value); }
        public virtual string s_AccountCode { get => GetstringAsString("AccountCode"); set { if (value == "") SetColumnNull("AccountCode"); else AccountCode = SetstringAsString("AccountCode", value); } }
        public virtual string PurchaseOrderNumber { get => Getstring("PurchaseOrderNumber"); set => Setstring("PurchaseOrderNumber", value); }
        public virtual string s_PurchaseOrderNumber { get => GetstringAsString("PurchaseOrderNumber"); set { if (value == "") SetColumnNull("PurchaseOrderNumber"); else PurchaseOrderNumber = SetstringAsString("PurchaseOrderNumber", value); } }
        /// <summary>
        /// A string rather than a bool. Its filter compares against whatever text the caller
        /// supplies, so callers must use the same spelling the stored rows use.
        /// </summary>
        public virtual string IsCheckedOut { get => Getstring("IsCheckedOut"); set => Setstring("IsCheckedOut", value); }
        public virtual string s_IsCheckedOut { get => GetstringAsString("IsCheckedOut"); set { if (value == "") SetColumnNull("IsCheckedOut"); else IsCheckedOut = SetstringAsString("IsCheckedOut", value); } }
        public virtual DateTime CheckOutDate { get => GetDateTime("CheckOutDate"); set => SetDateTime("CheckOutDate", value); }
        public virtual string s_CheckOutDate { get => GetDateTimeAsString("CheckOutDate"); set { if (value == "") SetColumnNull("CheckOutDate"); else CheckOutDate = SetDateTimeAsString("CheckOutDate", value); } }
        public virtual DateTime DueDate { get => GetDateTime("DueDate"); set => SetDateTime("DueDate", value); }
        public virtual string s_DueDate { get => GetDateTimeAsString("DueDate"); set { if (value == "") SetColumnNull("DueDate"); else DueDate = SetDateTimeAsString("DueDate", value); } }
        public virtual string AssetName { get => Getstring("AssetName"); set => Setstring("AssetName", value); }
        public virtual string s_AssetName { get => GetstringAsString("AssetName"); set { if (value == "") SetColumnNull("AssetName"); else AssetName = SetstringAsString("AssetName", value); } }
        public virtual string Brand { get => Getstring("Brand"); set => Setstring("Brand", value); }
        public virtual string s_Brand { get => GetstringAsString("Brand"); set { if (value == "") SetColumnNull("Brand"); else Brand = SetstringAsString("Brand", value); } }
        public virtual string Manufacturer { get => Getstring("Manufacturer"); set => Setstring("Manufacturer", value); }
        public virtual string s_Manufacturer { get => GetstringAsString("Manufacturer"); set { if (value == "") SetColumnNull("Manufacturer"); else Manufacturer = SetstringAsString("Manufacturer", value); } }
        public virtual string AutoBarcode { get => Getstring("AutoBarcode"); set => Setstring("AutoBarcode", value); }
        public virtual string s_AutoBarcode { get => GetstringAsString("AutoBarcode"); set { if (value == "") SetColumnNull("AutoBarcode"); else AutoBarcode = SetstringAsString("AutoBarcode", value); } }
        public virtual byte[] ADDITIONALNOTES { get => GetByteArray("ADDITIONALNOTES"); set => SetByteArray("ADDITIONALNOTES", value); }
        /// <summary>
        /// IncludeInAudit is a short, so callers test it as a number. s_IncludeInAudit = "" nulls
        /// it.
        /// </summary>
        public virtual short IncludeInAudit { get => Getshort("IncludeInAudit"); set => Setshort("IncludeInAudit", value); }
        public virtual string s_IncludeInAudit { get => GetshortAsString("IncludeInAudit"); set { if (value == "") SetColumnNull("IncludeInAudit"); else IncludeInAudit = SetshortAsString("IncludeInAudit", value); } }
        public virtual DateTime NextServiceDueDate { get => GetDateTime("NextServiceDueDate"); set => SetDateTime("NextServiceDueDate", value); }
        public virtual string s_NextServiceDueDate { get => GetDateTimeAsString("NextServiceDueDate"); set { if (value == "") SetColumnNull("NextServiceDueDate"); else NextServiceDueDate = SetDateTimeAsString("NextServiceDueDate", value); } }
        public virtual int LoanAgreement_ID { get => Getint("LoanAgreement_ID"); set => Setint("LoanAgreement_ID", value); }
        public virtual string s_LoanAgreement_ID { get => GetintAsString("LoanAgreement_ID"); set { if (value == "") SetColumnNull("LoanAgreement_ID"); else LoanAgreement_ID = SetintAsString("LoanAgreement_ID", value); } }
        /// <summary>
        /// RECOVERYPERIOD and DEPRECIATIONMETHOD_ID are written in upper case among mixed-case
        /// keys. Keep the exact text when touching them.
        /// </summary>
        public virtual decimal RECOVERYPERIOD { get => Getdecimal("RECOVERYPERIOD"); set => Setdecimal("RECOVERYPERIOD", value); }
        public virtual string s_RECOVERYPERIOD { get => GetdecimalAsString("RECOVERYPERIOD"); set { if (value == "") SetColumnNull("RECOVERYPERIOD"); else RECOVERYPERIOD = SetdecimalAsString("RECOVERYPERIOD", value); } }
        public virtual int DEPRECIATIONMETHOD_ID { get => Getint("DEPRECIATIONMETHOD_ID"); set => Setint("DEPRECIATIONMETHOD_ID", value); }
        public virtual string s_DEPRECIATIONMETHOD_ID { get => GetintAsString("DEPRECIATIONMETHOD_ID"); set { if (value == "") SetColumnNull("DEPRECIATIONMETHOD_ID"); else DEPRECIATIONMETHOD_ID = SetintAsString("DEPRECIATIONMETHOD_ID", value); } }

        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
            /// <summary>
            /// AssetID is the only column of this class with a tear-off, so it is the one column
            /// here that can add a fresh parameter on every read through Add.
            /// </summary>
            public TearOffWhereParameter TearOff => new TearOffWhereParameter(this);
            public WhereParameter AssetID => Cached("AssetID", new FbParameter("@AssetID", null));
            public WhereParameter AssetGroup_ID => Cached("AssetGroup_ID", new FbParameter("@AssetGroup_ID", null));
            public WhereParameter Location_ID => Cached("Location_ID", new FbParameter("@Location_ID", null));
            public WhereParameter Custodian_Personnel_ID => Cached("Custodian_Personnel_ID", new FbParameter("@Custodian_Personnel_ID", null));
            public WhereParameter AssetBarcode => Cached("AssetBarcode", new FbParameter("@AssetBarcode", null));
            /// <summary>
            /// Filters the string IsCheckedOut column, with the same text-matching rule as the
            /// property.
            /// </summary>
            public WhereParameter IsCheckedOut => Cached("IsCheckedOut", new FbParameter("@IsCheckedOut", null));
            public WhereParameter AssetName => Cached("AssetName", new FbParameter("@AssetName", null));
            /// <summary>
            /// A date filter that starts with a null, untyped value like every filter here.
            /// </summary>
            public WhereParameter NextServiceDueDate => Cached("NextServiceDueDate", new FbParameter("@NextServiceDueDate", null));

            public class TearOffWhereParameter
            {
                private readonly WhereClause _clause;
                public TearOffWhereParameter(WhereClause clause) { _clause = clause; }
                /// <summary>
                /// Every read calls Add and adds another AssetID parameter, so store the returned
                /// WhereParameter before setting it.
                /// </summary>
                public WhereParameter AssetID => _clause.Add("AssetID", new FbParameter("@AssetID", null));
            }
        }

        /// <summary>
        /// Declares no members.
        /// </summary>
        public class AggregateClause { }

        public WhereClause Where => _whereClause ??= new WhereClause(this);
        private WhereClause _whereClause;
    }

    /// <summary>
    /// Maps Personnel by PersonnelID. It holds names, barcodes, group and job title links, email,
    /// status, a NOTES byte array and created and updated stamps, and it filters on ID, barcode,
    /// group and email.
    /// </summary>
    public abstract class _Personnel : FirebirdSqlEntity
    {
        public _Personnel() { QuerySource = MappingName = "Personnel"; }
        public override void AddNew() { base.AddNew(); }
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        public bool LoadAll() { return Query.Load(); }
        public virtual bool LoadByPrimaryKey(int PersonnelID) { return LoadFromRawSql("SELECT * FROM \"Personnel\" WHERE \"PersonnelID\" = {0}", PersonnelID); }

        /// <summary>
        /// PersonnelID has no s_ partner here, unlike AssetID on _Assets, so setting it always
        /// takes an int.
        /// </summary>
        public virtual int PersonnelID { get => Getint("PersonnelID"); set => Setint("PersonnelID", value); }
        public virtual string FirstName { get => Getstring("FirstName"); set => Setstring("FirstName", value); }
        public virtual string s_FirstName { get => GetstringAsString("FirstName"); set { if (value == "") SetColumnNull("FirstName"); else FirstName = SetstringAsString("FirstName", value); } }
        public virtual string LastName { get => Getstring("LastName"); set => Setstring("LastName", value); }
        public virtual string s_LastName { get => GetstringAsString("LastName"); set { if (value == "") SetColumnNull("LastName"); else LastName = SetstringAsString("LastName", value); } }
        public virtual string PersonnelBarcode { get => Getstring("PersonnelBarcode"); set => Setstring("PersonnelBarcode", value); }
        /// <summary>
        /// "" nulls PersonnelBarcode, and any other text is stored through the PersonnelBarcode
        /// setter.
        /// </summary>
        public virtual string s_PersonnelBarcode { get => GetstringAsString("PersonnelBarcode"); set { if (value == "") SetColumnNull("PersonnelBarcode"); else PersonnelBarcode = SetstringAsString("PersonnelBarcode", value); } }
        public virtual string AutoBarcode { get => Getstring("AutoBarcode"); set => Setstring("AutoBarcode", value); }
        public virtual string s_AutoBarcode { get => GetstringAsString("AutoBarcode"); set { if (value == "") SetColumnNull("AutoBarcode"); else AutoBarcode = SetstringAsString("AutoBarcode", value); } }
        /// <summary>
        /// PersonnelGroup_ID and JobTitle_ID are int-only, so neither can be nulled through a
        /// string here.
        /// </summary>
        public virtual int PersonnelGroup_ID { get => Getint("PersonnelGroup_ID"); set => Setint("PersonnelGroup_ID", value); }
        public virtual int JobTitle_ID { get => Getint("JobTitle_ID"); set => Setint("JobTitle_ID", value); }
        public virtual string EmailAddress { get => Getstring("EmailAddress"); set => Setstring("EmailAddress", value); }
        public virtual string s_EmailAddress { get => GetstringAsString("EmailAddress"); set { if (value == "") SetColumnNull("EmailAddress"); else EmailAddress = SetstringAsString("EmailAddress", value); } }
        public virtual int Status_ID { get => Getint("Status_ID"); set => Setint("Status_ID", value); }
        public virtual string s_Status_ID { get => GetintAsString("Status_ID"); set { if (value == "") SetColumnNull("Status_ID"); else Status_ID = SetintAsString("Status_ID", value); } }
        public virtual byte[] NOTES { get => GetByteArray("NOTES"); set => SetByteArray("NOTES", value); }
        public virtual DateTime DateCreated { get => GetDateTime("DateCreated"); set => SetDateTime("DateCreated", value); }
        public virtual string s_DateCreated { get => GetDateTimeAsString("DateCreated"); set { if (value == "") SetColumnNull("DateCreated"); else DateCreated = SetDateTimeAsString("DateCreated", value); } }
        public virtual DateTime DateUpdated { get => GetDateTime("DateUpdated"); set => SetDateTime("DateUpdated", value); }
        public virtual string s_DateUpdated { get => GetDateTimeAsString("DateUpdated"); set { if (value == "") SetColumnNull("DateUpdated"); else DateUpdated = SetDateTimeAsString("DateUpdated", value); } }

        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
            public WhereParameter PersonnelID => Cached("PersonnelID", new FbParameter("@PersonnelID", null));
            public WhereParameter PersonnelBarcode => Cached("PersonnelBarcode", new FbParameter("@PersonnelBarcode", null));
            public WhereParameter PersonnelGroup_ID => Cached("PersonnelGroup_ID", new FbParameter("@PersonnelGroup_ID", null));
            /// <summary>
            /// EmailAddress is the only string filter of this clause besides PersonnelBarcode.
            /// </summary>
            public WhereParameter EmailAddress => Cached("EmailAddress", new FbParameter("@EmailAddress", null));
        }

        public WhereClause Where => _whereClause ??= new WhereClause(this);
        private WhereClause _whereClause;
    }

    /// <summary>
    /// Maps PERSONNELVIEW with no key lookup. It adds display-name columns and a group name to the
    /// personnel columns, filters on ID, barcode and group, and has a tear-off on
    /// PERSONNELGROUP_ID.
    /// </summary>
    public abstract class _PERSONNELVIEW : FirebirdSqlEntity
    {
        public _PERSONNELVIEW() { QuerySource = MappingName = "PERSONNELVIEW"; }
        public override void AddNew() { base.AddNew(); }
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        public bool LoadAll() { return Query.Load(); }

        public virtual int PERSONNELID { get => Getint("PERSONNELID"); set => Setint("PERSONNELID", value); }
        public virtual string FIRSTNAME { get => Getstring("FIRSTNAME"); set => Setstring("FIRSTNAME", value); }
        public virtual string s_FIRSTNAME { get => GetstringAsString("FIRSTNAME"); set { if (value == "") SetColumnNull("FIRSTNAME"); else FIRSTNAME = SetstringAsString("FIRSTNAME", value); } }
        public virtual string LASTNAME { get => Getstring("LASTNAME"); set => Setstring("LASTNAME", value); }
        public virtual string s_LASTNAME { get => GetstringAsString("LASTNAME"); set { if (value == "") SetColumnNull("LASTNAME"); else LASTNAME = SetstringAsString("LASTNAME", value); } }
        public virtual string PERSONNELBARCODE { get => Getstring("PERSONNELBARCODE"); set => Setstring("PERSONNELBARCODE", value); }
        public virtual string s_PERSONNELBARCODE { get => GetstringAsString("PERSONNELBARCODE"); set { if (value == "") SetColumnNull("PERSONNELBARCODE"); else PERSONNELBARCODE = SetstringAsString("PERSONNELBARCODE", value); } }
        public virtual string DISPLAYNAME { get => Getstring("DISPLAYNAME"); set => Setstring("DISPLAYNAME", value); }
        /// <summary>
        /// DISPLAYNAME and DISPLAYNAMEANDNUMBER are plain strings with no s_ partners.
        /// </summary>
        public virtual string DISPLAYNAMEANDNUMBER { get => Getstring("DISPLAYNAMEANDNUMBER"); set => Setstring("DISPLAYNAMEANDNUMBER", value); }
        public virtual string PERSONNELGROUP { get => Getstring("PERSONNELGROUP"); set => Setstring("PERSONNELGROUP", value); }
        public virtual int PERSONNELGROUP_ID { get => Getint("PERSONNELGROUP_ID"); set => Setint("PERSONNELGROUP_ID", value); }
        public virtual byte[] NOTES { get => GetByteArray("NOTES"); set => SetByteArray("NOTES", value); }

        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
            /// <summary>
            /// As on _AllAssetsFieldView, each read makes a new tear-off, and its member adds a new
            /// parameter through Add on every access.
            /// </summary>
            public TearOffWhereParameter TearOff => new TearOffWhereParameter(this);
            public WhereParameter PERSONNELID => Cached("PERSONNELID", new FbParameter("@PERSONNELID", null));
            public WhereParameter PERSONNELBARCODE => Cached("PERSONNELBARCODE", new FbParameter("@PERSONNELBARCODE", null));
            public WhereParameter PERSONNELGROUP_ID => Cached("PERSONNELGROUP_ID", new FbParameter("@PERSONNELGROUP_ID", null));

            public class TearOffWhereParameter
            {
                private readonly WhereClause _clause;
                public TearOffWhereParameter(WhereClause clause) { _clause = clause; }
                /// <summary>
                /// Each read adds one more PERSONNELGROUP_ID parameter to the owning clause.
                /// </summary>
                public WhereParameter PERSONNELGROUP_ID => _clause.Add("PERSONNELGROUP_ID", new FbParameter("@PERSONNELGROUP_ID", null));
            }
        }

        public WhereClause Where => _whereClause ??= new WhereClause(this);
        private WhereClause _whereClause;
    }

    /// <summary>
    /// Maps PERSONNELASSETS. It has no key lookup, columns or filters.
    /// </summary>
    public abstract class _PERSONNELASSETS : FirebirdSqlEntity
    {
        public _PERSONNELASSETS() { QuerySource = MappingName = "PERSONNELASSETS"; }
        public override void AddNew() { base.AddNew(); }
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        public bool LoadAll() { return Query.Load(); }


        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
        }

        public WhereClause Where => _whereClause ??= new WhereClause(this);
        private WhereClause _whereClause;
    }

    /// <summary>
    /// Maps LoanAgreements. Its key column in the SQL is AgreementID, so the argument to
    /// LoadByPrimaryKey is matched against that name.
    /// </summary>
    public abstract class _LoanAgreements : FirebirdSqlEntity
    {
        public _LoanAgreements() { QuerySource = MappingName = "LoanAgreements"; }
        public override void AddNew() { base.AddNew(); }
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        public bool LoadAll() { return Query.Load(); }
        public virtual bool LoadByPrimaryKey(int AgreementID) { return LoadFromRawSql("SELECT * FROM \"LoanAgreements\" WHERE \"AgreementID\" = {0}", AgreementID); }


        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
        }

        public WhereClause Where => _whereClause ??= new WhereClause(this);
        private WhereClause _whereClause;
    }

    /// <summary>
    /// Maps MRU with MRUID as key. It has no typed columns or filters.
    /// </summary>
    public abstract class _MRU : FirebirdSqlEntity
    {
        public _MRU() { QuerySource = MappingName = "MRU"; }
        public override void AddNew() { base.AddNew(); }
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        public bool LoadAll() { return Query.Load(); }
        public virtual bool LoadByPrimaryKey(int MRUID) { return LoadFromRawSql("SELECT * FROM \"MRU\" WHERE \"MRUID\" = {0}", MRUID); }


        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
        }

        public WhereClause Where => _whereClause ??= new WhereClause(this);
        private WhereClause _whereClause;
    }

    /// <summary>
    /// Maps MRUValues with MRUValueID as key. It has no typed columns or filters.
    /// </summary>
    public abstract class _MRUValues : FirebirdSqlEntity
    {
        public _MRUValues() { QuerySource = MappingName = "MRUValues"; }
        public override void AddNew() { base.AddNew(); }
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        public bool LoadAll() { return Query.Load(); }
        public virtual bool LoadByPrimaryKey(int MRUValueID) { return LoadFromRawSql("SELECT * FROM \"MRUValues\" WHERE \"MRUValueID\" = {0}", MRUValueID); }


        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
        }

        public WhereClause Where => _whereClause ??= new WhereClause(this);
        private WhereClause _whereClause;
    }

    /// <summary>
    /// Maps PersonnelGroups by PersonnelGroupID. Each row has a ParentPersonnelGroup_ID, a name and
    /// stamps, and the only filter is on the parent column.
    /// </summary>
    public abstract class _PersonnelGroups : FirebirdSqlEntity
    {
        public _PersonnelGroups() { QuerySource = MappingName = "PersonnelGroups"; }
        public override void AddNew() { base.AddNew(); }
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        public bool LoadAll() { return Query.Load(); }
        public virtual bool LoadByPrimaryKey(int PersonnelGroupID) { return LoadFromRawSql("SELECT * FROM \"PersonnelGroups\" WHERE \"PersonnelGroupID\" = {0}", PersonnelGroupID); }

        public virtual int PersonnelGroupID { get => Getint("PersonnelGroupID"); set => Setint("PersonnelGroupID", value); }
        public virtual string s_PersonnelGroupID { get => GetintAsString("PersonnelGroupID"); set { if (value == "") SetColumnNull("PersonnelGroupID"); else PersonnelGroupID = SetintAsString("PersonnelGroupID", value); } }
        public virtual int ParentPersonnelGroup_ID { get => Getint("ParentPersonnelGroup_ID"); set => Setint("ParentPersonnelGroup_ID", value); }
        /// <summary>
        /// Assigning "" to s_ParentPersonnelGroup_ID nulls the parent link, while "7" stores 7
        /// through ParentPersonnelGroup_ID.
        /// </summary>
        public virtual string s_ParentPersonnelGroup_ID { get => GetintAsString("ParentPersonnelGroup_ID"); set { if (value == "") SetColumnNull("ParentPersonnelGroup_ID"); else ParentPersonnelGroup_ID = SetintAsString("ParentPersonnelGroup_ID", value); } }
        public virtual string PersonnelGroupName { get => Getstring("PersonnelGroupName"); set => Setstring("PersonnelGroupName", value); }
        public virtual string s_PersonnelGroupName { get => GetstringAsString("PersonnelGroupName"); set { if (value == "") SetColumnNull("PersonnelGroupName"); else PersonnelGroupName = SetstringAsString("PersonnelGroupName", value); } }
        public virtual DateTime DateCreated { get => GetDateTime("DateCreated"); set => SetDateTime("DateCreated", value); }
        public virtual string s_DateCreated { get => GetDateTimeAsString("DateCreated"); set { if (value == "") SetColumnNull("DateCreated"); else DateCreated = SetDateTimeAsString("DateCreated", value); } }
        public virtual DateTime DateUpdated { get => GetDateTime("DateUpdated"); set => SetDateTime("DateUpdated", value); }
        public virtual string s_DateUpdated { get => GetDateTimeAsString("DateUpdated"); set { if (value == "") SetColumnNull("DateUpdated"); else DateUpdated = SetDateTimeAsString("DateUpdated", value); } }

        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
            public WhereParameter ParentPersonnelGroup_ID => Cached("ParentPersonnelGroup_ID", new FbParameter("@ParentPersonnelGroup_ID", null));
        }

        public WhereClause Where => _whereClause ??= new WhereClause(this);
        private WhereClause _whereClause;
    }

    /// <summary>
    /// Maps PERSONNELLISTWITHPICTURES with no key lookup. It exposes name, barcode and display-name
    /// columns and filters on PERSONNELBARCODE.
    /// </summary>
    public abstract class _PERSONNELLISTWITHPICTURES : FirebirdSqlEntity
    {
        public _PERSONNELLISTWITHPICTURES() { QuerySource = MappingName = "PERSONNELLISTWITHPICTURES"; }
        public override void AddNew() { base.AddNew(); }
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        public bool LoadAll() { return Query.Load(); }

        public virtual string FIRSTNAME { get => Getstring("FIRSTNAME"); set => Setstring("FIRSTNAME", value); }
        public virtual string s_FIRSTNAME { get => GetstringAsString("FIRSTNAME"); set { if (value == "") SetColumnNull("FIRSTNAME"); else FIRSTNAME = SetstringAsString("FIRSTNAME", value); } }
        public virtual string LASTNAME { get => Getstring("LASTNAME"); set => Setstring("LASTNAME", value); }
        public virtual string s_LASTNAME { get => GetstringAsString("LASTNAME"); set { if (value == "") SetColumnNull("LASTNAME"); else LASTNAME = SetstringAsString("LASTNAME", value); } }
        public virtual string PERSONNELBARCODE { get => Getstring("PERSONNELBARCODE"); set => Setstring("PERSONNELBARCODE", value); }
        public virtual string s_PERSONNELBARCODE { get => GetstringAsString("PERSONNELBARCODE"); set { if (value == "") SetColumnNull("PERSONNELBARCODE"); else PERSONNELBARCODE = SetstringAsString("PERSONNELBARCODE", value); } }
        public virtual string DISPLAYNAME { get => Getstring("DISPLAYNAME"); set => Setstring("DISPLAYNAME", value); }
        public virtual string DISPLAYNAMEANDNUMBER { get => Getstring("DISPLAYNAMEANDNUMBER"); set => Setstring("DISPLAYNAMEANDNUMBER", value); }

        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
            /// <summary>
            /// The one filter on this class, keyed by the barcode column.
            /// </summary>
            public WhereParameter PERSONNELBARCODE => Cached("PERSONNELBARCODE", new FbParameter("@PERSONNELBARCODE", null));
        }

        public WhereClause Where => _whereClause ??= new WhereClause(this);
        private WhereClause _whereClause;
    }

    /// <summary>
    /// Maps PickList with PickListID as key. It has no typed columns or filters.
    /// </summary>
    public abstract class _PickList : FirebirdSqlEntity
    {
        public _PickList() { QuerySource = MappingName = "PickList"; }
        public override void AddNew() { base.AddNew(); }
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        public bool LoadAll() { return Query.Load(); }
        public virtual bool LoadByPrimaryKey(int PickListID) { return LoadFromRawSql("SELECT * FROM \"PickList\" WHERE \"PickListID\" = {0}", PickListID); }


        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
        }

        public WhereClause Where => _whereClause ??= new WhereClause(this);
        private WhereClause _whereClause;
    }

    /// <summary>
    /// Maps PickListValues by PickListValueID. Each row carries the PickList_ID it belongs to, a
    /// DisplayText and an int SortValue, and PickList_ID is the only filter.
    /// </summary>
    public abstract class _PickListValues : FirebirdSqlEntity
    {
        public _PickListValues() { QuerySource = MappingName = "PickListValues"; }
        public override void AddNew() { base.AddNew(); }
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        public bool LoadAll() { return Query.Load(); }
        public virtual bool LoadByPrimaryKey(int PickListValueID) { return LoadFromRawSql("SELECT * FROM \"PickListValues\" WHERE \"PickListValueID\" = {0}", PickListValueID); }

        public virtual int PickListValueID { get => Getint("PickListValueID"); set => Setint("PickListValueID", value); }
        public virtual int PickList_ID { get => Getint("PickList_ID"); set => Setint("PickList_ID", value); }
        public virtual string DisplayText { get => Getstring("DisplayText"); set => Setstring("DisplayText", value); }
        /// <summary>
        /// SortValue is an int with no s_ partner, so a null order cannot be set through this
        /// class.
        /// </summary>
        public virtual int SortValue { get => Getint("SortValue"); set => Setint("SortValue", value); }

        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
            /// <summary>
            /// Filters values by their PickList_ID column.
            /// </summary>
            public WhereParameter PickList_ID => Cached("PickList_ID", new FbParameter("@PickList_ID", null));
        }

        public WhereClause Where => _whereClause ??= new WhereClause(this);
        private WhereClause _whereClause;
    }

    /// <summary>
    /// Maps SCHEMAVERSION. It has no key lookup or filters, and its one typed column shares the
    /// object's name.
    /// </summary>
    public abstract class _SCHEMAVERSION : FirebirdSqlEntity
    {
        public _SCHEMAVERSION() { QuerySource = MappingName = "SCHEMAVERSION"; }
        public override void AddNew() { base.AddNew(); }
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        public bool LoadAll() { return Query.Load(); }

        /// <summary>
        /// Allowed as a member name only because the class name carries a leading underscore; C#
        /// forbids a member named exactly like its enclosing type.
        /// </summary>
        public virtual int SCHEMAVERSION { get => Getint("SCHEMAVERSION"); set => Setint("SCHEMAVERSION", value); }

        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
        }

        public WhereClause Where => _whereClause ??= new WhereClause(this);
        private WhereClause _whereClause;
    }

    /// <summary>
    /// Maps Service by ServiceID. It holds an Asset_ID, a description, next due and completion
    /// dates, and three float cost columns. It filters on Asset_ID, Description and NextDueDate.
    /// </summary>
    public abstract class _Service : FirebirdSqlEntity
    {
        public _Service() { QuerySource = MappingName = "Service"; }
        public override void AddNew() { base.AddNew(); }
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        public bool LoadAll() { return Query.Load(); }
        public virtual bool LoadByPrimaryKey(int ServiceID) { return LoadFromRawSql("SELECT * FROM \"Service\" WHERE \"ServiceID\" = {0}", ServiceID); }

        public virtual int Asset_ID { get => Getint("Asset_ID"); set => Setint("Asset_ID", value); }
        public virtual string Description { get => Getstring("Description"); set => Setstring("Description", value); }
        public virtual DateTime NextDueDate { get => GetDateTime("NextDueDate"); set => SetDateTime("NextDueDate", value); }
        public virtual DateTime CompletionDate { get => GetDateTime("CompletionDate"); set => SetDateTime("CompletionDate", value); }
        /// <summary>
        /// PartsCost, LaborCost and TaxCost are float, which keeps about seven significant digits,
        /// unlike the decimal money columns of _Assets. A value such as 12345.67 already uses all
        /// of them, and a sum of the three stays float unless the caller converts.
        /// </summary>
        public virtual float PartsCost { get => Getfloat("PartsCost"); set => Setfloat("PartsCost", value); }
        public virtual float LaborCost { get => Getfloat("LaborCost"); set => Setfloat("LaborCost", value); }
        public virtual float TaxCost { get => Getfloat("TaxCost"); set => Setfloat("TaxCost", value); }

        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
            public WhereParameter Asset_ID => Cached("Asset_ID", new FbParameter("@Asset_ID", null));
            public WhereParameter Description => Cached("Description", new FbParameter("@Description", null));
            /// <summary>
            /// A date filter next to the Asset_ID and Description filters of the same clause.
            /// </summary>
            public WhereParameter NextDueDate => Cached("NextDueDate", new FbParameter("@NextDueDate", null));
        }

        public WhereClause Where => _whereClause ??= new WhereClause(this);
        private WhereClause _whereClause;
    }

    /// <summary>
    /// Maps ServiceAgreements by ServiceAgreementID. It holds a number, a description, AutoBarcode
    /// and created and updated stamps, and Description is the only filter.
    /// </summary>
    public abstract class _ServiceAgreements : FirebirdSqlEntity
    {
        public _ServiceAgreements() { QuerySource = MappingName = "ServiceAgreements"; }
        public override void AddNew() { base.AddNew(); }
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        public bool LoadAll() { return Query.Load(); }
        public virtual bool LoadByPrimaryKey(int ServiceAgreementID) { return LoadFromRawSql("SELECT * FROM \"ServiceAgreements\" WHERE \"ServiceAgreementID\" = {0}", ServiceAgreementID); }

        public virtual int ServiceAgreementID { get => Getint("ServiceAgreementID"); set => Setint("ServiceAgreementID", value); }
        public virtual string s_ServiceAgreementID { get => GetintAsString("ServiceAgreementID"); set { if (value == "") SetColumnNull("ServiceAgreementID"); else ServiceAgreementID = SetintAsString("ServiceAgreementID", value); } }
        public virtual string ServiceAgreementNumber { get => Getstring("ServiceAgreementNumber"); set => Setstring("ServiceAgreementNumber", value); }
        public virtual string Description { get => Getstring("Description"); set => Setstring("Description", value); }
        public virtual string AutoBarcode { get => Getstring("AutoBarcode"); set => Setstring("AutoBarcode", value); }
        /// <summary>
        /// As on _Vendors, s_AutoBarcode = "" nulls the column, while AutoBarcode = "" stores empty
        /// text.
        /// </summary>
        public virtual string s_AutoBarcode { get => GetstringAsString("AutoBarcode"); set { if (value == "") SetColumnNull("AutoBarcode"); else AutoBarcode = SetstringAsString("AutoBarcode", value); } }
        public virtual DateTime DateCreated { get => GetDateTime("DateCreated"); set => SetDateTime("DateCreated", value); }
        public virtual string s_DateCreated { get => GetDateTimeAsString("DateCreated"); set { if (value == "") SetColumnNull("DateCreated"); else DateCreated = SetDateTimeAsString("DateCreated", value); } }
        public virtual DateTime DateUpdated { get => GetDateTime("DateUpdated"); set => SetDateTime("DateUpdated", value); }
        public virtual string s_DateUpdated { get => GetDateTimeAsString("DateUpdated"); set { if (value == "") SetColumnNull("DateUpdated"); else DateUpdated = SetDateTimeAsString("DateUpdated", value); } }

        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
            public WhereParameter Description => Cached("Description", new FbParameter("@Description", null));
        }

        public WhereClause Where => _whereClause ??= new WhereClause(this);
        private WhereClause _whereClause;
    }

    /// <summary>
    /// Maps Fields with FieldID as key. It has no typed columns or filters.
    /// </summary>
    public abstract class _Fields : FirebirdSqlEntity
    {
        public _Fields() { QuerySource = MappingName = "Fields"; }
        public override void AddNew() { base.AddNew(); }
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        public bool LoadAll() { return Query.Load(); }
        public virtual bool LoadByPrimaryKey(int FieldID) { return LoadFromRawSql("SELECT * FROM \"Fields\" WHERE \"FieldID\" = {0}", FieldID); }


        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
        }

        public WhereClause Where => _whereClause ??= new WhereClause(this);
        private WhereClause _whereClause;
    }

    /// <summary>
    /// Maps FieldTemplateFields with FieldTemplateFieldID as key. It has no typed columns or
    /// filters.
    /// </summary>
    public abstract class _FieldTemplateFields : FirebirdSqlEntity
    {
        public _FieldTemplateFields() { QuerySource = MappingName = "FieldTemplateFields"; }
        public override void AddNew() { base.AddNew(); }
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        public bool LoadAll() { return Query.Load(); }
        public virtual bool LoadByPrimaryKey(int FieldTemplateFieldID) { return LoadFromRawSql("SELECT * FROM \"FieldTemplateFields\" WHERE \"FieldTemplateFieldID\" = {0}", FieldTemplateFieldID); }


        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
        }

        public WhereClause Where => _whereClause ??= new WhereClause(this);
        private WhereClause _whereClause;
    }

    /// <summary>
    /// Maps FieldTemplates with FieldTemplateID as key. It has no typed columns or filters.
    /// </summary>
    public abstract class _FieldTemplates : FirebirdSqlEntity
    {
        public _FieldTemplates() { QuerySource = MappingName = "FieldTemplates"; }
        public override void AddNew() { base.AddNew(); }
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        public bool LoadAll() { return Query.Load(); }
        public virtual bool LoadByPrimaryKey(int FieldTemplateID) { return LoadFromRawSql("SELECT * FROM \"FieldTemplates\" WHERE \"FieldTemplateID\" = {0}", FieldTemplateID); }


        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
        }

        public WhereClause Where => _whereClause ??= new WhereClause(this);
        private WhereClause _whereClause;
    }

    /// <summary>
    /// Maps FileAttachments by FileAttachmentID. Each row carries a Record_ID and a RecordType
    /// string, an IsPicture string, a FileName and the FileData byte array. It filters on Record_ID
    /// and RecordType, and its Parameters list holds only a typed FileAttachmentID.
    /// </summary>
    public abstract class _FileAttachments : FirebirdSqlEntity
    {
        public _FileAttachments() { QuerySource = MappingName = "FileAttachments"; }
        public override void AddNew() { base.AddNew(); }
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        public bool LoadAll() { return Query.Load(); }
        public virtual bool LoadByPrimaryKey(int FileAttachmentID) { return LoadFromRawSql("SELECT * FROM \"FileAttachments\" WHERE \"FileAttachmentID\" = {0}", FileAttachmentID); }

        protected class Parameters
        {
            /// <summary>
            /// Expression-bodied, so each read returns a new Integer-typed FbParameter.
            /// </summary>
            public static FbParameter FileAttachmentID => new FbParameter("@FileAttachmentID", FbDbType.Integer);
        }

        public virtual int FileAttachmentID { get => Getint("FileAttachmentID"); set => Setint("FileAttachmentID", value); }
        /// <summary>
        /// Record_ID is an int with no typed link to any one table. RecordType is the text stored
        /// beside it, and the clause offers a filter on each.
        /// </summary>
        public virtual int Record_ID { get => Getint("Record_ID"); set => Setint("Record_ID", value); }
        public virtual string RecordType { get => Getstring("RecordType"); set => Setstring("RecordType", value); }
        /// <summary>
        /// A string, not a bool, so callers compare it as text.
        /// </summary>
        public virtual string IsPicture { get => Getstring("IsPicture"); set => Setstring("IsPicture", value); }
        public virtual string FileName { get => Getstring("FileName"); set => Setstring("FileName", value); }
        /// <summary>
        /// The whole file is held in memory as one byte array when a row is loaded.
        /// </summary>
        public virtual byte[] FileData { get => GetByteArray("FileData"); set => SetByteArray("FileData", value); }

        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
            public WhereParameter Record_ID => Cached("Record_ID", new FbParameter("@Record_ID", null));
            /// <summary>
            /// Set together with Record_ID to narrow by both columns in the same clause.
            /// </summary>
            public WhereParameter RecordType => Cached("RecordType", new FbParameter("@RecordType", null));
        }

        public WhereClause Where => _whereClause ??= new WhereClause(this);
        private WhereClause _whereClause;
    }

    /// <summary>
    /// Maps ImportTemplateItems by ImportTemplateItemID. Each row pairs an ImportFieldName with a
    /// SystemFieldName under an ImportTemplate_ID, which is the only filter.
    /// </summary>
    public abstract class _ImportTemplateItems : FirebirdSqlEntity
    {
        public _ImportTemplateItems() { QuerySource = MappingName = "ImportTemplateItems"; }
        public override void AddNew() { base.AddNew(); }
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        public bool LoadAll() { return Query.Load(); }
        public virtual bool LoadByPrimaryKey(int ImportTemplateItemID) { return LoadFromRawSql("SELECT * FROM \"ImportTemplateItems\" WHERE \"ImportTemplateItemID\" = {0}", ImportTemplateItemID); }

        public virtual int ImportTemplate_ID { get => Getint("ImportTemplate_ID"); set => Setint("ImportTemplate_ID", value); }
        public virtual string ImportFieldName { get => Getstring("ImportFieldName"); set => Setstring("ImportFieldName", value); }
        public virtual string SystemFieldName { get => Getstring("SystemFieldName"); set => Setstring("SystemFieldName", value); }

        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
            /// <summary>
            /// Filters items by the template they belong to.
            /// </summary>
            public WhereParameter ImportTemplate_ID => Cached("ImportTemplate_ID", new FbParameter("@ImportTemplate_ID", null));
        }

        public WhereClause Where => _whereClause ??= new WhereClause(this);
        private WhereClause _whereClause;
    }

    /// <summary>
    /// Maps ImportTemplates with ImportTemplateID as key. It has no typed columns or filters.
    /// </summary>
    public abstract class _ImportTemplates : FirebirdSqlEntity
    {
        public _ImportTemplates() { QuerySource = MappingName = "ImportTemplates"; }
        public override void AddNew() { base.AddNew(); }
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        public bool LoadAll() { return Query.Load(); }
        public virtual bool LoadByPrimaryKey(int ImportTemplateID) { return LoadFromRawSql("SELECT * FROM \"ImportTemplates\" WHERE \"ImportTemplateID\" = {0}", ImportTemplateID); }


        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
        }

        public WhereClause Where => _whereClause ??= new WhereClause(this);
        private WhereClause _whereClause;
    }

    /// <summary>
    /// Maps LABELS by LABELID. It holds decimal sizes, spacing and margins, short ISMETRIC and
    /// ISPORTRAIT values and a short NUMBERACROSS, and it has no filters.
    /// </summary>
    public abstract class _LABELS : FirebirdSqlEntity
    {
        public _LABELS() { QuerySource = MappingName = "LABELS"; }
        public override void AddNew() { base.AddNew(); }
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        public bool LoadAll() { return Query.Load(); }
        /// <summary>
        /// Quoting LABELS and LABELID in upper case matches what Firebird makes of unquoted names,
        /// so here the quotes do not change which object is addressed.
        /// </summary>
        public virtual bool LoadByPrimaryKey(int LABELID) { return LoadFromRawSql("SELECT * FROM \"LABELS\" WHERE \"LABELID\" = {0}", LABELID); }

        public virtual decimal HORIZONTALSPACING { get => Getdecimal("HORIZONTALSPACING"); set => Setdecimal("HORIZONTALSPACING", value); }
        public virtual decimal VERTICALSPACING { get => Getdecimal("VERTICALSPACING"); set => Setdecimal("VERTICALSPACING", value); }
        /// <summary>
        /// ISMETRIC and ISPORTRAIT are shorts rather than bools, so callers compare numbers.
        /// </summary>
        public virtual short ISMETRIC { get => Getshort("ISMETRIC"); set => Setshort("ISMETRIC", value); }
        public virtual short ISPORTRAIT { get => Getshort("ISPORTRAIT"); set => Setshort("ISPORTRAIT", value); }
        public virtual decimal LABELHEIGHT { get => Getdecimal("LABELHEIGHT"); set => Setdecimal("LABELHEIGHT", value); }
        public virtual decimal LABELWIDTH { get => Getdecimal("LABELWIDTH"); set => Setdecimal("LABELWIDTH", value); }
        /// <summary>
        /// NUMBERACROSS is a short, so counts above 32767 do not fit.
        /// </summary>
        public virtual short NUMBERACROSS { get => Getshort("NUMBERACROSS"); set => Setshort("NUMBERACROSS", value); }
        public virtual decimal RIGHTMARGIN { get => Getdecimal("RIGHTMARGIN"); set => Setdecimal("RIGHTMARGIN", value); }
        public virtual decimal LEFTMARGIN { get => Getdecimal("LEFTMARGIN"); set => Setdecimal("LEFTMARGIN", value); }
        public virtual decimal TOPMARGIN { get => Getdecimal("TOPMARGIN"); set => Setdecimal("TOPMARGIN", value); }

        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
        }

        public WhereClause Where => _whereClause ??= new WhereClause(this);
        private WhereClause _whereClause;
    }

    /// <summary>
    /// Maps LABELVENDORS with LABELVENDORID as key. It has no typed columns or filters.
    /// </summary>
    public abstract class _LABELVENDORS : FirebirdSqlEntity
    {
        public _LABELVENDORS() { QuerySource = MappingName = "LABELVENDORS"; }
        public override void AddNew() { base.AddNew(); }
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        public bool LoadAll() { return Query.Load(); }
        public virtual bool LoadByPrimaryKey(int LABELVENDORID) { return LoadFromRawSql("SELECT * FROM \"LABELVENDORS\" WHERE \"LABELVENDORID\" = {0}", LABELVENDORID); }


        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
        }

        public WhereClause Where => _whereClause ??= new WhereClause(this);
        private WhereClause _whereClause;
    }

    /// <summary>
    /// Maps ALLPERSONNELFIELDSVIEW with no key lookup. Its keys FirstName and LastName are mixed
    /// case although the mapped name is upper case.
    /// </summary>
    public abstract class _AllPersonnelFieldsView : FirebirdSqlEntity
    {
        public _AllPersonnelFieldsView() { QuerySource = MappingName = "ALLPERSONNELFIELDSVIEW"; }
        public override void AddNew() { base.AddNew(); }
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        public bool LoadAll() { return Query.Load(); }

        public virtual string FirstName { get => Getstring("FirstName"); set => Setstring("FirstName", value); }
        public virtual string s_FirstName { get => GetstringAsString("FirstName"); set { if (value == "") SetColumnNull("FirstName"); else FirstName = SetstringAsString("FirstName", value); } }
        public virtual string LastName { get => Getstring("LastName"); set => Setstring("LastName", value); }
        /// <summary>
        /// "" nulls LastName through SetColumnNull, and other text is stored through the LastName
        /// setter.
        /// </summary>
        public virtual string s_LastName { get => GetstringAsString("LastName"); set { if (value == "") SetColumnNull("LastName"); else LastName = SetstringAsString("LastName", value); } }

        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
        }

        public WhereClause Where => _whereClause ??= new WhereClause(this);
        private WhereClause _whereClause;
    }

    /// <summary>
    /// Maps ASSETLISTWITHPICTURES. It has no key lookup, typed columns or filters.
    /// </summary>
    public abstract class _ASSETLISTWITHPICTURES : FirebirdSqlEntity
    {
        public _ASSETLISTWITHPICTURES() { QuerySource = MappingName = "ASSETLISTWITHPICTURES"; }
        public override void AddNew() { base.AddNew(); }
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        public bool LoadAll() { return Query.Load(); }


        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
        }

        public WhereClause Where => _whereClause ??= new WhereClause(this);
        private WhereClause _whereClause;
    }

    /// <summary>
    /// Maps Locations by LocationID. Each row has a ParentLocation_ID, a name, a barcode and
    /// stamps, and the only filter is on the parent column.
    /// </summary>
    public abstract class _Locations : FirebirdSqlEntity
    {
        public _Locations() { QuerySource = MappingName = "Locations"; }
        public override void AddNew() { base.AddNew(); }
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        public bool LoadAll() { return Query.Load(); }
        public virtual bool LoadByPrimaryKey(int LocationID) { return LoadFromRawSql("SELECT * FROM \"Locations\" WHERE \"LocationID\" = {0}", LocationID); }

        public virtual int LocationID { get => Getint("LocationID"); set => Setint("LocationID", value); }
        public virtual string s_LocationID { get => GetintAsString("LocationID"); set { if (value == "") SetColumnNull("LocationID"); else LocationID = SetintAsString("LocationID", value); } }
        public virtual int ParentLocation_ID { get => Getint("ParentLocation_ID"); set => Setint("ParentLocation_ID", value); }
        /// <summary>
        /// s_ParentLocation_ID = "" clears the parent link, while "3" stores 3 through
        /// ParentLocation_ID.
        /// </summary>
        public virtual string s_ParentLocation_ID { get => GetintAsString("ParentLocation_ID"); set { if (value == "") SetColumnNull("ParentLocation_ID"); else ParentLocation_ID = SetintAsString("ParentLocation_ID", value); } }
        public virtual string LocationName { get => Getstring("LocationName"); set => Setstring("LocationName", value); }
        public virtual string s_LocationName { get => GetstringAsString("LocationName"); set { if (value == "") SetColumnNull("LocationName"); else LocationName = SetstringAsString("LocationName", value); } }
        public virtual string LocationBarcode { get => Getstring("LocationBarcode"); set => Setstring("LocationBarcode", value); }
        /// <summary>
        /// "" nulls LocationBarcode, and LocationBarcode = "" would store empty text instead.
        /// </summary>
        public virtual string s_LocationBarcode { get => GetstringAsString("LocationBarcode"); set { if (value == "") SetColumnNull("LocationBarcode"); else LocationBarcode = SetstringAsString("LocationBarcode", value); } }
        public virtual DateTime DateCreated { get => GetDateTime("DateCreated"); set => SetDateTime("DateCreated", value); }
        public virtual string s_DateCreated { get => GetDateTimeAsString("DateCreated"); set { if (value == "") SetColumnNull("DateCreated"); else DateCreated = SetDateTimeAsString("DateCreated", value); } }
        public virtual DateTime DateUpdated { get => GetDateTime("DateUpdated"); set => SetDateTime("DateUpdated", value); }
        public virtual string s_DateUpdated { get => GetDateTimeAsString("DateUpdated"); set { if (value == "") SetColumnNull("DateUpdated"); else DateUpdated = SetDateTimeAsString("DateUpdated", value); } }

        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
            /// <summary>
            /// The clause's only filter. Like the other parent filters here, it starts untyped with
            /// a null value.
            /// </summary>
            public WhereParameter ParentLocation_ID => Cached("ParentLocation_ID", new FbParameter("@ParentLocation_ID", null));
        }

        public WhereClause Where => _whereClause ??= new WhereClause(this);
        private WhereClause _whereClause;
    }
}
