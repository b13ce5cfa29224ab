using LanvoDor.Common.Base.Schema;
using System;
using System.Runtime.Serialization;
using System.Xml.Serialization;

namespace QuabeTix.CommonEntities.Schema
{
    /// <summary>
    /// Clase que representa una Relacion Fiscal
    /// </summary>
    [Serializable]
    [DataContract]
    public class CurrencyFiscalRelationships : BaseEntity
    {
        /// <summary>
        /// Obtiene y establece el campo de CurrencyID
        /// </summary>
        [DataMember]
        public Guid CurrencyID { get; set; }

        /// <summary>
        /// Obtiene y establece el campo de FiscalCode
        /// </summary>
        [DataMember]
        public string FiscalCode { get; set; }

        /// <summary>
        /// Obtiene y establece el codigo del StatusID
        /// </summary>
        [DataMember]
        public int StatusID { get; set; }

        /// <summary>
        /// Obtiene y establece el status del elemento
        /// </summary>
        [DataMember]
        [XmlElement(IsNullable = true)]
        public Status Status { get; set; }

        /// <summary>
        /// Obtiene y establece el v campo de Fecha de creacion
        /// </summary>
        [DataMember]
        public DateTime CreationDate { get; set; }
    }
}
