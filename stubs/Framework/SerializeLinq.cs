// Stand-in for the library Serialize.Linq (not served by NuGet here): an ExpressionNode carries a predicate as the C#
// text of its body and the name of its parameter; ToBooleanExpression parses it back with DynamicExpresso.
using System;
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
    }
}
