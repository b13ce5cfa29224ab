using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    #region UpdateCountryResult
    /// <summary>
    /// RESULTADO DE RESPUESTA DE UPDATE COUNTRY
    /// </summary>
    [DataContract]
    public class UpdateCountryResult
    {
    }
    #endregion
}
