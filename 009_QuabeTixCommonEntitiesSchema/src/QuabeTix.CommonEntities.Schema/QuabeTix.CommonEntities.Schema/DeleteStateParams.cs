using LanvoDor.Common.Base.Schema.Parameters.Base;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
namespace QuabeTix.CommonEntities.Schema
{
    /// <summary>
    /// State
    /// </summary>
    [DataContract()]
    public class DeleteStateParams : IdentityWorkParams
    {
        /// <summary>
        /// Collection of StateIds
        /// </summary>
        [DataMember()]
        public List<Guid> StateIds { get; set; }
    }
}
