/*
 * Request contract for creating payment forms; the PaymentForm list is serialized with the
 * inherited IdentityWorkParams members.
 */
using System.Collections.Generic;




using System.Runtime.Serialization;

using LanvoDor.Common.Base.Schema.Parameters.Base;



namespace QuabeTix.CommonEntities.Schema

{
    [DataContract()]

    public class CreatePaymentFormParams : IdentityWorkParams

    {

        [DataMember()]

        public List<PaymentForm> PaymentForm { get; set; }
    }
}
