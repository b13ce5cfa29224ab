/*
 * Adds nothing to GetElasticScaleLocationResult and reuses that base's members unchanged.
 */
using Newtonsoft.Json;

namespace QuabeTix.CommonApp.Schema
{
    [JsonObject]
    public class CreateElasticScaleResult : GetElasticScaleLocationResult
    {

    }
}
