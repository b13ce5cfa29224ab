/*
 * Carries CurrencyConfiguration entries for an update and, unlike several sibling params classes,
 * has no base class.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    #region UpdateCurrencyConfigurationParams
    /// <summary>
    /// Parámetros UpdateCurrencyConfiguration
    /// </summary>
    [DataContract]
    public class UpdateCurrencyConfigurationParams
    {
        /// <summary>
        /// Marked DataMember so the list goes into the serialized contract; it is null unless
        /// assigned.
        /// </summary>
        [DataMember]
        public List<CurrencyConfiguration> CurrencyConfiguration { get; set; }
    }
    #endregion
}
