using LanvoDor.Common.Base.Schema;
using System;
using System.ComponentModel.DataAnnotations;
using System.Runtime.Serialization;

namespace QuabeTix.CommonApp.Schema
{
    [Serializable()]
    [DataContract()]
    /// <summary>
    /// Representa la Entidad Config.
    /// Esta es heredada de IdentityCatalogEntity y
    /// contiene además las propiedades Key, Value e InstanceID.
    /// </summary>
    public class Config : IdentityCatalogEntity
    {
        #region PROPERTIES
        [DataMember()]
        public string Key { get; set; }
        [DataMember()]
        public string Value { get; set; }
        /// <summary>
        /// Nullable, unlike the Guid InstanceID on the other entities, so a config row can exist
        /// without an instance ID.
        /// </summary>
        [DataMember()]
        public Guid? InstanceID { get; set; }
        #endregion
    }
}
