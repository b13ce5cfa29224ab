using LanvoDor.Common.Base.Schema.Parameters.Base;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
namespace QuabeTix.CommonEntities.Schema
{
    /// <summary>
    /// Delegation
    /// </summary>
    [DataContract()]
    public class DeleteDelegationParams : IdentityWorkParams
    {
        /// <summary>
        /// Collection of DelegationIds
        /// </summary>
        [DataMember()]
        public List<Guid> DelegationIds { get; set; }
    }
}
