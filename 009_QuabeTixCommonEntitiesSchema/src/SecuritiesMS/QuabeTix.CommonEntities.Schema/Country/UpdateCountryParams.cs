/*
 * Carries Country entries for an update, plus the members inherited from IdentityWorkParams.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    #region UpdateCountryParams
    /// <summary>
    /// Parámetros de Country
    /// </summary>
    [DataContract]
    public class UpdateCountryParams:IdentityWorkParams
    {
        /// <summary>
        /// This is the only member this class adds to the contract, and it is null until assigned.
        /// </summary>
        [DataMember]
        public List<Country> Country { get; set; }
    }
    #endregion
}
