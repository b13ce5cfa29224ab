/*
 * Request contract carrying a ValueToSearch string for a tree lookup of fiscal products and
 * services, with IdentityWorkParams as its base.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    [DataContract]
    public class GetTreeFiscalProductServiceParams:IdentityWorkParams
    {
        [DataMember]
        public string ValueToSearch { get; set; }
    }
}
