/*
 * Carries Culture entries for an update, plus the members inherited from IdentityWorkParams.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    #region UpdateCultureParams
    /// <summary>
    /// Parámetros de Cultura
    /// </summary>
    [DataContract]
    public class UpdateCultureParams: IdentityWorkParams
    {
        /// <summary>
        /// The property name Culture is the serialized member name and matches the element type.
        /// </summary>
        [DataMember]
        public List<Culture> Culture { get; set; }
    }
    #endregion
}
