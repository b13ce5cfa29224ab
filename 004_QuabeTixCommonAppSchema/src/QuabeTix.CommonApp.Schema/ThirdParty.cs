using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using LanvoDor.Common.Base.Schema;
using LanvoDor.CommonApp.Schema;

namespace QuabeTix.CommonApp.Schema
{
    /// <summary>
    /// Modelo Tercero
    /// </summary>
    [Serializable]
    [DataContract]
    public class ThirdParty : DataEntityBase, IInstanceData<Guid>, ICompanyData, IEntityId<Guid>
    {
        #region Propiedades

        /// <summary>
        /// Identificador de la compañía.
        /// </summary>
        [DataMember]
        public Guid InstanceID { get; set; }

        /// <summary>
        /// Clave del tercero
        /// </summary>
        [DataMember]
        public int Code { get; set; }

        /// <summary>
        /// Nombre tercero
        /// </summary>
        [DataMember]
        public string Name { get; set; }
        /// <summary>
        /// RFC del tercero.s
        /// </summary>
        [DataMember]
        public string RFC { get; set; }

        /// <summary>
        /// Porcentaje de segmentación del negocio del tercero (PIVA)
        /// </summary>
        [DataMember]
        public Guid? BusinessSegmentID { get; set; }

        #endregion Propiedades

        #region Propiedades de navegación

        /// <summary>
        /// Lista de ids de formas de pago
        /// </summary>
        [DataMember]
        [XmlIgnore]
        [NotMapped]
        public List<Guid> PaymentMethod { get; set; }
        #endregion Propiedades de navegación
    }
}
