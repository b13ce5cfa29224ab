/*
 * Request contract for creating payment methods; the PaymentMethod list is serialized with the
 * inherited IdentityWorkParams members.
 */
using System.Collections.Generic;




using System.Runtime.Serialization;

using LanvoDor.Common.Base.Schema.Parameters.Base;



namespace QuabeTix.CommonEntities.Schema

{
    [DataContract()]

    public class CreatePaymentMethodParams : IdentityWorkParams

    {

        [DataMember()]

        public List<PaymentMethod> PaymentMethod { get; set; }
    }
}
