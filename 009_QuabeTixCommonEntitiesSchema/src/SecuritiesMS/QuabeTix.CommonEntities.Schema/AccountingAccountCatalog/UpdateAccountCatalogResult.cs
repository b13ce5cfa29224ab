using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    #region UpdateAccountCatalogResult
    /// <summary>
    /// Resultado de respuesta de AccountCatalogResult
    /// </summary>
    [DataContract]
    public class UpdateAccountCatalogResult
    {
    }
    #endregion
}
