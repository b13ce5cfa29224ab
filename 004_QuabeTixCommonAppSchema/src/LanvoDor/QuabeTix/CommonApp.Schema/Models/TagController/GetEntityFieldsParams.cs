/*
 * Passes a BaseEntity so the service can report that entity's fields.
 */
using LanvoDor.Common.Base.Schema;
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class GetEntityFieldsParams : IdentityWorkParams
    {
        [DataMember]
        public BaseEntity Entity { get; set; }
    }
}
