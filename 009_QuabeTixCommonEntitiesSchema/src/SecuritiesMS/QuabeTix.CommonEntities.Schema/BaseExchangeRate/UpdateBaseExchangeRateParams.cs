/*
 * Carries BaseExchangeRate entries for an update as a single serialized list.
 */
using QuabeTix.CommonEntities.Schema;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    /// <summary>
    /// Paramteros BaseExchangeRate
    /// </summary>
    [DataContract]
    public class UpdateBaseExchangeRateParams
    {
        /// <summary>
        /// The property name ExchangeRate is the member name the serializer writes, since no Name
        /// is set on the attribute.
        /// </summary>
        [DataMember]
        public List<BaseExchangeRate> ExchangeRate { get; set; }
    }
}
