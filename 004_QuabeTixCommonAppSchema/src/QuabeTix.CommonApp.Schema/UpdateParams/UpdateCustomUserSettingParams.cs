using System.Collections.Generic;
using System.Runtime.Serialization;
using LanvoDor.Common.Base.Schema.Parameters.Base;


namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Contenedor de parámetros para actualización de configuraciones personalizadas
    /// </summary>
    [DataContract]
    public class UpdateCustomUserSettingParams : IdentityWorkParams
    {
        /// <summary>
        /// Lista Custom a actualizar
        /// </summary>
        [DataMember]
        public List<CustomUserSetting> ListCustomUserSetting { get; set; }
    }
}
