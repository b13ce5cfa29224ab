/*
 * Adds nothing to GetAllBaseParams; it only gives that base a distinct type.
 */
using LanvoDor.Common.ManageException;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class GetAllSnapshotDocumentsParams : GetAllBaseParams
    {
    }
}
