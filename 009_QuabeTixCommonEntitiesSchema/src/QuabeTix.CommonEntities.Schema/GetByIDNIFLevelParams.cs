/*
 * Request contract for a NIFLevel lookup that reuses GetByIdBaseParams unchanged.
 */
using LanvoDor.Common.Base.Schema.Parameters.Base;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    [DataContract]
    public class GetByIdNIFLevelParams : GetByIdBaseParams
    {

    }
}
