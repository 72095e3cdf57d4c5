// Stand-in for MyGeneration dOOdads (not served by any registry), written from its callers' use: see BusinessEntity.cs.
using System.Data;

namespace MyGeneration.dOOdads
{
    public class WhereParameter
    {
        public enum Operand { Equal = 1, NotEqual, GreaterThan, GreaterThanOrEqual, LessThan, LessThanOrEqual, Like, IsNull, IsNotNull, Between, In, NotIn, NotLike }
        public enum Conj { And = 1, Or, UseDefault }
        public enum Dir { ASC = 1, DESC }

        private object _value, _begin, _end;
        private Operand _operator = Operand.Equal;

        public WhereParameter(string column, IDataParameter param) { Column = column; Param = param; }

        public string Column { get; }
        public IDataParameter Param { get; }
        public bool IsDirty { get; private set; }
        public Conj Conjuction { get; set; } = Conj.UseDefault;
        public object Value { get => _value; set { _value = value; IsDirty = true; } }
        public Operand Operator { get => _operator; set { _operator = value; IsDirty = true; } }
        public object BetweenBeginValue { get => _begin; set { _begin = value; IsDirty = true; } }
        public object BetweenEndValue { get => _end; set { _end = value; IsDirty = true; } }
    }
}
