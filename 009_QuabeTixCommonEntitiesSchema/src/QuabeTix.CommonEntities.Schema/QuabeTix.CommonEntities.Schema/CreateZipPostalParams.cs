namespace QuabeTix.CommonEntities.Schema
{
    using LanvoDor.Common.Base.Schema.Parameters.Base;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    /// <summary>
    /// ZipPostal list
    /// </summary>
    [DataContract()]
    public class CreateZipPostalParams : IdentityWorkParams
    {
        /// <summary>
        /// Collection of ZipPostal
        /// </summary>
        [DataMember()]
        public List<ZipPostal> ZipPostal { get; set; }
    }
}
