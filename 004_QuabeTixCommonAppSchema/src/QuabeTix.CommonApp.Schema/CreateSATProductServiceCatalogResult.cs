using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Resultado devuelto por el método CreateSATProductServiceCatalog
    /// </summary>
    [DataContract]
    public class CreateSATProductServiceCatalogResult
    {
    }
}
