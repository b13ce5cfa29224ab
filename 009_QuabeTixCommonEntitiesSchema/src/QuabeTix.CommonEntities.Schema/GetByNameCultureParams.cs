/*
 * Request contract carrying the name string used to look up a single Culture.
 */
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    [DataContract]

    public class GetByNameCultureParams
    {
        [DataMember]
        public string name { get; set; }
    }
}
