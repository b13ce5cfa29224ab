using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    #region UpdateLocalityResult
    /// <summary>
    /// Resultado de respuesta de UpdateLocality
    /// </summary>
    [DataContract]
    public class UpdateLocalityResult
    {
    }
    #endregion
}
