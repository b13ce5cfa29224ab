namespace QuabeTix.CommonEntities.Schema
{
    using LanvoDor.Common.Base.Schema.Parameters.Base;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    /// <summary>
    /// State list
    /// </summary>
    [DataContract()]
    public class CreateStateParams : IdentityWorkParams
    {
        /// <summary>
        /// Collection of State
        /// </summary>
        [DataMember()]
        public List<State> State { get; set; }
    }
}
