/*
 * Request contract holding one predicate expression over TypeDeduction records, with no base
 * class.
 */
using System;
using System.Linq.Expressions;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    [DataContract]
    public class GetTypeDeductionParams
    {
        [DataMember]
        public Expression<Func<TypeDeduction, bool>> predicate { get; set; }
    }
}
