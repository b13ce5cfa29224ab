using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    #region UpdateSnapshotSuscriptionResult
    /// <summary>
    /// Resultado de respuesta de UpdateSnapshotSuscription
    /// </summary>
    [DataContract]
    public class UpdateSnapshotSuscriptionResult
    {
    }
    #endregion
}
