/*
 * Same shape as CreateBaseExchangeRateParams, but as a separate class it serializes under its own
 * contract name.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;


using System.Collections.Generic;



using System.Runtime.Serialization;



namespace QuabeTix.CommonEntities.Schema

{
    [DataContract()]

    public class CreateBaseExchangeRateParams2 : IdentityWorkParams

    {

        [DataMember()]

        public List<BaseExchangeRate> ExchangeRate { get; set; }


    }
}
