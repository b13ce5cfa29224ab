/*
 * Request contract with a predicate expression over FiscalProductService; it derives from
 * IdentityWorkParams, so it also carries that base's members.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    [DataContract]
    public class GetFiscalProductServiceParams:IdentityWorkParams
    {
        [DataMember]
        public Expression<Func<FiscalProductService, bool>> predicate { get; set; }
    }
}
