using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    #region UpdateDelegationResult
    /// <summary>
    /// Resultado de respuesta de UpdateDelegation
    /// </summary>
    [DataContract]
    public class UpdateDelegationResult
    {
    }
    #endregion
}
