/*
 * Carries Delegation entries for an update, together with the members inherited from
 * IdentityWorkParams, as one data contract.
 */
using System.Collections.Generic;
using QuabeTix.CommonEntities.Schema;
using System.Runtime.Serialization;
using LanvoDor.Common.Base.Schema.Parameters.Base;

namespace QuabeTix.CommonEntities.Schema
{
    #region UpdateDelegationParams
    /// <summary>
    /// Paramatros de UpdateDelegation
    /// </summary>
    [DataContract]
    public class UpdateDelegationParams : IdentityWorkParams
    {
        /// <summary>
        /// This is the only member added here, and with no initializer it is null until a caller
        /// assigns it.
        /// </summary>
        [DataMember]
        public List<Delegation> Delegation { get; set; }
    }
    #endregion
}
