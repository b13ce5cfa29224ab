/*
 * Response contract returning the PaymentPeriod records as a list in one member.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    [DataContract]
    public class GetPaymentPeriodResult
    {
        [DataMember]
        public List<PaymentPeriod> PaymentPeriod { get; set; }
    }
}
