/*
 * Carries ZipPostal entries for an update, plus the members inherited from IdentityWorkParams.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    #region UpdateZipPostalParams
    /// <summary>
    /// Parámetros de ZipPostal
    /// </summary>
    [DataContract]
    public class UpdateZipPostalParams: IdentityWorkParams
    {
        /// <summary>
        /// This is the only member this class adds, and it is null until assigned.
        /// </summary>
        [DataMember]
        public List<ZipPostal> ZipPostal { get; set; }
    }
    #endregion
}
