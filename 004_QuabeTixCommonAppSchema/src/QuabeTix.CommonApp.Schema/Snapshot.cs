using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

using LanvoDor.Common.Base.Schema;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Snapshot
    /// </summary>
    [Serializable]
    [DataContract]
    public class Snapshot : DataEntityBase
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public Snapshot()
        {
            // The list is created here, so a Snapshot built with new always starts with an empty,
            // non-null SnapshotDocument and documents can be added without a null check.
            // DataContractSerializer does not run this constructor when it deserializes. If the
            // member is missing from the payload, the property stays null.
            this.SnapshotDocument = new List<SnapshotDocument>();
        }

        /// <summary>
        /// Fecha de Creación
        /// </summary>
        [DataMember]
        public DateTime CreationDate { get; set; }

        /// <summary>
        /// Transacción
        /// </summary>
        [DataMember]
        public Guid TransactionId { get; set; }

        /// <summary>
        /// Descripción
        /// </summary>
        [DataMember]
        public string Description { get; set; }

        /// <summary>
        /// Id del objeto antes de modificación
        /// </summary>
        [DataMember]
        public Guid? BeforeObjectId { get; set; }

        /// <summary>
        /// Id del objeto después de modificación
        /// </summary>
        [DataMember]
        public Guid? AfterObjectId { get; set; }

        /// <summary>
        /// Id del objeto
        /// </summary>
        [DataMember]
        public Guid ObjectId { get; set; }

        /// <summary>
        /// Tipo de operación
        /// </summary>
        [DataMember]
        public int OperationType { get; set; }

        /// <summary>
        /// Id del servicio
        /// </summary>
        [DataMember]
        public Guid ServiceId { get; set; }

        /// <summary>
        /// Id de la Instancia
        /// </summary>
        [DataMember]
        public Guid InstanceId { get; set; }

        /// <summary>
        /// Tipo de entidad
        /// </summary>
        [DataMember]
        public string Type { get; set; }

        /// <summary>
        /// Documentos del snapshot
        /// </summary>
        [DataMember]
        public virtual List<SnapshotDocument> SnapshotDocument { get; set; }
    }
}
