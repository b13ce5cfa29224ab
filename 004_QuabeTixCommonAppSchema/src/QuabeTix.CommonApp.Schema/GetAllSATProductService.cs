using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Estructura para obtener todos los SAT Product Service
    /// </summary>
    [DataContract]
    public class GetAllSATProductService :  IInstanceIDParams
    {
    }
}
