// Stand-in for the SqlSugar ORM (not served by the package registry): a small working
// replacement written from this project's call sites, handing on to MySqlConnector.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using MySqlConnector;

namespace SqlSugar
{
    /// <summary>Turns lambda bodies into MySQL text. Parts that use a lambda parameter become SQL (columns,
    /// operators, LIKE, IN, ...); every part without one is evaluated in .NET and sent as a parameter.</summary>
    internal class SqlTranslator
    {
        public readonly List<MySqlParameter> Pars = new List<MySqlParameter>();
        private readonly Dictionary<ParameterExpression, string> aliases = new Dictionary<ParameterExpression, string>();

        public string Param(object value)
        {
            if (value != null && value.GetType().IsEnum) value = Convert.ChangeType(value, Enum.GetUnderlyingType(value.GetType()));
            string name = "@p" + Pars.Count;
            Pars.Add(new MySqlParameter(name, value ?? DBNull.Value));
            return name;
        }

        /// <summary>Lambda parameter i stands for the table aliased aliasOf(i); a null alias leaves columns unqualified.</summary>
        public void Bind(LambdaExpression lambda, Func<int, string> aliasOf)
        {
            for (int i = 0; i < lambda.Parameters.Count; i++) aliases[lambda.Parameters[i]] = aliasOf(i);
        }

        /// <summary>A predicate on a single table, with unqualified columns (UPDATE/DELETE).</summary>
        public string Where(LambdaExpression lambda)
        {
            Bind(lambda, i => null);
            return Sql(lambda.Body, true);
        }

        /// <summary>SQL of e; cond marks a position that needs a condition (bool columns become col = 1).</summary>
        public string Sql(Expression e, bool cond = false)
        {
            if (!UsesParameter(e))
            {
                object value = Evaluate(e);
                if (cond && value is bool b) return b ? "(1=1)" : "(1=0)";
                return Param(value);
            }
            switch (e)
            {
                case UnaryExpression u when u.NodeType == ExpressionType.Convert || u.NodeType == ExpressionType.ConvertChecked
                                         || u.NodeType == ExpressionType.TypeAs || u.NodeType == ExpressionType.Quote:
                    return Sql(u.Operand, cond);
                case UnaryExpression u when u.NodeType == ExpressionType.Not:
                    return $"(NOT {Sql(u.Operand, true)})";
                case UnaryExpression u when u.NodeType == ExpressionType.Negate:
                    return $"(-{Sql(u.Operand)})";
                case BinaryExpression b:
                    return Binary(b);
                case ConditionalExpression c:
                    return $"(CASE WHEN {Sql(c.Test, true)} THEN {Sql(c.IfTrue, cond)} ELSE {Sql(c.IfFalse, cond)} END)";
                case MemberExpression m:
                    return Member(m, cond);
                case MethodCallExpression call:
                    return Call(call);
            }
            throw new NotSupportedException("SqlSugar stand-in cannot translate: " + e);
        }

        private string Binary(BinaryExpression b)
        {
            string op;
            switch (b.NodeType)
            {
                case ExpressionType.AndAlso: return $"({Sql(b.Left, true)} AND {Sql(b.Right, true)})";
                case ExpressionType.OrElse: return $"({Sql(b.Left, true)} OR {Sql(b.Right, true)})";
                case ExpressionType.Coalesce: return $"IFNULL({Sql(b.Left)}, {Sql(b.Right)})";
                case ExpressionType.Equal:
                case ExpressionType.NotEqual:
                    bool eq = b.NodeType == ExpressionType.Equal;
                    var other = IsNull(b.Right) ? b.Left : IsNull(b.Left) ? b.Right : null;
                    if (other != null) return $"({Sql(other)} {(eq ? "IS NULL" : "IS NOT NULL")})";
                    op = eq ? "=" : "<>";
                    break;
                case ExpressionType.LessThan: op = "<"; break;
                case ExpressionType.LessThanOrEqual: op = "<="; break;
                case ExpressionType.GreaterThan: op = ">"; break;
                case ExpressionType.GreaterThanOrEqual: op = ">="; break;
                case ExpressionType.Add:
                    if (b.Type == typeof(string)) return $"CONCAT({Sql(b.Left)}, {Sql(b.Right)})";
                    op = "+"; break;
                case ExpressionType.Subtract: op = "-"; break;
                case ExpressionType.Multiply: op = "*"; break;
                case ExpressionType.Divide: op = "/"; break;
                case ExpressionType.Modulo: op = "%"; break;
                default: throw new NotSupportedException("SqlSugar stand-in cannot translate: " + b);
            }
            return $"({Sql(b.Left)} {op} {Sql(b.Right)})";
        }

        /// <summary>A parameter-free side that is null, e.g. p.weekValues == null or == someNullVariable.</summary>
        private bool IsNull(Expression e)
        {
            return !UsesParameter(e) && Evaluate(e) == null;
        }

        private string Member(MemberExpression m, bool cond)
        {
            if (m.Expression is ParameterExpression p && aliases.TryGetValue(p, out string alias))
            {
                string col = (alias == null ? "" : SqlSugar.Sql.Quote(alias) + ".") + SqlSugar.Sql.Quote(SqlSugar.Sql.ColumnOf(m.Member));
                bool isBool = m.Type == typeof(bool) || m.Type == typeof(bool?);
                return cond && isBool ? $"({col} = 1)" : col;
            }
            if (m.Expression != null && Nullable.GetUnderlyingType(m.Expression.Type) != null)
            {
                if (m.Member.Name == "Value") return Sql(m.Expression, cond);
                if (m.Member.Name == "HasValue") return $"({Sql(m.Expression)} IS NOT NULL)";
            }
            throw new NotSupportedException("SqlSugar stand-in cannot translate: " + m);
        }

        private string Call(MethodCallExpression call)
        {
            var obj = call.Object;
            var args = call.Arguments;
            // Only the method calls below are translated, and any other call throws
            // NotSupportedException. SqlSugar itself also turns calls such as string StartsWith or
            // EndsWith into LIKE.
            switch (call.Method.Name)
            {
                case "Contains" when obj != null && obj.Type == typeof(string):
                    return $"({Sql(obj)} LIKE CONCAT('%', {Sql(args[0])}, '%'))";
                case "Contains" when obj != null && args.Count == 1 && !UsesParameter(obj):
                    return In((IEnumerable)Evaluate(obj), args[0]);
                case "Contains" when obj == null && args.Count == 2 && !UsesParameter(args[0]):
                    return In((IEnumerable)Evaluate(args[0]), args[1]);
                case "Equals" when obj != null && args.Count == 1:
                    return $"({Sql(obj)} = {Sql(args[0])})";
                case "Trim" when obj != null && args.Count == 0:
                    return $"TRIM({Sql(obj)})";
                case "ToString" when obj != null && args.Count == 0:
                case "ToString" when call.Method.DeclaringType == typeof(Convert) && args.Count == 1:
                    return $"CAST({Sql(obj ?? args[0])} AS CHAR)";
                case "ToInt32" when call.Method.DeclaringType == typeof(Convert) && args.Count == 1:
                case "ToInt64" when call.Method.DeclaringType == typeof(Convert) && args.Count == 1:
                    return $"CAST({Sql(args[0])} AS SIGNED)";
            }
            throw new NotSupportedException("SqlSugar stand-in cannot translate: " + call);
        }

        /// <summary>col IN (@p0, @p1, ...); an empty list matches nothing, so NOT over it matches everything.</summary>
        private string In(IEnumerable values, Expression column)
        {
            var names = (values ?? new object[0]).Cast<object>().Select(Param).ToList();
            return names.Count == 0 ? "(1=0)" : $"({Sql(column)} IN ({string.Join(", ", names)}))";
        }

        private bool UsesParameter(Expression e)
        {
            var finder = new ParameterFinder(aliases);
            finder.Visit(e);
            return finder.Found;
        }

        /// <summary>Value of a parameter-free subtree: constants and member chains by reflection, anything
        /// else (method calls, DateTime.Now arithmetic, indexers, ...) by compiling it.</summary>
        public static object Evaluate(Expression e)
        {
            switch (e)
            {
                case ConstantExpression c:
                    return c.Value;
                case MemberExpression m when m.Member is FieldInfo f:
                    return f.GetValue(m.Expression == null ? null : Evaluate(m.Expression));
                case MemberExpression m when m.Member is PropertyInfo p && (m.Expression == null || !m.Expression.Type.IsValueType):
                    return p.GetValue(m.Expression == null ? null : Evaluate(m.Expression));
            }
            return Expression.Lambda<Func<object>>(Expression.Convert(e, typeof(object))).Compile()();
        }

        private class ParameterFinder : ExpressionVisitor
        {
            private readonly Dictionary<ParameterExpression, string> aliases;
            public bool Found;
            public ParameterFinder(Dictionary<ParameterExpression, string> aliases) { this.aliases = aliases; }

            protected override Expression VisitParameter(ParameterExpression node)
            {
                if (aliases.ContainsKey(node)) Found = true;
                return node;
            }
        }
    }

    /// <summary>Builds a predicate piece by piece; ToExpression of an empty builder is "true".</summary>
    public static class Expressionable
    {
        public static Expressionable<T> Create<T>() { return new Expressionable<T>(); }
        public static Expressionable<T, T2> Create<T, T2>() { return new Expressionable<T, T2>(); }
        public static Expressionable<T, T2, T3> Create<T, T2, T3>() { return new Expressionable<T, T2, T3>(); }
        public static Expressionable<T, T2, T3, T4> Create<T, T2, T3, T4>() { return new Expressionable<T, T2, T3, T4>(); }
        public static Expressionable<T, T2, T3, T4, T5> Create<T, T2, T3, T4, T5>() { return new Expressionable<T, T2, T3, T4, T5>(); }
        public static Expressionable<T, T2, T3, T4, T5, T6> Create<T, T2, T3, T4, T5, T6>() { return new Expressionable<T, T2, T3, T4, T5, T6>(); }

        /// <summary>(left AND/OR right) over left's parameters: right's parameters are replaced by position,
        /// since the parts are written with different names (a, p, it).</summary>
        internal static Expression<F> Join<F>(Expression<F> left, Expression<F> right, bool and)
        {
            if (left == null) return right;
            var map = right.Parameters.Select((p, i) => new { p, i }).ToDictionary(x => x.p, x => left.Parameters[x.i]);
            var body = new Rebinder(map).Visit(right.Body);
            return Expression.Lambda<F>(and ? Expression.AndAlso(left.Body, body) : Expression.OrElse(left.Body, body), left.Parameters);
        }

        internal static Expression<F> True<F>(Expression<F> exp)
        {
            if (exp != null) return exp;
            var types = typeof(F).GetGenericArguments();
            var pars = types.Take(types.Length - 1).Select(t => Expression.Parameter(t, "it"));
            return Expression.Lambda<F>(Expression.Constant(true), pars);
        }

        private class Rebinder : ExpressionVisitor
        {
            private readonly Dictionary<ParameterExpression, ParameterExpression> map;
            public Rebinder(Dictionary<ParameterExpression, ParameterExpression> map) { this.map = map; }

            protected override Expression VisitParameter(ParameterExpression node)
            {
                return map.TryGetValue(node, out var to) ? to : node;
            }
        }
    }

    /// <summary>
    /// Only And, Or and ToExpression are offered. SqlSugar's Expressionable also has AndIF and
    /// OrIF, which add their part only when a given condition is true.
    /// </summary>
    public class Expressionable<T>
    {
        private Expression<Func<T, bool>> exp;
        public Expressionable<T> And(Expression<Func<T, bool>> e) { exp = Expressionable.Join(exp, e, true); return this; }
        public Expressionable<T> Or(Expression<Func<T, bool>> e) { exp = Expressionable.Join(exp, e, false); return this; }
        public Expression<Func<T, bool>> ToExpression() { return Expressionable.True(exp); }
    }

    public class Expressionable<T, T2>
    {
        private Expression<Func<T, T2, bool>> exp;
        public Expressionable<T, T2> And(Expression<Func<T, T2, bool>> e) { exp = Expressionable.Join(exp, e, true); return this; }
        public Expressionable<T, T2> Or(Expression<Func<T, T2, bool>> e) { exp = Expressionable.Join(exp, e, false); return this; }
        public Expression<Func<T, T2, bool>> ToExpression() { return Expressionable.True(exp); }
    }

    public class Expressionable<T, T2, T3>
    {
        private Expression<Func<T, T2, T3, bool>> exp;
        public Expressionable<T, T2, T3> And(Expression<Func<T, T2, T3, bool>> e) { exp = Expressionable.Join(exp, e, true); return this; }
        public Expressionable<T, T2, T3> Or(Expression<Func<T, T2, T3, bool>> e) { exp = Expressionable.Join(exp, e, false); return this; }
        public Expression<Func<T, T2, T3, bool>> ToExpression() { return Expressionable.True(exp); }
    }

    public class Expressionable<T, T2, T3, T4>
    {
        private Expression<Func<T, T2, T3, T4, bool>> exp;
        public Expressionable<T, T2, T3, T4> And(Expression<Func<T, T2, T3, T4, bool>> e) { exp = Expressionable.Join(exp, e, true); return this; }
        public Expressionable<T, T2, T3, T4> Or(Expression<Func<T, T2, T3, T4, bool>> e) { exp = Expressionable.Join(exp, e, false); return this; }
        public Expression<Func<T, T2, T3, T4, bool>> ToExpression() { return Expressionable.True(exp); }
    }

    public class Expressionable<T, T2, T3, T4, T5>
    {
        private Expression<Func<T, T2, T3, T4, T5, bool>> exp;
        public Expressionable<T, T2, T3, T4, T5> And(Expression<Func<T, T2, T3, T4, T5, bool>> e) { exp = Expressionable.Join(exp, e, true); return this; }
        public Expressionable<T, T2, T3, T4, T5> Or(Expression<Func<T, T2, T3, T4, T5, bool>> e) { exp = Expressionable.Join(exp, e, false); return this; }
        public Expression<Func<T, T2, T3, T4, T5, bool>> ToExpression() { return Expressionable.True(exp); }
    }

    public class Expressionable<T, T2, T3, T4, T5, T6>
    {
        private Expression<Func<T, T2, T3, T4, T5, T6, bool>> exp;
        public Expressionable<T, T2, T3, T4, T5, T6> And(Expression<Func<T, T2, T3, T4, T5, T6, bool>> e) { exp = Expressionable.Join(exp, e, true); return this; }
        public Expressionable<T, T2, T3, T4, T5, T6> Or(Expression<Func<T, T2, T3, T4, T5, T6, bool>> e) { exp = Expressionable.Join(exp, e, false); return this; }
        public Expression<Func<T, T2, T3, T4, T5, T6, bool>> ToExpression() { return Expressionable.True(exp); }
    }
}
