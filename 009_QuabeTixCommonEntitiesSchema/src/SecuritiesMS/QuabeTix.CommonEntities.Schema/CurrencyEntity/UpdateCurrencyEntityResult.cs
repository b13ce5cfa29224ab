using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    #region UpdateCurrencyEntityResult
    /// <summary>
    /// Resultado de la respuesta de UpdateCurrencyEntity
    /// </summary>
    [DataContract]
    public class UpdateCurrencyEntityResult
    {
    }
    #endregion
}
