/*
 * Reply naming the server and database for an elastic-scale lookup. It is built by the
 * two-argument constructor or filled by Json.NET, which requires both values to be present and
 * non-null.
 */
using Newtonsoft.Json;

namespace QuabeTix.CommonApp.Schema
{
    [JsonObject]
    public class GetElasticScaleLocationResult
    {
        /// <summary>
        /// Leaves both properties null until a deserializer or caller sets them.
        /// </summary>
        public GetElasticScaleLocationResult()
        {

        }

        public GetElasticScaleLocationResult(string server, string database)
        {
            this.Server = server;
            this.Database = database;
        }

        [JsonProperty(Required = Required.Always)]
        public string Server { get; set; }

        [JsonProperty(Required = Required.Always)]
        public string Database { get; set; }
    }
}
