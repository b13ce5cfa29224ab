using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Resultado devuelto por el método UpdateSATProductServiceCatalog
    /// </summary>
    [DataContract]
    public class UpdateSATProductServiceCatalogResult
    {
    }
}
