using System.Runtime.Serialization;
namespace QuabeTix.CommonEntities.Schema
{
    /// <summary>
    /// Delegation
    /// </summary>
    [DataContract()]
    public class DeleteDelegationResult
    {
    }
}
