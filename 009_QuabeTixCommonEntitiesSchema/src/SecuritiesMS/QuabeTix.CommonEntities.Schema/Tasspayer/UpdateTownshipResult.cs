using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    #region UpdateTownshipResult
    /// <summary>
    /// Resultado de respuesta de UpdateTownship
    /// </summary>
    [DataContract]
    public class UpdateTownshipResult
    {
    }
    #endregion
}
