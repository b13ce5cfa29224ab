/*
 * Returns entities packed into one serialized string, alongside the AssemblyTypeName string that
 * names their type.
 */
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class GetTagRelatedEntityByIdResult
    {
        [DataMember]
        public string AssemblyTypeName { get; set; }
        [DataMember]
        public string SerializedEntities { get; set; }
    }
}
