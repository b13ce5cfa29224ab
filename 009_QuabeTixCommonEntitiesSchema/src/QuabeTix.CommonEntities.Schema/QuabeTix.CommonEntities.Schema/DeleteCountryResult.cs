using System.Runtime.Serialization;
namespace QuabeTix.CommonEntities.Schema
{
    /// <summary>
    /// Country
    /// </summary>
    [DataContract()]
    public class DeleteCountryResult
    {
    }
}
