/*
 * Carries Township entries for an update, plus the members inherited from IdentityWorkParams.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    #region UpdateTownshipParams
    /// <summary>
    /// Parámetros de Township
    /// </summary>
    [DataContract]
    public class UpdateTownshipParams: IdentityWorkParams
    {
        /// <summary>
        /// This is the only member this class adds, and it stays null until a caller assigns it.
        /// </summary>
        [DataMember]
        public List<Township> Township { get; set; }
    }
    #endregion
}
