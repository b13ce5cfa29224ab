/*
 * Json.NET request model whose SubscriptionName and IdentityWork must both be present, or
 * deserialization fails.
 */
using Newtonsoft.Json;
using System;

namespace QuabeTix.CommonApp.Schema
{
    [JsonObject]
    public class DeleteElasticScaleParams
    {
        [JsonProperty(Required = Required.Always)]
        public string SubscriptionName { get; set; }

        [JsonProperty(Required = Required.Always)]
        public Guid IdentityWork { get; set; }
    }
}
