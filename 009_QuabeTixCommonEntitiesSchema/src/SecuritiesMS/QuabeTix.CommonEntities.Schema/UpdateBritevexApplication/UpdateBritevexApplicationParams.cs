/*
 * Carries BritevexApplication entries for an update, together with the members inherited from
 * IdentityWorkParams, as one data contract.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using LanvoDor.Common.Base.Schema.Parameters.Base;

namespace QuabeTix.CommonEntities.Schema
{
    #region UpdateBritevexApplicationParams
    /// <summary>
    /// Parámetros de BritevexApplication
    /// </summary>
    [DataContract]
    public class UpdateBritevexApplicationParams: IdentityWorkParams
    {
        /// <summary>
        /// This is the only member added here, and with no initializer it stays null until set.
        /// </summary>
        [DataMember]
        public List<BritevexApplication> BritevexApplication { get; set; }
    }
    #endregion
}
