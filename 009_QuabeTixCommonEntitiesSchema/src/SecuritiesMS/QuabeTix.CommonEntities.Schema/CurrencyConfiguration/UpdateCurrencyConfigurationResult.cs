using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    #region UpdateCurrencyConfigurationResult
    /// <summary>
    /// Resultado de la respuesta a UpdateCurrencyConfiguration
    /// </summary>
    [DataContract]
    public class UpdateCurrencyConfigurationResult
    {
    }
    #endregion
}
