using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    #region UpdatePaymentMethodResult
    /// <summary>
    /// Resultado de respuesta de UpdatePaymentMethod
    /// </summary>
    [DataContract]
    public class UpdatePaymentMethodResult
    {
    }
    #endregion
}
