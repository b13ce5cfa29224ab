/*
 * Request contract with a filter expression over TaxpayerSectors; it derives from
 * IdentityWorkParams, so it also carries that base class's members.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System;
using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    [DataContract]
    public class GetTaxpayerSectorsParams:IdentityWorkParams
    {
        [DataMember]
        public Expression<Func<TaxpayerSectors, bool>> Expression { get; set; }
    }
}
