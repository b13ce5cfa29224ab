namespace QuabeTix.CommonEntities.Schema
{
    using LanvoDor.Common.Base.Schema.Parameters.Base;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    /// <summary>
    /// Delegation list
    /// </summary>
    [DataContract()]
    public class CreateDelegationParams : IdentityWorkParams
    {
        /// <summary>
        /// Collection of Delegation
        /// </summary>
        [DataMember()]
        public List<Delegation> Delegation { get; set; }
    }
}
