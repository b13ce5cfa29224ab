using System;
using System.Runtime.Serialization;
using LanvoDor.Common.Base.Schema;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Clase para la relación de proveedores
    /// </summary>
    [Serializable]
    [DataContract]
    public class SupplierRelationship : DataEntityBase
    {
        /// <summary>
        /// Compañía Id
        /// </summary>
        [DataMember]
        public Guid InstanceID { get; set; }

        /// <summary>
        /// Id Externo
        /// </summary>
        [DataMember]
        public Guid ExternalID { get; set; }

        /// <summary>
        /// Tipo de Relación
        /// </summary>
        [DataMember]
        public Guid RelationType { get; set; }

        /// <summary>
        /// Proveedores
        /// </summary>
        [DataMember]
        public Guid SupplierID { get; set; }
    }
}
