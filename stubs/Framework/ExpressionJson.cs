// Stand-in for how the maker's LanvoDor.Common.Library.Public.JsonSerializer carries the predicates of the
// *Params (Expression<Func<T, bool>>) to the platform's REST services: a predicate travels as the Serialize.Linq
// stand-in's ExpressionNode (its C# text, captured values folded to constants) and is parsed back the same way.
using System;
using System.Linq.Expressions;
using Newtonsoft.Json;
using Serialize.Linq.Extensions;
using Serialize.Linq.Nodes;

namespace LanvoDor.Common.Library.Public
{
    internal class ExpressionJsonConverter : JsonConverter
    {
        public override bool CanConvert(Type objectType) => typeof(LambdaExpression).IsAssignableFrom(objectType);

        public override void WriteJson(JsonWriter writer, object value, Newtonsoft.Json.JsonSerializer serializer)
            => serializer.Serialize(writer, ((Expression)value).ToExpressionNode());

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, Newtonsoft.Json.JsonSerializer serializer)
        {
            var node = serializer.Deserialize<ExpressionNode>(reader);
            if (node == null) return null;
            Type parameterType = objectType.GetGenericArguments()[0].GetGenericArguments()[0]; // objectType: the declared Expression<Func<T, bool>>
            return typeof(ExpressionNodeExtensions).GetMethod(nameof(ExpressionNodeExtensions.ToBooleanExpression))
                .MakeGenericMethod(parameterType).Invoke(null, new object[] { node });
        }
    }
}
