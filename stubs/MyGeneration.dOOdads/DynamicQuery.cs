// Stand-in for MyGeneration dOOdads (not served by any registry), written from its callers' use: see BusinessEntity.cs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using FirebirdSql.Data.FirebirdClient;

namespace MyGeneration.dOOdads
{
    /// <summary>Builds SELECT [FIRST n] [DISTINCT] cols FROM "QuerySource" [WHERE …] [ORDER BY …] from the
    /// where list (parameters in first-access order, "(", ")", conjunctions) and loads it into the entity.</summary>
    public class DynamicQuery
    {
        private readonly BusinessEntity _entity;
        private readonly ArrayList _where = new ArrayList();
        private readonly List<string> _results = new List<string>(), _orderBy = new List<string>();

        /// <summary>
        /// dOOdads gives each database its own DynamicQuery subclass; this single class writes
        /// Firebird SQL only, using FIRST for Top and Fb parameters for values.
        /// </summary>
        public DynamicQuery(BusinessEntity entity) { _entity = entity; }

        public int Top { get; set; } = -1;
        public bool Distinct { get; set; }
        public int ParameterCount => _where.Count;
        public string LastQuery { get; private set; }

        public void AddWhereParameter(WhereParameter wItem) => _where.Add(wItem);
        public void AddConjunction(WhereParameter.Conj conjunction) => _where.Add(conjunction == WhereParameter.Conj.Or ? " OR " : " AND ");
        public void OpenParenthesis() => _where.Add("(");
        public void CloseParenthesis() => _where.Add(")");
        public void FlushWhereParameters() { _where.Clear(); _orderBy.Clear(); }

        public virtual void AddResultColumn(string column) { _results.Add(Quote(column)); _entity.CanSave = false; }
        public void ResultColumnsClear() => _results.Clear();
        public virtual void AddOrderBy(string column, WhereParameter.Dir direction) => _orderBy.Add(Quote(column) + (direction == WhereParameter.Dir.DESC ? " DESC" : ""));

        public bool Load() => Load(null);

        public bool Load(string conjunction)
        {
            var cmd = new FbCommand();
            LastQuery = cmd.CommandText = GenerateSQL(cmd, conjunction ?? " AND ");
            _entity.CanSave = _results.Count == 0;
            return _entity.Fill(cmd);
        }

        public string GenerateSQL(FbCommand cmd, string conjunction)
        {
            var sql = new StringBuilder("SELECT ");
            if (Top >= 0) sql.Append("FIRST ").Append(Top).Append(' ');
            if (Distinct) sql.Append("DISTINCT ");
            sql.Append(_results.Count > 0 ? string.Join(", ", _results) : "*").Append(" FROM ").Append(Quote(_entity.QuerySource));
            string where = WhereText(cmd, conjunction);
            if (where.Length > 0) sql.Append(" WHERE ").Append(where);
            if (_orderBy.Count > 0) sql.Append(" ORDER BY ").Append(string.Join(", ", _orderBy));
            return sql.ToString();
        }

        private string WhereText(FbCommand cmd, string conjunction)
        {
            var t = new List<string>();
            bool Open() => t.Count == 0 || t[t.Count - 1] == "(" || IsConj(t[t.Count - 1]);
            foreach (object item in _where)
            {
                if (item is WhereParameter w)
                {
                    if (!w.IsDirty) continue;
                    if (!Open()) t.Add(w.Conjuction == WhereParameter.Conj.UseDefault ? conjunction : w.Conjuction == WhereParameter.Conj.Or ? " OR " : " AND ");
                    t.Add(Condition(cmd, w));
                }
                else if ((string)item == ")")
                {
                    while (t.Count > 0 && IsConj(t[t.Count - 1])) t.RemoveAt(t.Count - 1);
                    if (t.Count > 0 && t[t.Count - 1] == "(") t.RemoveAt(t.Count - 1); else t.Add(")");
                }
                else if ((string)item == "(" || !Open()) t.Add((string)item);
            }
            while (t.Count > 0 && IsConj(t[t.Count - 1])) t.RemoveAt(t.Count - 1);
            return string.Concat(t);
        }

        private static bool IsConj(string s) => s == " AND " || s == " OR ";

        private string Condition(FbCommand cmd, WhereParameter w)
        {
            string col = Quote(w.Column);
            string P(object v)
            {
                string name = "@" + new string(w.Column.Where(char.IsLetterOrDigit).ToArray()) + cmd.Parameters.Count;
                cmd.Parameters.Add(new FbParameter(name, BusinessEntity.ToDb(v)));
                return name;
            }
            switch (w.Operator)
            {
                case WhereParameter.Operand.NotEqual: return col + " <> " + P(w.Value);
                case WhereParameter.Operand.GreaterThan: return col + " > " + P(w.Value);
                case WhereParameter.Operand.GreaterThanOrEqual: return col + " >= " + P(w.Value);
                case WhereParameter.Operand.LessThan: return col + " < " + P(w.Value);
                case WhereParameter.Operand.LessThanOrEqual: return col + " <= " + P(w.Value);
                case WhereParameter.Operand.Like: return col + " LIKE " + P(w.Value);
                case WhereParameter.Operand.NotLike: return col + " NOT LIKE " + P(w.Value);
                case WhereParameter.Operand.IsNull: return col + " IS NULL";
                case WhereParameter.Operand.IsNotNull: return col + " IS NOT NULL";
                case WhereParameter.Operand.Between: return col + " BETWEEN " + P(w.BetweenBeginValue) + " AND " + P(w.BetweenEndValue);
                case WhereParameter.Operand.In:
                case WhereParameter.Operand.NotIn:
                    var values = w.Value is string s ? s.Split(',').Select(v => (object)v.Trim()) : ((IEnumerable)w.Value).Cast<object>();
                    return col + (w.Operator == WhereParameter.Operand.NotIn ? " NOT IN (" : " IN (") + string.Join(", ", values.Select(P)) + ")";
                default: return col + " = " + P(w.Value);
            }
        }

        /// <summary>Dialect 3: a plain identifier is double-quoted (case kept); text with quotes, spaces or brackets is left as written.</summary>
        internal string Quote(string name) => _entity.Quote(name);
    }
}
