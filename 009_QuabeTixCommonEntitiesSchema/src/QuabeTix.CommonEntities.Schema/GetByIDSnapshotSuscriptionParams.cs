/*
 * Request contract for fetching a snapshot subscription by id, reusing GetByIdBaseParams without
 * additions.
 */
using System.Runtime.Serialization;
using System.ComponentModel.DataAnnotations;
using LanvoDor.Common.Base.Schema.Parameters.Base;

namespace QuabeTix.CommonEntities.Schema
{
    [DataContract]
    public class GetSnapshotSuscriptionByIdParams : GetByIdBaseParams
    {
    }
}
