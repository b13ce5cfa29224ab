/*
 * Carries CurrencyEntity entries for an update, together with the members inherited from
 * IdentityWorkParams, as one data contract.
 */
using QuabeTix.CommonEntities.Schema;
using System.Collections.Generic;
using System.Runtime.Serialization;
using LanvoDor.Common.Base.Schema.Parameters.Base;

namespace QuabeTix.CommonEntities.Schema
{
    #region UpdateCurrencyEntityParams
    /// <summary>
    /// Paramatros de UpdateCurrencyEntity
    /// </summary>
    [DataContract]
    public class UpdateCurrencyEntityParams : IdentityWorkParams
    {
        /// <summary>
        /// This is the only member added here, and with no initializer it stays null until set.
        /// </summary>
        [DataMember]
        public List<CurrencyEntity> CurrencyEntity { get; set; }
    }
    #endregion
}
