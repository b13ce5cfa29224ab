/*
 * Adds an instance restriction to a serialized LINQ filter. The JSON is deserialized into an
 * expression node and turned into a predicate on T. A second predicate, e => e.InstanceID ==
 * parameters.InstanceID, is then built. Both go to ExpressionLambda.Utility.And, and the combined
 * expression is serialized back to JSON for the caller.
 */
using LanvoDor.CommonApp.Schema;
using LanvoDor.Common.Library.Public;
using LanvoDor.Common.ManageException;
using Serialize.Linq.Extensions;
using Serialize.Linq.Nodes;
using System;
using System.Linq.Expressions;

namespace LanvoDor.CommonApp.Core
{
    public class InstanceIDFilter
    {
        public static string GetFilter<T>(string serializedExpression, QuabeTix.CommonApp.Schema.IInstanceIDParams parameters) where T : class, LanvoDor.CommonApp.Schema.IInstanceData<Guid>, new()
        {
            Expression<Func<T, bool>> localExpression = JsonSerializer.DeserializeObjectNewtonsoft<Serialize.Linq.Nodes.ExpressionNode>(serializedExpression).ToBooleanExpression<T>();
            var instanceId = parameters.InstanceID;
            Expression<Func<T, bool>> outerExpression, resultExpression;
            var parameter = Expression.Parameter(typeof(T), "e");
            // InstanceID is looked up on the IInstanceData<Guid> interface, which T is constrained
            // to implement, and compared with a Guid constant.
            outerExpression = Expression.Lambda<Func<T, bool>>(Expression.Equal(Expression.Property(parameter, typeof(IInstanceData<Guid>).GetProperty("InstanceID")), Expression.Constant(instanceId, typeof(Guid))), parameter);
            
            resultExpression = LanvoDor.Common.Library.Public.ExpressionLambda.Utility.And(localExpression, outerExpression);
            var node = resultExpression.ToExpressionNode();
            var json = JsonSerializer.SerializeObjectNewtonsoft<ExpressionNode>(node);
            return json;
        }
    }
}
