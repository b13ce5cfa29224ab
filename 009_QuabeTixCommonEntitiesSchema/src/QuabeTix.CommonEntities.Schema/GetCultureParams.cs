/*
 * Request contract holding one filter expression over Culture records, with no base class.
 */
using System;
using System.Linq.Expressions;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    [DataContract]
    public class GetCultureParams
    {
        [DataMember]
        public Expression<Func<Culture, bool>> Expression { get; set; }
    }
}
