using LanvoDor.Common.Base.Schema.Parameters.Base;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
namespace QuabeTix.CommonEntities.Schema
{
    /// <summary>
    /// Locality
    /// </summary>
    [DataContract()]
    public class DeleteLocalityParams : IdentityWorkParams
    {
        /// <summary>
        /// Collection of LocalityIds
        /// </summary>
        [DataMember()]
        public List<Guid> LocalityIds { get; set; }
    }
}
