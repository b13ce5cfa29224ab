using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    #region UpdateCultureResult
    /// <summary>
    /// Resultado de respuesta de UpdateCulture
    /// </summary>
    [DataContract]
    public class UpdateCultureResult
    {
    }
    #endregion
}
