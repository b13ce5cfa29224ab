using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    #region UpdateFavoriteCompanyResult
    /// <summary>
    /// Resultado de respuesta de UpdateFavoriteCompany
    /// </summary>
    [DataContract]
    public class UpdateFavoriteCompanyResult
    {
    }
    #endregion
}
