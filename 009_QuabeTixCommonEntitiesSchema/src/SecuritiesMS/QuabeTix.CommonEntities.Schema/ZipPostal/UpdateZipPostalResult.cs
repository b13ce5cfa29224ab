using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    #region UpdateZipPostalResult
    /// <summary>
    /// Resultado de respuesta de UpdateZipPostal
    /// </summary>
    [DataContract]
    public class UpdateZipPostalResult
    {
    }
    #endregion
}
