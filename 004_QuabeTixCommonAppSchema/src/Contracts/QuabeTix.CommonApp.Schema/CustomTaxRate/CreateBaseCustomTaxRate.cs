/*
 * Request and result contracts for creating BaseCustomTaxRate entities. The request carries the
 * list to create, and the result declares no members.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class CreateBaseCustomTaxRateParams : IdentityWorkParams
    {
        /// <summary>
        /// Lista de entidades a crear.
        /// </summary>
        [DataMember]
        public List<BaseCustomTaxRate> CustomTaxRate { get; set; }
    }

    [DataContract]
    public class CreateBaseCustomTaxRateResult
    {
    }
}
