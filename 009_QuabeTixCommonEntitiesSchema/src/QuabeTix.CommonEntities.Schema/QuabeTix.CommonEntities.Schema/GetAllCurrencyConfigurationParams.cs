/*
 * Request for listing currency configurations, carrying a single PagingParams member marked
 * IsRequired.
 */
using System.Runtime.Serialization;

using LanvoDor.Common.Base.Schema.Parameters.Base;



namespace QuabeTix.CommonEntities.Schema

{
    public class GetAllCurrencyConfigurationParams

    {

        [DataMember(IsRequired = true)]

        public PagingParams PagingParams { get; set; }


    }
}
