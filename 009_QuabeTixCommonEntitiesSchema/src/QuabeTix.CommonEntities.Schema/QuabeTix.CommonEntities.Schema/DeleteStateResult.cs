using System.Runtime.Serialization;
namespace QuabeTix.CommonEntities.Schema
{
    /// <summary>
    /// State
    /// </summary>
    [DataContract()]
    public class DeleteStateResult
    {
    }
}
