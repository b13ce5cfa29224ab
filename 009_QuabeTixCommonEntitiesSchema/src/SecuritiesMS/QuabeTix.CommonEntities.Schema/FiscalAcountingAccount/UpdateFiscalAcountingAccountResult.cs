using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    #region UpdateFiscalAcountingAccountResult
    /// <summary>
    /// Resultado de respuesta de UpdateFiscalAcountingAccount
    /// </summary>
    [DataContract]
    public class UpdateFiscalAcountingAccountResult
    {
    }
    #endregion
}
