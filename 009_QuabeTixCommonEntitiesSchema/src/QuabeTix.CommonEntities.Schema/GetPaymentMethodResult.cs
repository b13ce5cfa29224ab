/*
 * Response contract returning the PaymentMethod records as a list in one member.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    [DataContract]
    public class GetPaymentMethodResult
    {
        [DataMember]
        public List<PaymentMethod> PaymentMethod { get; set; }
    }
}
