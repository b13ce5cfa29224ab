using System;
using System.Runtime.Serialization;
using LanvoDor.Common.Base.Schema;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Clase para la relación de catalogo del sat
    /// </summary>
    [Serializable]
    [DataContract]
    public class SATProductServiceCatalogRelationship : DataEntityBase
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
        /// Catalogo del SAT
        /// </summary>
        [DataMember]
        public Guid SATProductServiceID { get; set; }
    }
}
