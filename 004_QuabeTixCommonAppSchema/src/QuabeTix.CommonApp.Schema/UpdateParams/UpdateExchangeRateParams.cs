/*
 * Request that carries a list of ExchangeRate entities to update, with the identity context
 * inherited from IdentityWorkParams.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using LanvoDor.Common.Base.Schema.Attributes;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class UpdateExchangeRateParams : IdentityWorkParams
    {
        /// <summary>
        /// Lista de entidades a actualizar.
        /// </summary>
        [DataMember]
        public List<ExchangeRate> ExchangeRate { get; set; }
    }
}
