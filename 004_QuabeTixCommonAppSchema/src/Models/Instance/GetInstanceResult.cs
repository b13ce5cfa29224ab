/*
 * Wraps the Instance records returned by an instance query.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class GetInstanceResult
    {
        [DataMember]
        public List<Instance> Instance { get; set; }
    }
}
