/*
 * Response contract returning the PaymentForm records as a list in one member.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    [DataContract]
    public class GetPaymentFormResult
    {
        [DataMember]
        public List<PaymentForm> PaymentForm { get; set; }
    }
}
