/*
 * Request for listing document model catalog configurations one page at a time through Paging.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;






using System.Runtime.Serialization;



namespace QuabeTix.CommonEntities.Schema

{
    [DataContract()]

    public class GetAllDocumentModelCatalogConfigParams

    {

        [DataMember()]
        public PagingParams Paging { get; set; }


    }
}
