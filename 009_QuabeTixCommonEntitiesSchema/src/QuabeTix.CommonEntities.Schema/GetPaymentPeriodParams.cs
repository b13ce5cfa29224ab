/*
 * Request contract holding one predicate expression over PaymentPeriod records, with no base
 * class.
 */
using System;
using System.Linq.Expressions;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    [DataContract]
    public class GetPaymentPeriodParams
    {
        [DataMember]
        public Expression<Func<PaymentPeriod, bool>> predicate { get; set; }
    }
}
