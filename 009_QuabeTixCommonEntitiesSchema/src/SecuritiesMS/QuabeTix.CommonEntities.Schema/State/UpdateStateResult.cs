using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    #region UpdateStateResult
    /// <summary>
    /// Resultado de respuesta de UpdateState
    /// </summary>
    [DataContract]
    public class UpdateStateResult
    {
    }
    #endregion
}
