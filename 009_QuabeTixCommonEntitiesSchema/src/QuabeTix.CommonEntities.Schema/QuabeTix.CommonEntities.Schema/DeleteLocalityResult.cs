using System.Runtime.Serialization;
namespace QuabeTix.CommonEntities.Schema
{
    /// <summary>
    /// Locality
    /// </summary>
    [DataContract()]
    public class DeleteLocalityResult
    {
    }
}
