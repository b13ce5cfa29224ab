using System.Collections.Generic;
using System.Runtime.Serialization;
using LanvoDor.Common.Base.Schema.Parameters.Base;


namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Contenedor de parámetros para actualización de todos los datos de Currency custom
    /// </summary>
    [DataContract]
    public class UpdateCurrencyCustomConfigurationParams : IdentityWorkParams
    {
        /// <summary>
        /// Entidades a actualizar
        /// </summary>
        [DataMember]
        public List<CurrencyCustomConfiguration> CurrencyCustomConfiguration { get; set; }
    }
}
