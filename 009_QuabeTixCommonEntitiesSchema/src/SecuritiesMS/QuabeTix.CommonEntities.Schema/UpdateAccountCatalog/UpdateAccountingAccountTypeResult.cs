using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    #region UpdateAccountingAccountTypeResult
    /// <summary>
    /// Resultado de respuesta de UpdateAccountingAccountTypeResult
    /// </summary>
    [DataContract]
    public class UpdateAccountingAccountTypeResult
    {
    }
    #endregion
}
