using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    #region UpdatePaymentFormResult
    /// <summary>
    /// Resultado de respuesta de UpdatePaymentForm
    /// </summary>
    [DataContract]
    public class UpdatePaymentFormResult
    {
    }
    #endregion
}
