/*
 * Request contract holding one predicate expression over TypePerception records, with no base
 * class.
 */
using System;
using System.Linq.Expressions;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    [DataContract]
    public class GetTypePerceptionParams
    {
        [DataMember]
        public Expression<Func<TypePerception, bool>> predicate { get; set; }
    }
}
