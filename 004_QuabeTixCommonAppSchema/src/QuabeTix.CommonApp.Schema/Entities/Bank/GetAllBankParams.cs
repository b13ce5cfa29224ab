/*
 * Input for listing banks: paging settings in PagingParams plus the inherited identity-work
 * fields, with no filter.
 */
using System.Linq.Expressions;
using System.Runtime.Serialization;
using LanvoDor.Common.Base.Schema.Parameters.Base;

namespace QuabeTix.CommonApp.Schema
{   
    public class GetAllBankParams: IdentityWorkParams
    {

        /// <summary>
        /// Parametros de paginado
        /// </summary>
        [DataMember()]       
        public PagingParams Paging { get; set; }

    }
}
