/*
 * Response contract returning the TypeDeduction records as a list in one member.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    [DataContract]
    public class GetTypeDeductionResult
    {
        [DataMember]
        public List<TypeDeduction> TypeDeduction { get; set; }
    }
}
