using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Resultado devuelto por el método DeleteSATProductServiceCatalog
    /// </summary>
    [DataContract]
    public class DeleteSATProductServiceCatalogResult
    {
    }
}
