using LanvoDor.Common.Base.Schema.Result.Base;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Contenedor de resultados para actualizar Snapshot Documents
    /// </summary>
    [DataContract]
    public class UpdateSnapshotDocumentsResult
    {
    }
}
