/*
 * Carries PaymentForm entries for an update, plus the members inherited from IdentityWorkParams.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    #region UpdatePaymentFormParams
    /// <summary>
    /// Paramatros de UpdatePaymentForm
    /// </summary>
    [DataContract]
    public class UpdatePaymentFormParams: IdentityWorkParams
    {
        /// <summary>
        /// Each PaymentForm brings its own MaxLength-annotated fields, and the list itself is null
        /// until assigned.
        /// </summary>
        [DataMember]
        public List<PaymentForm> PaymentForm { get; set; }
    }
    #endregion
}
