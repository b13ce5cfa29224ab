namespace QuabeTix.CommonEntities.Schema
{
    using LanvoDor.Common.Base.Schema.Parameters.Base;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    /// <summary>
    /// Country
    /// </summary>
    [DataContract()]
    public class CreateCountryParams : IdentityWorkParams
    {
        /// <summary>
        /// Collection of Country
        /// </summary>
        [DataMember()]
        public List<Country> Country { get; set; }
    }
}
