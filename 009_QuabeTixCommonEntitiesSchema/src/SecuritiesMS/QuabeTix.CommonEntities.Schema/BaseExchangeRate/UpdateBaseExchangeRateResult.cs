/*
 * Returns BaseExchangeRate entries after an update, unlike the memberless result classes beside
 * it.
 */
using QuabeTix.CommonEntities.Schema;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    /// <summary>
    /// Resultado de respuesta de UpdateBaseExchangeRate
    /// </summary>
    [DataContract]
    public class UpdateBaseExchangeRateResult
    {
        /// <summary>
        /// It has the same member name and type as the params class, so request and response carry
        /// the same shape.
        /// </summary>
        [DataMember]
        public List<BaseExchangeRate> ExchangeRate { get; set; }
    }
}
