/*
 * Carries CurrencyFiscalRelationships entries for an update as one serialized list, with no base
 * class.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    #region UpdateCurrencyFiscalRelationshipsParams
    /// <summary>
    /// Parámetros CurrencyFiscalRelationships
    /// </summary>    
    [DataContract]
    public class UpdateCurrencyFiscalRelationshipsParams
    {
        /// <summary>
        /// The list is null until assigned, and the paired result class carries no data back.
        /// </summary>
        [DataMember]
        public List<CurrencyFiscalRelationships> CurrencyFiscalRelationships { get; set; }
    }
    #endregion
}
