/*
 * Request for listing currency entities page by page; because the member is IsRequired,
 * deserializing input that lacks PagingParams fails.
 */
using System.Runtime.Serialization;

using LanvoDor.Common.Base.Schema.Parameters.Base;



namespace QuabeTix.CommonEntities.Schema

{
    [DataContract()]

    public class GetAllCurrencyParams

    {

        [DataMember(IsRequired = true)]

        public PagingParams PagingParams { get; set; }


    }
}
