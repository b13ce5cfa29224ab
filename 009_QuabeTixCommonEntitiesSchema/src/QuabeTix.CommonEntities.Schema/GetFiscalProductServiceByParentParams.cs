/*
 * Request contract naming a Parent string for a fiscal product or service lookup; it also inherits
 * the members of IdentityWorkParams.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System.ComponentModel.DataAnnotations;
using System.Linq.Expressions;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    public class GetFiscalProductServiceByParentParams:IdentityWorkParams
    {
        [DataMember]
        public string Parent { get; set; }
    }
}
