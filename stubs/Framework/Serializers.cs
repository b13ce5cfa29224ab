// Stand-in for the maker's LanvoDor.Common.Library.Public serializers (JsonSerializer, SerializerXml) and its
// ExpressionLambda helpers, not available anywhere: JSON through Newtonsoft.Json (predicates as in ExpressionJson.cs; every public
// property, [DataMember] or not, [IgnoreDataMember]/[JsonIgnore] left out), XML through XmlSerializer.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq.Expressions;
using System.Xml.Serialization;
using Newtonsoft.Json.Serialization;

namespace LanvoDor.Common.Library.Public
{
    public static class JsonSerializer
    {
        internal static readonly Newtonsoft.Json.JsonSerializerSettings settings = new Newtonsoft.Json.JsonSerializerSettings
            { Converters = { new ExpressionJsonConverter() }, ContractResolver = new PublicMembersResolver() };

        public static string SerializeObject<T>(this T obj) => Newtonsoft.Json.JsonConvert.SerializeObject(obj, settings);

        public static T DeserializeObject<T>(this string json) => Newtonsoft.Json.JsonConvert.DeserializeObject<T>(json, settings);

        public static string SerializeObjectNewtonsoft<T>(T obj) => Newtonsoft.Json.JsonConvert.SerializeObject(obj);

        public static T DeserializeObjectNewtonsoft<T>(string json) => Newtonsoft.Json.JsonConvert.DeserializeObject<T>(json);

        /// <summary>A [DataContract] type (its own or a base's) keeps its public members that have no [DataMember].</summary>
        private class PublicMembersResolver : DefaultContractResolver
        {
            protected override IList<JsonProperty> CreateProperties(Type type, Newtonsoft.Json.MemberSerialization memberSerialization)
                => base.CreateProperties(type, memberSerialization == Newtonsoft.Json.MemberSerialization.OptIn ? Newtonsoft.Json.MemberSerialization.OptOut : memberSerialization);
        }
    }

    public static class SerializerXml
    {
        public static string SerializeObject<T>(T obj)
        {
            using (var writer = new StringWriter())
            {
                new XmlSerializer(typeof(T)).Serialize(writer, obj);
                return writer.ToString();
            }
        }
    }
}

namespace LanvoDor.Common.Library.Public.ExpressionLambda
{
    public static class Utility
    {
        /// <summary>The conjunction of two predicates over the same parameter.</summary>
        public static Expression<Func<T, bool>> And<T>(this Expression<Func<T, bool>> left, Expression<Func<T, bool>> right)
        {
            if (left == null) return right;
            var body = new Rebind(right.Parameters[0], left.Parameters[0]).Visit(right.Body);
            return Expression.Lambda<Func<T, bool>>(Expression.AndAlso(left.Body, body), left.Parameters);
        }

        private class Rebind : ExpressionVisitor
        {
            private readonly ParameterExpression from, to;

            public Rebind(ParameterExpression from, ParameterExpression to) { this.from = from; this.to = to; }

            protected override Expression VisitParameter(ParameterExpression node) => node == from ? to : node;
        }
    }
}
