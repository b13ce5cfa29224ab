using LanvoDor.Common.Base.Schema.Result.Base;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Contenedor de resultado para actualizar todos los datos de Currency
    /// </summary>
    [DataContract]
    public class UpdateCurrencyCustomConfigurationResult
    {
    }
}
