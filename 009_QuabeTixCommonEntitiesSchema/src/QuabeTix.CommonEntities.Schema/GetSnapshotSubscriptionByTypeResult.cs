/*
 * Response contract whose members all come from GetSnapshotSuscriptionResultBase.
 */
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    [DataContract]
    public class GetSnapshotSuscriptionByTypeResult : GetSnapshotSuscriptionResultBase
    {
    }
}
