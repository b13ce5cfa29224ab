using System.Runtime.Serialization;
using QuabeTix.CommonEntities.Schema;

namespace QuabeTix.CommonEntities.Schema
{
    #region UpdateTaxpayerSectorsResult
    /// <summary>
    /// Resultado de respuesta de UpdateTaxpayerSectors
    /// </summary>
    [DataContract]
    public class UpdateTaxpayerSectorsResult
    {
    }
    #endregion
}
