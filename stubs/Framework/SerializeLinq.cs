// Stand-in for the library Serialize.Linq (not served by NuGet here): an ExpressionNode carries a predicate as the C#
// text of its body and the name of its parameter; ToBooleanExpression parses it back with DynamicExpresso.
// ToExpressionNode first evaluates what does not depend on the parameter (captured values), then writes the C# text;
// a captured list (or array, whose Contains C# 14 binds to a span's) becomes an array of its literals; a captured value that has no C# literal (an object) is not supported.
using System;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using DynamicExpresso;
using Serialize.Linq.Nodes;

namespace Serialize.Linq.Nodes
{
    public class ExpressionNode
    {
        public string Parameter { get; set; }

        public string Body { get; set; }
    }
}

namespace Serialize.Linq.Extensions
{
    public static class ExpressionNodeExtensions
    {
        public static Expression<Func<T, bool>> ToBooleanExpression<T>(this ExpressionNode node)
            => new Interpreter().ParseAsExpression<Func<T, bool>>(node.Body, node.Parameter);

        public static ExpressionNode ToExpressionNode(this Expression expression)
        {
            // Only lambdas are accepted here: any other expression fails this cast with
            // InvalidCastException, whereas Serialize.Linq turns any expression into a node.
            var lambda = (LambdaExpression)expression;
            return new ExpressionNode { Parameter = lambda.Parameters[0].Name, Body = Write(new Evaluator(lambda.Parameters[0]).Visit(lambda.Body)) };
        }

        private static string Write(Expression e)
        {
            switch (e)
            {
                case ParameterExpression p: return p.Name;
                case ConstantExpression c: return Literal(c.Value);
                case MemberExpression m: return (m.Expression == null ? m.Member.DeclaringType.Name : Write(m.Expression)) + "." + m.Member.Name;
                case MethodCallExpression call when call.Type.IsByRefLike: return Write(call.Arguments[0]); // C# 14: an array's conversion to a span
                case MethodCallExpression call when call.Method.DeclaringType == typeof(MemoryExtensions): // an array's Contains: written as a list's
                    return Write(call.Arguments[0]) + "." + call.Method.Name + "(" + string.Join(", ", call.Arguments.Skip(1).Select(Write)) + ")";
                case MethodCallExpression call:
                    return (call.Object == null ? call.Method.DeclaringType.Name : Write(call.Object)) + "." + call.Method.Name
                        + "(" + string.Join(", ", call.Arguments.Select(Write)) + ")";
                case UnaryExpression u when u.NodeType == ExpressionType.Not: return "!(" + Write(u.Operand) + ")";
                case UnaryExpression u when u.NodeType == ExpressionType.Convert:
                    Type target = Nullable.GetUnderlyingType(u.Type) ?? u.Type;
                    return "((" + target.Name + (target != u.Type ? "?" : "") + ")" + Write(u.Operand) + ")";
                case BinaryExpression b when Operators.ContainsKey(b.NodeType):
                    return "(" + Write(b.Left) + " " + Operators[b.NodeType] + " " + Write(b.Right) + ")";
            }
            // Node kinds without a case above, such as conditional or object-creation expressions,
            // throw NotSupportedException in this stub, unlike Serialize.Linq, which has nodes for
            // them.
            throw new NotSupportedException("Expresión no soportada: " + e);
        }

        private static readonly System.Collections.Generic.Dictionary<ExpressionType, string> Operators = new System.Collections.Generic.Dictionary<ExpressionType, string>
        {
            { ExpressionType.Equal, "==" }, { ExpressionType.NotEqual, "!=" }, { ExpressionType.AndAlso, "&&" }, { ExpressionType.OrElse, "||" },
            { ExpressionType.GreaterThan, ">" }, { ExpressionType.GreaterThanOrEqual, ">=" }, { ExpressionType.LessThan, "<" },
            { ExpressionType.LessThanOrEqual, "<=" }, { ExpressionType.Add, "+" }, { ExpressionType.Subtract, "-" },
            { ExpressionType.Multiply, "*" }, { ExpressionType.Divide, "/" }, { ExpressionType.Modulo, "%" },
        };

        private static string Literal(object value)
        {
            switch (value)
            {
                case null: return "null";
                case string s: return Newtonsoft.Json.JsonConvert.ToString(s);
                case bool b: return b ? "true" : "false";
                case Guid g: return "Guid.Parse(\"" + g + "\")";
                case DateTime d: return "DateTime.FromBinary(" + d.ToBinary().ToString(CultureInfo.InvariantCulture) + "L)";
                case Enum en: return Convert.ToInt64(en).ToString(CultureInfo.InvariantCulture);
                case decimal m: return m.ToString(CultureInfo.InvariantCulture) + "m";
                case int _: case long _: case short _: case byte _: case double _:
                    return Convert.ToString(value, CultureInfo.InvariantCulture);
                case System.Collections.IEnumerable list:
                    Type item = list.GetType().IsArray ? list.GetType().GetElementType() : list.GetType().GetGenericArguments().Single();
                    return "new " + item.Name + "[] { " + string.Join(", ", list.Cast<object>().Select(Literal)) + " }";
            }
            throw new NotSupportedException("Valor no soportado en la expresión: " + value.GetType().Name);
        }

        /// <summary>Replaces each part that does not use the parameter by its value.</summary>
        private class Evaluator : ExpressionVisitor
        {
            private readonly ParameterExpression parameter;

            public Evaluator(ParameterExpression parameter) { this.parameter = parameter; }

            public override Expression Visit(Expression node)
            {
                if (node == null || node is ConstantExpression || node.Type.IsByRefLike || Uses(node)) return base.Visit(node);
                return Expression.Constant(Expression.Lambda(node).Compile().DynamicInvoke(), node.Type);
            }

            private bool Uses(Expression node)
            {
                var finder = new Finder(parameter);
                finder.Visit(node);
                return finder.Found;
            }
        }

        private class Finder : ExpressionVisitor
        {
            private readonly ParameterExpression parameter;

            public Finder(ParameterExpression parameter) { this.parameter = parameter; }

            public bool Found { get; private set; }

            protected override Expression VisitParameter(ParameterExpression node) { Found |= node == parameter; return node; }
        }
    }
}
