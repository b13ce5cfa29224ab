/*
 * Request contract holding one predicate expression over TypeDay records, with no base class.
 */
using System;
using System.Linq.Expressions;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    [DataContract]
    public class GetTypeDayParams
    {
        [DataMember]
        public Expression<Func<TypeDay, bool>> predicate { get; set; }
    }
}
