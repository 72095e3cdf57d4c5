/*
 * Maps the Personnel table to a typed Firebird entity and adds a primary-key loader. Its columns
 * cover names, login, barcode, group, supervisor, classification and status ids, a hire date,
 * binary notes, contact details, short-valued flags, job-role summaries, a password hash, and
 * created/updated timestamps with a transaction id. Each column has a name constant, a typed
 * property over the base Get/Set helpers, and a parameter factory. Where builds one WhereClause
 * per entity that pairs keys with parameters. FlushData clears that clause, and LoadByPrimaryKey
 * loads by PersonnelID through raw SQL.
 */
using System;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using MyGeneration.dOOdads;
using TelreRo.Common.DAL;

namespace TelreRo.TrainingManager.DAL
{
    /// <summary>
    /// Abstract and fully virtual, so a subclass supplies the concrete entity and may override any
    /// column accessor.
    /// </summary>
    public abstract class _Personnel : FirebirdSqlEntity
    {
        /// <summary>
        /// Under dialect 3, a mixed-case identifier such as Personnel keeps its exact case only
        /// inside double quotes. That is why the SQL in LoadByPrimaryKey quotes both the table and
        /// its key column.
        /// </summary>
        public _Personnel() { QuerySource = "Personnel"; MappingName = "Personnel"; Dialect = 3; }
        /// <summary>
        /// Dropping the clause before the base flush makes the next Where start empty instead of
        /// carrying earlier filters.
        /// </summary>
        public override void FlushData() { _whereClause = null; base.FlushData(); }
        /// <summary>
        /// Returns the bool from Query.Load; this method adds no filter.
        /// </summary>
        public bool LoadAll() => Query.Load();
        /// <summary>
        /// The {0} placeholder stands for the PersonnelID argument, so LoadByPrimaryKey(7) asks for
        /// the row whose "PersonnelID" is 7, and the method returns the bool from LoadFromRawSql.
        /// The double quotes keep the mixed-case names exact under dialect 3. Because the method is
        /// virtual, a subclass can replace the lookup.
        /// </summary>
        public virtual bool LoadByPrimaryKey(int PersonnelID) => LoadFromRawSql("SELECT * FROM \"Personnel\" WHERE \"PersonnelID\" = {0}", PersonnelID);
        /// <summary>
        /// Each read builds a new FbParameter. The size is 0 for Integer, SmallInt, Date, TimeStamp
        /// and Binary parameters, and the character width for VarChar ones, e.g. 50 for FirstName
        /// and 4000 for JOBROLESUMMARY.
        /// </summary>
        protected class Parameters
        {
            public static FbParameter PersonnelID => new FbParameter("@PersonnelID", FbDbType.Integer, 0);
            public static FbParameter FirstName => new FbParameter("@FirstName", FbDbType.VarChar, 50);
            public static FbParameter LastName => new FbParameter("@LastName", FbDbType.VarChar, 50);
            public static FbParameter LOGINNAME => new FbParameter("@LOGINNAME", FbDbType.VarChar, 50);
            public static FbParameter PersonnelBarcode => new FbParameter("@PersonnelBarcode", FbDbType.VarChar, 50);
            public static FbParameter PersonnelGroup_ID => new FbParameter("@PersonnelGroup_ID", FbDbType.Integer, 0);
            public static FbParameter SUPERVISOR_ID => new FbParameter("@SUPERVISOR_ID", FbDbType.Integer, 0);
            public static FbParameter Classification_ID => new FbParameter("@Classification_ID", FbDbType.Integer, 0);
            public static FbParameter Status_ID => new FbParameter("@Status_ID", FbDbType.Integer, 0);
            public static FbParameter HireDate => new FbParameter("@HireDate", FbDbType.Date, 0);
            /// <summary>
            /// Notes travels as Binary, matching the byte[] Notes property; no text encoding is
            /// applied in this class.
            /// </summary>
            public static FbParameter Notes => new FbParameter("@Notes", FbDbType.Binary, 0);
            public static FbParameter EmailAddress => new FbParameter("@EmailAddress", FbDbType.VarChar, 255);
            public static FbParameter PhoneNumber => new FbParameter("@PhoneNumber", FbDbType.VarChar, 50);
            /// <summary>
            /// IsTrainer, IsSupervisor, ExcludeFromAssignments and AutoBarcode are SmallInt here
            /// and short in the typed properties, not bool, so callers work with numeric values.
            /// </summary>
            public static FbParameter IsTrainer => new FbParameter("@IsTrainer", FbDbType.SmallInt, 0);
            public static FbParameter IsSupervisor => new FbParameter("@IsSupervisor", FbDbType.SmallInt, 0);
            public static FbParameter ExcludeFromAssignments => new FbParameter("@ExcludeFromAssignments", FbDbType.SmallInt, 0);
            public static FbParameter AutoBarcode => new FbParameter("@AutoBarcode", FbDbType.SmallInt, 0);
            /// <summary>
            /// JOBROLEIDSUMMARY (2000 characters) and JOBROLESUMMARY (4000 characters) are plain
            /// VarChar text. Nothing in this class keeps them in step with other role data.
            /// </summary>
            public static FbParameter JOBROLEIDSUMMARY => new FbParameter("@JOBROLEIDSUMMARY", FbDbType.VarChar, 2000);
            public static FbParameter JOBROLESUMMARY => new FbParameter("@JOBROLESUMMARY", FbDbType.VarChar, 4000);
            public static FbParameter PASSWORDHASH => new FbParameter("@PASSWORDHASH", FbDbType.VarChar, 255);
            /// <summary>
            /// DateCreated and DateUpdated are TimeStamp, which keeps the time of day, while
            /// HireDate uses Date.
            /// </summary>
            public static FbParameter DateCreated => new FbParameter("@DateCreated", FbDbType.TimeStamp, 0);
            public static FbParameter DateUpdated => new FbParameter("@DateUpdated", FbDbType.TimeStamp, 0);
            public static FbParameter TransactionID => new FbParameter("@TransactionID", FbDbType.Integer, 0);
        }
        /// <summary>
        /// These constants are the case-sensitive column names. The typed properties, the s_
        /// wrappers, Cached and the tear-off Add all look columns up by these strings.
        /// </summary>
        public class ColumnNames
        {
            public const string PersonnelID = "PersonnelID";
            public const string FirstName = "FirstName";
            public const string LastName = "LastName";
            public const string LOGINNAME = "LOGINNAME";
            public const string PersonnelBarcode = "PersonnelBarcode";
            public const string PersonnelGroup_ID = "PersonnelGroup_ID";
            public const string SUPERVISOR_ID = "SUPERVISOR_ID";
            public const string Classification_ID = "Classification_ID";
            public const string Status_ID = "Status_ID";
            public const string HireDate = "HireDate";
            public const string Notes = "Notes";
            public const string EmailAddress = "EmailAddress";
            public const string PhoneNumber = "PhoneNumber";
            public const string IsTrainer = "IsTrainer";
            public const string IsSupervisor = "IsSupervisor";
            public const string ExcludeFromAssignments = "ExcludeFromAssignments";
            public const string AutoBarcode = "AutoBarcode";
            public const string JOBROLEIDSUMMARY = "JOBROLEIDSUMMARY";
            public const string JOBROLESUMMARY = "JOBROLESUMMARY";
            public const string PASSWORDHASH = "PASSWORDHASH";
            public const string DateCreated = "DateCreated";
            public const string DateUpdated = "DateUpdated";
            public const string TransactionID = "TransactionID";
        }
        /// <summary>
        /// Typed accessors forward to the base helper for their CLR type: int, string, DateTime,
        /// byte[] and short each have their own Get/Set pair.
        /// </summary>
        public virtual int PersonnelID { get => Getint(ColumnNames.PersonnelID); set => Setint(ColumnNames.PersonnelID, value); }
        public virtual string FirstName { get => Getstring(ColumnNames.FirstName); set => Setstring(ColumnNames.FirstName, value); }
        public virtual string LastName { get => Getstring(ColumnNames.LastName); set => Setstring(ColumnNames.LastName, value); }
        public virtual string LOGINNAME { get => Getstring(ColumnNames.LOGINNAME); set => Setstring(ColumnNames.LOGINNAME, value); }
        public virtual string PersonnelBarcode { get => Getstring(ColumnNames.PersonnelBarcode); set => Setstring(ColumnNames.PersonnelBarcode, value); }
        public virtual int PersonnelGroup_ID { get => Getint(ColumnNames.PersonnelGroup_ID); set => Setint(ColumnNames.PersonnelGroup_ID, value); }
        public virtual int SUPERVISOR_ID { get => Getint(ColumnNames.SUPERVISOR_ID); set => Setint(ColumnNames.SUPERVISOR_ID, value); }
        public virtual int Classification_ID { get => Getint(ColumnNames.Classification_ID); set => Setint(ColumnNames.Classification_ID, value); }
        public virtual int Status_ID { get => Getint(ColumnNames.Status_ID); set => Setint(ColumnNames.Status_ID, value); }
        /// <summary>
        /// HireDate is read and written as DateTime through GetDateTime/SetDateTime, even though
        /// its parameter is declared as Date.
        /// </summary>
        public virtual DateTime HireDate { get => GetDateTime(ColumnNames.HireDate); set => SetDateTime(ColumnNames.HireDate, value); }
        public virtual byte[] Notes { get => GetByteArray(ColumnNames.Notes); set => SetByteArray(ColumnNames.Notes, value); }
        public virtual string EmailAddress { get => Getstring(ColumnNames.EmailAddress); set => Setstring(ColumnNames.EmailAddress, value); }
        public virtual string PhoneNumber { get => Getstring(ColumnNames.PhoneNumber); set => Setstring(ColumnNames.PhoneNumber, value); }
        public virtual short IsTrainer { get => Getshort(ColumnNames.IsTrainer); set => Setshort(ColumnNames.IsTrainer, value); }
        public virtual short IsSupervisor { get => Getshort(ColumnNames.IsSupervisor); set => Setshort(ColumnNames.IsSupervisor, value); }
        public virtual short ExcludeFromAssignments { get => Getshort(ColumnNames.ExcludeFromAssignments); set => Setshort(ColumnNames.ExcludeFromAssignments, value); }
        public virtual short AutoBarcode { get => Getshort(ColumnNames.AutoBarcode); set => Setshort(ColumnNames.AutoBarcode, value); }
        public virtual string JOBROLEIDSUMMARY { get => Getstring(ColumnNames.JOBROLEIDSUMMARY); set => Setstring(ColumnNames.JOBROLEIDSUMMARY, value); }
        public virtual string JOBROLESUMMARY { get => Getstring(ColumnNames.JOBROLESUMMARY); set => Setstring(ColumnNames.JOBROLESUMMARY, value); }
        public virtual string PASSWORDHASH { get => Getstring(ColumnNames.PASSWORDHASH); set => Setstring(ColumnNames.PASSWORDHASH, value); }
        public virtual DateTime DateCreated { get => GetDateTime(ColumnNames.DateCreated); set => SetDateTime(ColumnNames.DateCreated, value); }
        public virtual DateTime DateUpdated { get => GetDateTime(ColumnNames.DateUpdated); set => SetDateTime(ColumnNames.DateUpdated, value); }
        public virtual int TransactionID { get => Getint(ColumnNames.TransactionID); set => Setint(ColumnNames.TransactionID, value); }
        /// <summary>
        /// Setting "" clears the column with SetColumnNull. Other text is converted by
        /// SetintAsString and then written through the typed setter, so "12" is stored by Setint. A
        /// null string is not "", so it takes the conversion branch.
        /// </summary>
        public virtual string s_PersonnelID { get => GetintAsString(ColumnNames.PersonnelID); set { if (value == "") SetColumnNull(ColumnNames.PersonnelID); else PersonnelID = SetintAsString(ColumnNames.PersonnelID, value); } }
        /// <summary>
        /// String wrappers skip conversion: "" nulls FirstName, and anything else is assigned
        /// unchanged.
        /// </summary>
        public virtual string s_FirstName { get => GetstringAsString(ColumnNames.FirstName); set { if (value == "") SetColumnNull(ColumnNames.FirstName); else FirstName = value; } }
        public virtual string s_LastName { get => GetstringAsString(ColumnNames.LastName); set { if (value == "") SetColumnNull(ColumnNames.LastName); else LastName = value; } }
        public virtual string s_LOGINNAME { get => GetstringAsString(ColumnNames.LOGINNAME); set { if (value == "") SetColumnNull(ColumnNames.LOGINNAME); else LOGINNAME = value; } }
        public virtual string s_PersonnelBarcode { get => GetstringAsString(ColumnNames.PersonnelBarcode); set { if (value == "") SetColumnNull(ColumnNames.PersonnelBarcode); else PersonnelBarcode = value; } }
        public virtual string s_PersonnelGroup_ID { get => GetintAsString(ColumnNames.PersonnelGroup_ID); set { if (value == "") SetColumnNull(ColumnNames.PersonnelGroup_ID); else PersonnelGroup_ID = SetintAsString(ColumnNames.PersonnelGroup_ID, value); } }
        public virtual string s_SUPERVISOR_ID { get => GetintAsString(ColumnNames.SUPERVISOR_ID); set { if (value == "") SetColumnNull(ColumnNames.SUPERVISOR_ID); else SUPERVISOR_ID = SetintAsString(ColumnNames.SUPERVISOR_ID, value); } }
        public virtual string s_Classification_ID { get => GetintAsString(ColumnNames.Classification_ID); set { if (value == "") SetColumnNull(ColumnNames.Classification_ID); else Classification_ID = SetintAsString(ColumnNames.Classification_ID, value); } }
        public virtual string s_Status_ID { get => GetintAsString(ColumnNames.Status_ID); set { if (value == "") SetColumnNull(ColumnNames.Status_ID); else Status_ID = SetintAsString(ColumnNames.Status_ID, value); } }
        /// <summary>
        /// Date wrappers pass the text through SetDateTimeAsString before SetDateTime, and how the
        /// text is parsed is up to that helper.
        /// </summary>
        public virtual string s_HireDate { get => GetDateTimeAsString(ColumnNames.HireDate); set { if (value == "") SetColumnNull(ColumnNames.HireDate); else HireDate = SetDateTimeAsString(ColumnNames.HireDate, value); } }
        public virtual string s_EmailAddress { get => GetstringAsString(ColumnNames.EmailAddress); set { if (value == "") SetColumnNull(ColumnNames.EmailAddress); else EmailAddress = value; } }
        /// <summary>
        /// AutoBarcode is the only short column with an s_ wrapper. IsTrainer, IsSupervisor and
        /// ExcludeFromAssignments can be set only as short values.
        /// </summary>
        public virtual string s_AutoBarcode { get => GetshortAsString(ColumnNames.AutoBarcode); set { if (value == "") SetColumnNull(ColumnNames.AutoBarcode); else AutoBarcode = SetshortAsString(ColumnNames.AutoBarcode, value); } }
        /// <summary>
        /// PASSWORDHASH has a wrapper, but PhoneNumber, Notes, both summaries and TransactionID do
        /// not.
        /// </summary>
        public virtual string s_PASSWORDHASH { get => GetstringAsString(ColumnNames.PASSWORDHASH); set { if (value == "") SetColumnNull(ColumnNames.PASSWORDHASH); else PASSWORDHASH = value; } }
        public virtual string s_DateCreated { get => GetDateTimeAsString(ColumnNames.DateCreated); set { if (value == "") SetColumnNull(ColumnNames.DateCreated); else DateCreated = SetDateTimeAsString(ColumnNames.DateCreated, value); } }
        public virtual string s_DateUpdated { get => GetDateTimeAsString(ColumnNames.DateUpdated); set { if (value == "") SetColumnNull(ColumnNames.DateUpdated); else DateUpdated = SetDateTimeAsString(ColumnNames.DateUpdated, value); } }
        /// <summary>
        /// Filter builder for this table; it passes the owning entity to WhereClauseBase.
        /// </summary>
        public class WhereClause : WhereClauseBase
        {
            public WhereClause(BusinessEntity entity) : base(entity) { }
            /// <summary>
            /// Each read gives a new tear-off over this clause, and its property calls Add on every
            /// read rather than going through Cached.
            /// </summary>
            public TearOffWhereParameter TearOff => new TearOffWhereParameter(this);
            public class TearOffWhereParameter
            {
                private readonly WhereClause _clause;
                public TearOffWhereParameter(WhereClause clause) { _clause = clause; }
                /// <summary>
                /// In this table only JOBROLEIDSUMMARY can be torn off, unlike the two views, where
                /// the tear-offs are id columns.
                /// </summary>
                public WhereParameter JOBROLEIDSUMMARY => _clause.Add(ColumnNames.JOBROLEIDSUMMARY, Parameters.JOBROLEIDSUMMARY);
            }
            /// <summary>
            /// Each property hands its ColumnNames key and a new parameter from Parameters to
            /// Cached. Every column has one, including Notes and PASSWORDHASH.
            /// </summary>
            public WhereParameter PersonnelID => Cached(ColumnNames.PersonnelID, Parameters.PersonnelID);
            public WhereParameter FirstName => Cached(ColumnNames.FirstName, Parameters.FirstName);
            public WhereParameter LastName => Cached(ColumnNames.LastName, Parameters.LastName);
            public WhereParameter LOGINNAME => Cached(ColumnNames.LOGINNAME, Parameters.LOGINNAME);
            public WhereParameter PersonnelBarcode => Cached(ColumnNames.PersonnelBarcode, Parameters.PersonnelBarcode);
            public WhereParameter PersonnelGroup_ID => Cached(ColumnNames.PersonnelGroup_ID, Parameters.PersonnelGroup_ID);
            public WhereParameter SUPERVISOR_ID => Cached(ColumnNames.SUPERVISOR_ID, Parameters.SUPERVISOR_ID);
            public WhereParameter Classification_ID => Cached(ColumnNames.Classification_ID, Parameters.Classification_ID);
            public WhereParameter Status_ID => Cached(ColumnNames.Status_ID, Parameters.Status_ID);
            public WhereParameter HireDate => Cached(ColumnNames.HireDate, Parameters.HireDate);
            public WhereParameter Notes => Cached(ColumnNames.Notes, Parameters.Notes);
            public WhereParameter EmailAddress => Cached(ColumnNames.EmailAddress, Parameters.EmailAddress);
            public WhereParameter PhoneNumber => Cached(ColumnNames.PhoneNumber, Parameters.PhoneNumber);
            public WhereParameter IsTrainer => Cached(ColumnNames.IsTrainer, Parameters.IsTrainer);
            public WhereParameter IsSupervisor => Cached(ColumnNames.IsSupervisor, Parameters.IsSupervisor);
            public WhereParameter ExcludeFromAssignments => Cached(ColumnNames.ExcludeFromAssignments, Parameters.ExcludeFromAssignments);
            public WhereParameter AutoBarcode => Cached(ColumnNames.AutoBarcode, Parameters.AutoBarcode);
            public WhereParameter JOBROLEIDSUMMARY => Cached(ColumnNames.JOBROLEIDSUMMARY, Parameters.JOBROLEIDSUMMARY);
            public WhereParameter JOBROLESUMMARY => Cached(ColumnNames.JOBROLESUMMARY, Parameters.JOBROLESUMMARY);
            public WhereParameter PASSWORDHASH => Cached(ColumnNames.PASSWORDHASH, Parameters.PASSWORDHASH);
            public WhereParameter DateCreated => Cached(ColumnNames.DateCreated, Parameters.DateCreated);
            public WhereParameter DateUpdated => Cached(ColumnNames.DateUpdated, Parameters.DateUpdated);
            public WhereParameter TransactionID => Cached(ColumnNames.TransactionID, Parameters.TransactionID);
        }
        /// <summary>
        /// Built on first read and kept until FlushData sets the field back to null.
        /// </summary>
        public WhereClause Where => _whereClause ?? (_whereClause = new WhereClause(this));
        /// <summary>
        /// Protected so a subclass can reach the clause directly; it stays null until Where is
        /// first read.
        /// </summary>
        protected WhereClause _whereClause = null;
    }
}
