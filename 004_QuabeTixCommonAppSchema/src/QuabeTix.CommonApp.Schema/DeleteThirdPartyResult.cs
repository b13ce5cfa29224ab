/*
 * Empty result type for third-party deletion.
 */
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [DataContract]
    public class DeleteThirdPartyResult
    {
        public DeleteThirdPartyResult()
        {
        }
    }
}
