/*
 * Carries PaymentMethod entries for an update, plus the members inherited from IdentityWorkParams.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    #region UpdatePaymentMethodParams
    /// <summary>
    /// Parámetros UpdatePaymentMethod
    /// </summary>
    [DataContract]
    public class UpdatePaymentMethodParams: IdentityWorkParams
    {
        /// <summary>
        /// Each PaymentMethod holds a Code annotated to at most 8 characters, and the list is null
        /// until assigned.
        /// </summary>
        [DataMember]
        public List<PaymentMethod> PaymentMethod { get; set; }
    }
    #endregion
}
