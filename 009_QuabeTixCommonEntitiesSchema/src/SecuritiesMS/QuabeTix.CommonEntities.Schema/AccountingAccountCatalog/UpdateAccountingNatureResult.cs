using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    #region UpdateAccountingNatureResult
    /// <summary>
    /// Resultado de respuesta de UpdateAccountingNatureResult
    /// </summary>
    [DataContract]
    public class UpdateAccountingNatureResult
    {
    }
    #endregion
}
