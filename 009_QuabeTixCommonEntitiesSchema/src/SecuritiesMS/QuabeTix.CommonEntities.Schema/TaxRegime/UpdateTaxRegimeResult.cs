using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    #region UpdateTaxRegimenResult
    /// <summary>
    /// Resultado de respuesta de UpdateTaxRegimen
    /// </summary>
    [DataContract]
    public class UpdateTaxRegimeResult
    {
    }
    #endregion
}
