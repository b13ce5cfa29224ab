/*
 * Reports an entity's type name together with the list of its field names.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class GetEntityFieldsResult
    {
        [DataMember]
        public string TypeName { get; set; }

        [DataMember]
        public List<string> Fields { get; set; }
    }
}
