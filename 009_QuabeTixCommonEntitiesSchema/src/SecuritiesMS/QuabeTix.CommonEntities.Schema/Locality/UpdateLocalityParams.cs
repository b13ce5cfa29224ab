/*
 * Carries Locality entries for an update, plus the members inherited from IdentityWorkParams.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    #region UpdateLocalityParams
    /// <summary>
    /// Parámetros de Locality
    /// </summary>
    [DataContract]
    public class UpdateLocalityParams:IdentityWorkParams
    {
        /// <summary>
        /// This is the only member this class adds to the contract, and it is null until assigned.
        /// </summary>
        [DataMember]
        public List<Locality> Locality { get; set; }
    }
    #endregion
}
