using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    #region UpdateTypesRelationshipResult

    /// <summary>
    /// Resultado de la respuesta de UpdateTypesRelationship
    /// </summary>    
    [DataContract]
    public class UpdateTypesRelationshipResult
    {

    }
    #endregion
}
