/*
 * Request and result contracts for deleting BaseCustomTaxRate entries. The request carries their
 * Guid identifiers, and the result declares no members.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class DeleteBaseCustomTaxRateParams : IdentityWorkParams
    {
        /// <summary>
        /// Lista de identificadores a eliminar.
        /// </summary>
        [DataMember]
        public List<Guid> CustomTaxRateIds { get; set; }
    }

    [DataContract]
    public class DeleteBaseCustomTaxRateResult
    {
    }
}
