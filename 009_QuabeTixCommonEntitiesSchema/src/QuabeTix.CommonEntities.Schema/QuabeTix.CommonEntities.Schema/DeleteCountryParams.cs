using LanvoDor.Common.Base.Schema.Parameters.Base;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
namespace QuabeTix.CommonEntities.Schema
{
    /// <summary>
    /// Country
    /// </summary>
    [DataContract()]
    public class DeleteCountryParams : IdentityWorkParams
    {
        /// <summary>
        /// Collection of CountryIds
        /// </summary>
        [DataMember()]
        public List<Guid> CountryIds { get; set; }
    }
}
