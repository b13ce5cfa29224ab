/*
 * Response contract for the by-id subscription lookup; all its members come from
 * GetSnapshotSuscriptionResultBase.
 */
using System.Runtime.Serialization;
using LanvoDor.Common.Base.Schema.Parameters.Base;

namespace QuabeTix.CommonEntities.Schema
{
    [DataContract]
    public class GetSnapshotSuscriptionByIdResult : GetSnapshotSuscriptionResultBase
    {
    }
}
