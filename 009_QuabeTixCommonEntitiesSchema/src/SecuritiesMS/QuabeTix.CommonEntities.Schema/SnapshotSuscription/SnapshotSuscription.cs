using LanvoDor.Common.Base.Schema;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    #region SnapshotSuscription
    /// <summary>
    /// SnapshotSuscription
    /// </summary>
    [Serializable]
    [DataContract]
    public class SnapshotSuscription : BaseEntity
    {
        /// <summary>
        /// Descripción
        /// </summary>
        [DataType(DataType.MultilineText)]
        [DataMember]
        public string Description { get; set; }
        /// <summary>
        /// Tipo
        /// </summary>
        [DataType(DataType.MultilineText)]
        [DataMember]
        public string Type { get; set; }

        /// <summary>
        /// Fecha de creación
        /// </summary>
        [Column(TypeName = "datetime2")]
        [DataMember]
        public DateTime CreationDate { get; set; }
    }
    #endregion
}
