using System.Runtime.Serialization;
namespace QuabeTix.CommonEntities.Schema
{
    /// <summary>
    /// ZipPostal
    /// </summary>
    [DataContract()]
    public class DeleteZipPostalResult
    {
    }
}
