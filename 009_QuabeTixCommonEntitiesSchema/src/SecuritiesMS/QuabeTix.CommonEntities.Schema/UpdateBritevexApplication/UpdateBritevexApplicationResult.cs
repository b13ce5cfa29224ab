using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    #region UpdateBritevexApplicationResult
    /// <summary>
    /// Resultado de respuesta de UpdateBritevexApplication
    /// </summary>
    [DataContract]
    public class UpdateBritevexApplicationResult
    {
    }
    #endregion
}
