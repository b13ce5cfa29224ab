namespace QuabeTix.CommonEntities.Schema
{
    using LanvoDor.Common.Base.Schema.Parameters.Base;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    /// <summary>
    /// Locality list
    /// </summary>
    [DataContract()]
    public class CreateLocalityParams : IdentityWorkParams
    {
        /// <summary>
        /// Collection of Locality
        /// </summary>
        [DataMember()]
        public List<Locality> Locality { get; set; }
    }
}
