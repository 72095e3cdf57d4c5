// STAND-IN for the MyGeneration dOOdads ORM (no package is served), written from its callers' use in this repo,
// over FirebirdSql.Data.FirebirdClient. Rows live in a DataTable named MappingName.
// Generated DAL classes (_Xxx : FirebirdSqlEntity): ctor sets QuerySource/MappingName (DB name, e.g. "Courses"),
// Dialect = 3; LoadAll() => Query.Load() or LoadFromRawSql("SELECT * FROM \"T\""); LoadByPrimaryKey(int id) =>
// LoadFromRawSql("SELECT * FROM \"T\" WHERE \"ID\" = {0}", id); typed properties via Getint/Setint, Getstring...;
// s_ properties via GetintAsString / SetintAsString (returns the parsed value) and SetColumnNull for "".
// SAVE: no PI_/PU_/PD_ procedures and no generated commands are needed. When GetInsertCommand/GetUpdateCommand/
// GetDeleteCommand are not overridden, Save builds them for the current row from the table's metadata
// (RDB$RELATION_FIELDS, primary key from RDB$RELATION_CONSTRAINTS): INSERT of the non-null columns with
// "RETURNING" every non-blob column, so ids set by the generator trigger (and trigger/default values) come back
// into the saved row; UPDATE of the changed columns by primary key; DELETE by primary key. Overrides may return
// any FbCommand whose parameters carry SourceColumn/SourceVersion ("?" or @names); Output parameters and
// RETURNING fields are copied back into the row. All rows are saved in one TransactionMgr transaction.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using FirebirdSql.Data.FirebirdClient;

namespace MyGeneration.dOOdads
{
    /// <summary>
    /// Unlike dOOdads, whose BusinessEntity stays database-neutral under per-database subclasses,
    /// this base calls the Firebird client directly for every database load and save, so
    /// FirebirdSqlEntity below only adds identifier quoting through Dialect.
    /// </summary>
    public abstract class BusinessEntity
    {
        public enum SpecialIDs { ALL_PICKLIST = -1, ACTIVECOURSES_PICKLIST = -2, ACTIVEPERSONNEL_PICKLIST = -2 }

        /// <summary>Used by entities whose ConnectionString is never set (TelreRoDatabase.ConnectionString sets it).</summary>
        public static string DefaultConnectionString { get; set; }

        private static readonly ConcurrentDictionary<string, Tuple<string[], string[]>> Meta = new ConcurrentDictionary<string, Tuple<string[], string[]>>();
        private string _connectionString, _sort, _filter;
        private DataTable _table;
        private DynamicQuery _query;
        private int _pos;
        private DataRow[] _rows = new DataRow[0];

        public virtual string ConnectionString { get => _connectionString ?? DefaultConnectionString; set => _connectionString = value; }
        public virtual string QuerySource { get; set; }
        public virtual string MappingName { get; set; }
        public string StringFormat { get; set; } = "MM/dd/yyyy";
        public DynamicQuery Query => _query ?? (_query = new DynamicQuery(this));
        internal bool CanSave { get; set; } = true;
        internal virtual bool QuoteNames => true;

        public DataTable DataTable
        {
            get => _table;
            set
            {
                _table = value;
                if (value != null && _sort != null) value.DefaultView.Sort = _sort;
                if (value != null && _filter != null) value.DefaultView.RowFilter = _filter;
                _sort = _filter = null;
                Rewind();
            }
        }

        public DataRow DataRow { get; set; }
        public DataView DefaultView => _table?.DefaultView;
        public int RowCount => _table?.DefaultView.Count ?? 0;
        public bool EOF => _pos >= _rows.Length;

        public string Sort
        {
            get => _table?.DefaultView.Sort ?? _sort ?? "";
            set { if (_table == null) _sort = value; else { _table.DefaultView.Sort = value; Rewind(); } }
        }

        public string Filter
        {
            get => _table?.DefaultView.RowFilter ?? _filter ?? "";
            set { if (_table == null) _filter = value; else { _table.DefaultView.RowFilter = value; Rewind(); } }
        }

        /// <summary>Takes the rows of the view as they are now: MoveNext visits each of them, even when the loop deletes them.</summary>
        public void Rewind()
        {
            _pos = 0;
            _rows = DefaultView?.Cast<DataRowView>().Select(v => v.Row).ToArray() ?? new DataRow[0];
            DataRow = _rows.FirstOrDefault();
        }

        public bool MoveNext()
        {
            if (_pos + 1 >= _rows.Length) { _pos = _rows.Length; return false; }
            DataRow = _rows[++_pos];
            return true;
        }

        public virtual void AddNew()
        {
            if (_table == null) LoadFromRawSql("SELECT * FROM " + Quote(QuerySource) + " WHERE 1 = 0");
            DataRow = _table.NewRow();
            _table.Rows.Add(DataRow);
        }

        public virtual void MarkAsDeleted() => DataRow.Delete();

        public virtual void DeleteAll()
        {
            foreach (DataRow row in _table?.Rows.Cast<DataRow>().ToList() ?? new List<DataRow>()) if (row.RowState != DataRowState.Deleted) row.Delete();
        }

        public virtual void AcceptChanges() => _table?.AcceptChanges();
        public virtual void RejectChanges() { _table?.RejectChanges(); Rewind(); }
        public virtual void GetChanges() => DataTable = _table?.GetChanges();
        public virtual void GetChanges(DataRowState rowStates) => DataTable = _table?.GetChanges(rowStates);
        public virtual void FlushData() { _query = null; DataTable = null; CanSave = true; }

        public DataColumn AddColumn(string name, Type dataType) => (_table ?? (DataTable = new DataTable(MappingName))).Columns.Add(name, dataType);
        public DataRowState RowState() => DataRow?.RowState ?? DataRowState.Detached;
        public bool IsColumnNull(string columnName) => DataRow.IsNull(columnName);
        public virtual void SetColumnNull(string columnName) => SetColumn(columnName, null);
        public void SetColumn(string columnName, object value)
        {
            object old = DataRow[columnName];
            bool unchanged = DataRow.RowState == DataRowState.Unchanged;
            DataRow[columnName] = value ?? DBNull.Value;
            object now = DataRow[columnName];
            // a write of the value already held (Mono's form close re-writes every bound value) keeps the row unchanged
            if (unchanged && (old.Equals(now) || now is byte[] b && (old is byte[] a ? a.SequenceEqual(b) : b.Length == 0 && old is DBNull))) DataRow.RejectChanges();
        }
        public object GetColumn(string columnName) => DataRow[columnName];

        public virtual string Serialize() => ToXml(XmlWriteMode.WriteSchema);
        public virtual void Deserialize(string xml) => FromXml(xml, XmlReadMode.ReadSchema);
        public virtual string ToXml() => ToXml(XmlWriteMode.IgnoreSchema);
        public virtual void FromXml(string xml) => FromXml(xml, XmlReadMode.Auto);

        public virtual string ToXml(XmlWriteMode mode)
        {
            var writer = new StringWriter();
            _table.WriteXml(writer, mode);
            return writer.ToString();
        }

        public virtual void FromXml(string xml, XmlReadMode mode)
        {
            var ds = new DataSet();
            ds.ReadXml(new StringReader(xml), mode);
            DataTable = ds.Tables[0];
        }

        // ---- loading ----
        public bool LoadFromRawSql(string rawSql, params object[] parameters)
        {
            var cmd = new FbCommand();
            cmd.CommandText = parameters == null || parameters.Length == 0 ? rawSql : Regex.Replace(rawSql, @"\{(\d+)\}", m =>
            {
                string name = "@p" + m.Groups[1].Value;
                if (!cmd.Parameters.Contains(name)) cmd.Parameters.Add(name, ToDb(parameters[int.Parse(m.Groups[1].Value)]));
                return name;
            });
            return Fill(cmd);
        }

        public bool LoadFromSql(string sp) => LoadFromSql(sp, null, CommandType.StoredProcedure);
        public bool LoadFromSql(string sp, ListDictionary parameters) => LoadFromSql(sp, parameters, CommandType.StoredProcedure);
        public bool LoadFromSql(string sp, ListDictionary parameters, CommandType commandType) => Fill(Command(sp, parameters, commandType));
        public object LoadFromSqlScalar(string sp) => LoadFromSqlScalar(sp, null);
        public object LoadFromSqlScalar(string sp, ListDictionary parameters) => Run(Command(sp, parameters, CommandType.StoredProcedure), c => c.ExecuteScalar());
        public int LoadFromSqlNoExec(string sp, ListDictionary parameters) => Run(Command(sp, parameters, CommandType.StoredProcedure), c => c.ExecuteNonQuery());

        /// <summary>The FbDataReader owns its connection (closed with the reader).</summary>
        public IDataReader LoadFromSqlReader(string sp, ListDictionary parameters)
        {
            var cmd = Command(sp, parameters, CommandType.StoredProcedure);
            cmd.Connection = new FbConnection(ConnectionString);
            cmd.Connection.Open();
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }

        internal bool Fill(FbCommand cmd)
        {
            var table = new DataTable(MappingName ?? QuerySource);
            Run(cmd, c => new FbDataAdapter(c).Fill(table));
            DataTable = table;
            return RowCount > 0;
        }

        private static FbCommand Command(string sp, ListDictionary parameters, CommandType commandType)
        {
            var cmd = new FbCommand(sp) { CommandType = commandType };
            if (parameters != null)
                foreach (DictionaryEntry e in parameters)
                    if (e.Key is FbParameter p) { p.Value = ToDb(e.Value); cmd.Parameters.Add(p); }
                    else cmd.Parameters.Add(e.Key.ToString(), ToDb(e.Value));
            return cmd;
        }

        private T Run<T>(FbCommand cmd, Func<FbCommand, T> action)
        {
            var tx = TransactionMgr.ThreadTransactionMgr().Active;
            if (tx != null) { cmd.Connection = tx.Connection; cmd.Transaction = tx; return action(cmd); }
            using (var conn = new FbConnection(ConnectionString))
            {
                conn.Open();
                cmd.Connection = conn;
                return action(cmd);
            }
        }

        internal static object ToDb(object value) =>
            value == null ? DBNull.Value : value is Enum ? Convert.ToInt32(value) : value is bool b ? (object)(short)(b ? 1 : 0) : value;

        internal string Quote(string name) => QuoteNames && Regex.IsMatch(name, @"^[\w$]+$") ? "\"" + name + "\"" : name;

        // ---- saving ----
        public virtual void Save()
        {
            if (!CanSave) throw new InvalidOperationException("Cannot call Save() after Query.AddResultColumn()");
            if (_table == null) return;
            var current = DataRow;
            var txMgr = TransactionMgr.ThreadTransactionMgr();
            try
            {
                txMgr.BeginTransaction();
                var tx = txMgr.Enlist(ConnectionString);
                foreach (DataRow row in _table.Rows.Cast<DataRow>().ToList())
                {
                    if (row.RowState == DataRowState.Unchanged || row.RowState == DataRowState.Detached) continue;
                    DataRow = row;
                    // Each branch reads DataRow, so it is pointed at the row first; a null
                    // command, such as an update with no changed column, runs nothing, yet the
                    // AcceptChanges after commit still marks that row Unchanged.
                    var cmd = (FbCommand)(row.RowState == DataRowState.Added ? GetInsertCommand()
                        : row.RowState == DataRowState.Modified ? GetUpdateCommand() : GetDeleteCommand());
                    if (cmd != null) Execute(cmd, row, tx);
                }
                txMgr.CommitTransaction();
            }
            catch
            {
                txMgr.RollbackTransaction();
                DataRow = current;
                throw;
            }
            _table.AcceptChanges();
            if (current != null) DataRow = current; else Rewind();
        }

        private static void Execute(FbCommand cmd, DataRow row, FbTransaction tx)
        {
            cmd.Connection = tx.Connection;
            cmd.Transaction = tx;
            cmd.CommandText = cmd.CommandText.Trim().TrimEnd(';');
            foreach (FbParameter p in cmd.Parameters)
                if (p.Direction != ParameterDirection.Output && !string.IsNullOrEmpty(p.SourceColumn))
                    p.Value = ToDb(row[p.SourceColumn, row.HasVersion(p.SourceVersion) ? p.SourceVersion : DataRowVersion.Original]);
            // Text without RETURNING runs as a non-query and only non-input parameters flow back;
            // with RETURNING, the first result row is copied by field name, and Store skips
            // read-only and expression columns.
            if (cmd.CommandText.IndexOf("RETURNING", StringComparison.OrdinalIgnoreCase) < 0)
            {
                cmd.ExecuteNonQuery();
                foreach (FbParameter p in cmd.Parameters)
                    if (p.Direction != ParameterDirection.Input && !string.IsNullOrEmpty(p.SourceColumn)) Store(row, p.SourceColumn, p.Value);
                return;
            }
            using (var reader = cmd.ExecuteReader())
                if (reader.Read())
                    for (int i = 0; i < reader.FieldCount; i++) Store(row, reader.GetName(i), reader.GetValue(i));
        }

        private static void Store(DataRow row, string column, object value)
        {
            var col = row.Table.Columns[column];
            if (col != null && !col.ReadOnly && col.Expression == "") row[col] = value ?? DBNull.Value;
        }

        /// <summary>Table columns (computed ones left out), blob columns, primary key; read once per database and table.</summary>
        private Tuple<string[], string[]> TableMeta(FbTransaction tx, out string[] blobs)
        {
            // The key joins database, server and table name, and the static cache is never
            // cleared, so the system tables are read once per process for each table, and a column
            // added later stays unseen until the process restarts.
            var meta = Meta.GetOrAdd(tx.Connection.Database + "|" + tx.Connection.DataSource + "|" + QuerySource, _ =>
            {
                var cmd = new FbCommand(@"SELECT TRIM(r.RDB$FIELD_NAME), f.RDB$FIELD_TYPE FROM RDB$RELATION_FIELDS r
                    JOIN RDB$FIELDS f ON f.RDB$FIELD_NAME = r.RDB$FIELD_SOURCE WHERE r.RDB$RELATION_NAME = @t AND f.RDB$COMPUTED_BLR IS NULL
                    ORDER BY r.RDB$FIELD_POSITION", tx.Connection, tx);
                cmd.Parameters.Add("@t", QuerySource);
                var cols = new List<string>();
                // A leading "*" marks a column that the query reports as blob; the list keeps
                // field-position order.
                using (var r = cmd.ExecuteReader()) while (r.Read()) cols.Add((Convert.ToInt32(r[1]) == 261 ? "*" : "") + r.GetString(0));
                cmd.CommandText = @"SELECT TRIM(s.RDB$FIELD_NAME) FROM RDB$RELATION_CONSTRAINTS c JOIN RDB$INDEX_SEGMENTS s
                    ON s.RDB$INDEX_NAME = c.RDB$INDEX_NAME WHERE c.RDB$RELATION_NAME = @t AND c.RDB$CONSTRAINT_TYPE = 'PRIMARY KEY'";
                var keys = new List<string>();
                using (var r = cmd.ExecuteReader()) while (r.Read()) keys.Add(r.GetString(0));
                return Tuple.Create(cols.ToArray(), keys.ToArray());
            });
            blobs = meta.Item1.Where(c => c[0] == '*').Select(c => c.Substring(1)).ToArray();
            // Columns that the loaded DataTable lacks are dropped, so a row loaded with fewer
            // columns saves only those; the key list is not filtered, and AutoCommand checks it
            // instead.
            return Tuple.Create(meta.Item1.Select(c => c.TrimStart('*')).Where(c => DataRow.Table.Columns.Contains(c)).ToArray(), meta.Item2);
        }

        /// <summary>
        /// dOOdads takes save commands from the generated entity; here each default builds its SQL
        /// from table metadata read on the transaction enlisted for ConnectionString, and the
        /// lambda adds its parameters to cmd as it writes the text.
        /// </summary>
        private FbCommand AutoCommand(Func<string[], string[], string[], FbCommand, string> text)
        {
            var tx = TransactionMgr.ThreadTransactionMgr().Enlist(ConnectionString);
            var meta = TableMeta(tx, out string[] blobs);
            // A table with no primary key, or one loaded without its key columns, cannot use any
            // default command, inserts included.
            if (meta.Item2.Length == 0 || !meta.Item2.All(k => DataRow.Table.Columns.Contains(k)))
                throw new InvalidOperationException("Cannot save " + QuerySource + ": no primary key among the loaded columns");
            var cmd = new FbCommand();
            cmd.CommandText = text(meta.Item1, meta.Item2, blobs, cmd);
            return cmd.CommandText == "" ? null : cmd;
        }

        private static string Param(FbCommand cmd, string column, DataRowVersion version)
        {
            // Names follow the parameter count, so in an update the SET values come before the
            // key: UPDATE "T" SET "A" = @p0, "B" = @p1 WHERE "ID" = @p2, with the key bound to the
            // row's Original value.
            var p = cmd.Parameters.Add("@p" + cmd.Parameters.Count, (object)null);
            p.SourceColumn = column;
            p.SourceVersion = version;
            return p.ParameterName;
        }

        private string KeyFilter(string[] keys, FbCommand cmd) =>
            " WHERE " + string.Join(" AND ", keys.Select(k => Quote(k) + " = " + Param(cmd, k, DataRowVersion.Original)));

        protected virtual IDbCommand GetInsertCommand() => AutoCommand((cols, keys, blobs, cmd) =>
        {
            var set = cols.Where(c => !DataRow.IsNull(c)).ToList();
            // When every loaded column is null, the insert falls back to DEFAULT VALUES; RETURNING
            // names only loaded non-blob columns.
            return "INSERT INTO " + Quote(QuerySource) + (set.Count == 0 ? " DEFAULT VALUES" : " (" + string.Join(", ", set.Select(Quote))
                + ") VALUES (" + string.Join(", ", set.Select(c => Param(cmd, c, DataRowVersion.Current))) + ")")
                + " RETURNING " + string.Join(", ", cols.Except(blobs).Select(Quote));
        });

        protected virtual IDbCommand GetUpdateCommand() => AutoCommand((cols, keys, blobs, cmd) =>
        {
            // Same compares byte arrays by content, so a blob reassigned with equal bytes is left
            // out; when nothing differs, the empty text makes AutoCommand return null.
            var set = cols.Where(c => !Same(DataRow[c, DataRowVersion.Original], DataRow[c])).ToList();
            return set.Count == 0 ? "" : "UPDATE " + Quote(QuerySource) + " SET "
                + string.Join(", ", set.Select(c => Quote(c) + " = " + Param(cmd, c, DataRowVersion.Current))) + KeyFilter(keys, cmd);
        });

        protected virtual IDbCommand GetDeleteCommand() => AutoCommand((cols, keys, blobs, cmd) => "DELETE FROM " + Quote(QuerySource) + KeyFilter(keys, cmd));

        private static bool Same(object a, object b) => a is byte[] x && b is byte[] y ? x.SequenceEqual(y) : Equals(a, b);

        // ---- typed column access for the generated properties ----
        protected string Getstring(string c) => DataRow.IsNull(c) ? "" : Convert.ToString(DataRow[c]);
        protected int Getint(string c) => Convert.ToInt32(DataRow[c]);
        protected short Getshort(string c) => Convert.ToInt16(DataRow[c]);
        protected long Getlong(string c) => Convert.ToInt64(DataRow[c]);
        protected decimal Getdecimal(string c) => Convert.ToDecimal(DataRow[c]);
        protected double Getdouble(string c) => Convert.ToDouble(DataRow[c]);
        protected float Getfloat(string c) => Convert.ToSingle(DataRow[c]);
        protected bool Getbool(string c) => Convert.ToBoolean(DataRow[c]);
        protected byte Getbyte(string c) => Convert.ToByte(DataRow[c]);
        protected DateTime GetDateTime(string c) => Convert.ToDateTime(DataRow[c]);
        protected Guid GetGuid(string c) => DataRow[c] is Guid g ? g : new Guid(DataRow[c].ToString());
        protected byte[] GetByteArray(string c) => DataRow.IsNull(c) ? null : DataRow[c] as byte[] ?? Encoding.UTF8.GetBytes(DataRow[c].ToString());

        protected void Setstring(string c, string v) => SetColumn(c, v);
        protected void Setint(string c, int v) => SetColumn(c, v);
        protected void Setshort(string c, short v) => SetColumn(c, v);
        protected void Setlong(string c, long v) => SetColumn(c, v);
        protected void Setdecimal(string c, decimal v) => SetColumn(c, v);
        protected void Setdouble(string c, double v) => SetColumn(c, v);
        protected void Setfloat(string c, float v) => SetColumn(c, v);
        protected void Setbool(string c, bool v) => SetColumn(c, v);
        protected void Setbyte(string c, byte v) => SetColumn(c, v);
        protected void SetDateTime(string c, DateTime v) => SetColumn(c, v);
        protected void SetGuid(string c, Guid v) => SetColumn(c, v);
        protected void SetByteArray(string c, byte[] v) => SetColumn(c, v);

        private string AsString(string c, Func<string, IFormattable> get, string format = null) => DataRow.IsNull(c) ? "" : get(c).ToString(format, CultureInfo.CurrentCulture);
        protected string GetstringAsString(string c) => Getstring(c);
        protected string GetintAsString(string c) => AsString(c, x => Getint(x));
        protected string GetshortAsString(string c) => AsString(c, x => Getshort(x));
        protected string GetlongAsString(string c) => AsString(c, x => Getlong(x));
        protected string GetdecimalAsString(string c) => AsString(c, x => Getdecimal(x));
        protected string GetdoubleAsString(string c) => AsString(c, x => Getdouble(x));
        protected string GetfloatAsString(string c) => AsString(c, x => Getfloat(x));
        protected string GetbyteAsString(string c) => AsString(c, x => Getbyte(x));
        protected string GetDateTimeAsString(string c) => AsString(c, x => GetDateTime(x), StringFormat);
        protected string GetboolAsString(string c) => DataRow.IsNull(c) ? "" : Getbool(c).ToString();
        protected string GetGuidAsString(string c) => DataRow.IsNull(c) ? "" : GetGuid(c).ToString();
        protected string GetByteArrayAsString(string c) => DataRow.IsNull(c) ? "" : Encoding.UTF8.GetString(GetByteArray(c));

        protected string SetstringAsString(string c, string v) => v;
        protected int SetintAsString(string c, string v) => int.Parse(v, CultureInfo.CurrentCulture);
        protected short SetshortAsString(string c, string v) => short.Parse(v, CultureInfo.CurrentCulture);
        protected long SetlongAsString(string c, string v) => long.Parse(v, CultureInfo.CurrentCulture);
        protected decimal SetdecimalAsString(string c, string v) => decimal.Parse(v, CultureInfo.CurrentCulture);
        protected double SetdoubleAsString(string c, string v) => double.Parse(v, CultureInfo.CurrentCulture);
        protected float SetfloatAsString(string c, string v) => float.Parse(v, CultureInfo.CurrentCulture);
        protected byte SetbyteAsString(string c, string v) => byte.Parse(v, CultureInfo.CurrentCulture);
        protected DateTime SetDateTimeAsString(string c, string v) => DateTime.Parse(v, CultureInfo.CurrentCulture);
        protected bool SetboolAsString(string c, string v) => v == "1" || bool.Parse(v == "0" ? "false" : v);
        protected Guid SetGuidAsString(string c, string v) => new Guid(v);
        protected byte[] SetByteArrayAsString(string c, string v) => Encoding.UTF8.GetBytes(v);
    }

    public class FirebirdSqlEntity : BusinessEntity
    {
        /// <summary>3 (the default): identifiers in generated SQL are double-quoted, case kept.</summary>
        protected int Dialect { get; set; } = 3;
        internal override bool QuoteNames => Dialect >= 3;
    }
}
