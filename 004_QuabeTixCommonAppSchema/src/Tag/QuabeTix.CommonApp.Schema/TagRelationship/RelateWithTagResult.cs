using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Resultado de la relacion múltiple del tag
    /// </summary>
    [DataContract]
    public class RelateWithTagResult 
    {
        
    }
}
