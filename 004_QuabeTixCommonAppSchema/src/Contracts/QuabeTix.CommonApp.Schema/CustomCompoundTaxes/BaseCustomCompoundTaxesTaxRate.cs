/*
 * Request and result contracts for creating BaseCustomCompoundTaxesTaxRate entities. The request
 * carries the list to create under IdentityWorkParams, and the result declares no members.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class CreateBaseCustomCompoundTaxesTaxRateParams : IdentityWorkParams
    {
        /// <summary>
        /// Lista de entidades a crear.
        /// </summary>
        [DataMember]
        public List<BaseCustomCompoundTaxesTaxRate> CustomCompoundTaxesTaxRate { get; set; }
    }

    [DataContract]
    public class CreateBaseCustomCompoundTaxesTaxRateResult
    {
    }
}
